/*
 * Keeps each control's channel settings and text in a dictionary under a new Guid, and answers
 * completion and diagnostic requests from the stored text. RegisterControl must come first,
 * because TextChanged, GetCompletion and PullDiagnostic read the entry through the indexer, which
 * throws KeyNotFoundException for an unknown id. UpdateControl adds the entry or replaces it.
 */
using FunctionalCollections;
using LanguageServerGateway.Contract;
using Range = LanguageServerGateway.Contract.Range;

namespace GatewayExample;

/// <summary>
/// Шлюз в памяти: часть контракта, которую выполняет программа шлюза
/// </summary>
public sealed class InMemoryGateway : ILanguageServerGateway
{
    private static readonly string[] Words = { "sin", "sqrt", "time", "timer" };

    /// <summary>
    /// Holds the settings and latest text for each control id. After UnregisterControl or Reset
    /// removes an entry, reads by that id throw.
    /// </summary>
    private readonly Dictionary<Guid, (ChannelProperty Property, string Text)> _controls = new();

    /// <summary>
    /// This overload skips registration and completes directly in the text passed with the call.
    /// </summary>
    [Obsolete("see GetCompletion(Guid uid, uint position)")]
    public Task<FList<CompletionItem>> GetCompletion(ChannelLocation channelLocation, string allInputText, uint position) =>
        Task.FromResult(Complete(allInputText, position));

    public Task<Guid> RegisterControl(ChannelProperty channelProperty, string allInputText)
    {
        var controlUId = Guid.NewGuid();
        _controls[controlUId] = (channelProperty, allInputText);
        return Task.FromResult(controlUId);
    }

    public Task UnregisterControl(Guid controlUId)
    {
        _controls.Remove(controlUId);
        return Task.CompletedTask;
    }

    public Task TextChanged(Guid controlUId, string allInputText)
    {
        // Keeps the stored settings and replaces only the text.
        _controls[controlUId] = (_controls[controlUId].Property, allInputText);
        return Task.CompletedTask;
    }

    public Task<FList<CompletionItem>> GetCompletion(Guid controlUId, uint position) =>
        Task.FromResult(Complete(_controls[controlUId].Text, position));

    public Task UpdateControl(Guid controlUId, ChannelProperty channelProperty, string allInputText)
    {
        _controls[controlUId] = (channelProperty, allInputText);
        return Task.CompletedTask;
    }

    /// <summary>
    /// Null, empty or whitespace-only text gives one Error diagnostic; any other text gives an
    /// empty list.
    /// </summary>
    public Task<FList<Diagnostic>> PullDiagnostic(Guid controlUId) =>
        Task.FromResult(new FList<Diagnostic>(string.IsNullOrWhiteSpace(_controls[controlUId].Text)
            ? new[] { new Diagnostic { Message = "Выражение не должно быть пустым", Severity = DiagnosticSeverity.Error } }
            : Array.Empty<Diagnostic>()));

    public void Reset() => _controls.Clear();

    /// <summary>
    /// Дополняет слово, которое заканчивается на позиции курсора
    /// </summary>
    private static FList<CompletionItem> Complete(string text, uint position)
    {
        // Walks left from the cursor over letters and digits to find where the word starts. For
        // "ti" at position 2, start drops to 0, the prefix is "ti", and "time" and "timer" match.
        // The position must not exceed the text length.
        var start = position;
        while (start > 0 && char.IsLetterOrDigit(text[(int)start - 1]))
            start--;
        var prefix = text[(int)start..(int)position];
        // The line is always 0, so character positions count through the whole text as a single
        // line.
        var range = new Range(new Position(0, start), new Position(0, position));
        return new FList<CompletionItem>(Words
            .Where(word => word.StartsWith(prefix, StringComparison.Ordinal))
            .Select(word => new CompletionItem(word, "function", null, null, null, null, null, word,
                new TextEdit(word, range, null, null))));
    }
}
