// Stand-in for the FunctionalCollections package, which no registry serves: only the members
// that this project calls, handing on to System.Collections.Immutable.
using System.Collections;
using System.Collections.Immutable;

namespace FunctionalCollections;

/// <summary>
/// Неизменяемый список элементов
/// </summary>
public sealed class FList<T> : IEnumerable<T>
{
    private readonly ImmutableList<T> _items;

    /// <summary>
    /// Создаёт список из последовательности элементов; пустая последовательность даёт пустой список
    /// </summary>
    public FList(IEnumerable<T> items) => _items = ImmutableList.CreateRange(items);

    public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
