namespace LanguageServerGateway.Contract;

/// <summary>
/// A pair of positions with no check that Start precedes End.
/// </summary>
public readonly struct Range
{
    public Range(Position start, Position end)
    {
        Start = start;
        End = end;
    }

    /// <summary>
    /// Начало диапазона
    /// </summary>
    public Position Start { get; }

    /// <summary>
    /// Конец диапазона
    /// </summary>
    public Position End { get; }
}
