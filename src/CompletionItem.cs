using Avalonia.Controls;

namespace LanguageServerGateway.Contract;

/// <summary>
/// Автодополнение, является элементом списка, который будет выводиться в
/// выпадающее окно
/// </summary>
public readonly struct CompletionItem
{
    /// <summary>
    /// Argument order differs from assignment order: name comes first but ImageSource is set first;
    /// keep positional calls matched to this signature.
    /// </summary>
    public CompletionItem(string name, string type, string imageSource, string nameDetail, string detail, string documentation, bool? preselect, string insertText, TextEdit? textEdit)
    {
        ImageSource = imageSource;
        Name = name;
        Type = type;
        NameDetail = nameDetail;
        Detail = detail;
        Documentation = documentation;
        // Nullable, so "not stated" stays distinct from false.
        Preselect = preselect;
        InsertText = insertText;
        // Nullable; when absent only InsertText or Name describe what to insert.
        TextEdit = textEdit;
    }

    /// <summary>
    /// Leaves ImageSource, details, InsertText and TextEdit at defaults, so items built this way
    /// carry only the image, name and type.
    /// </summary>
    [Obsolete("Данный конструктор не использовать, в дальнейшем будет удален")]
    public CompletionItem(Image image, string name, string type)
    {
        Image = image;
        Name = name;
        Type = type;
    }
    /// <summary>
    /// Иконка автодополнения
    /// </summary>
    [Obsolete("Необходимо использовать ImageSource")]
    public Image Image { get; }

    /// <summary>
    /// Иконка автодополнения
    /// </summary>
    public string ImageSource { get; }

    /// <summary>
    /// Имя автодополнения
    /// </summary>
    public string Name { get; }

    /// <summary>
    /// Тип автодополнения
    /// </summary>
    public string Type { get; }

    /// <summary>
    /// Подробности названия
    /// </summary>
    public string NameDetail { get; }

    public string Detail { get; }

    /// <summary>
    /// Документация
    /// </summary>
    public string Documentation { get; }

    /// <summary>
    /// Будет выбрано первым
    /// </summary>
    public bool? Preselect { get; }

    /// <summary>
    /// Текст для вставки
    /// </summary>
    public string InsertText { get; }

    /// <summary>
    /// Объект замены
    /// </summary>
    public TextEdit? TextEdit { get; }
}
