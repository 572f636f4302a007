namespace LanguageServerGateway.Contract;

/// <summary>
/// Объект замены
/// </summary>
public readonly struct TextEdit
{
    /// <summary>
    /// Range is used alone; InsertRange and ReplaceRange are the alternative pair, per the remarks
    /// on Range.
    /// </summary>
    public TextEdit(string newText, Range? range, Range? insertRange, Range? replaceRange)
    {
        NewText = newText;
        // Nullable, so an edit may carry only NewText with no range.
        Range = range;
        InsertRange = insertRange;
        ReplaceRange = replaceRange;
    }

    /// <summary>
    /// Заменяемый текст
    /// </summary>
    public string NewText { get; }

    /// <summary>
    /// Диапазон, определяющий замену текста
    /// </summary>
    /// <remarks>Нет InsertRange и ReplaceRange</remarks>
    public Range? Range { get; }

    /// <summary>
    /// Диапазон, если вставка
    /// </summary>
    public Range? InsertRange { get; }

    /// <summary>
    /// Диапазон, если замена
    /// </summary>
    public Range? ReplaceRange { get; }
}
