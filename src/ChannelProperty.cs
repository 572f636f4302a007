namespace LanguageServerGateway.Contract;

/// <summary>
/// Режим канала
/// </summary>
public enum ChannelMode
{
    /// <summary>
    /// Режим работы на вход
    /// </summary>
    Input = 0,

    /// <summary>
    /// Режим работы на вход выход
    /// </summary>
    InOut = 2,

    /// <summary>
    /// Режим работы на выход
    /// </summary>
    Output = 1
}

/// <summary>
/// Настройки канала
/// </summary>
public readonly record struct ChannelProperty
{
    /// <summary>
    /// Имя типа канала
    /// </summary>
    public string TypeName { get; init; }

    /// <summary>
    /// Режим канала
    /// </summary>
    public ChannelMode Mode { get; init; }

    /// <summary>
    /// Нижняя граница канала
    /// </summary>
    public string Min { get; init; }

    /// <summary>
    /// Верхняя граница канала
    /// </summary>
    public string Max { get; init; }
}

/// <summary>
/// Диагностическое сообщение из языкового сервера
/// </summary>
/// <remarks>
/// Пример:
/// <code>
///     new Diagnostic
///     {
///         Message = "Таймер останова должен быть больше времени интегрирования",
///         Severity = DiagnosticSeverity.Error
///     };
/// </code>
/// </remarks>
public sealed class Diagnostic
{
    /// <summary>
    /// Сообщение
    /// </summary>
    public string Message { get; init; }

    /// <summary>
    /// Важность сообщения
    /// </summary>
    public DiagnosticSeverity Severity { get; init; }
}

/// <summary>
/// Важность диагностического сообщения
/// </summary>
public enum DiagnosticSeverity
{
    /// <summary>
    /// Ошибка
    /// </summary>
    Error,

    /// <summary>
    /// Предупреждение
    /// </summary>
    Warning,

    /// <summary>
    /// Информация
    /// </summary>
    Info,

    /// <summary>
    /// Подсказка
    /// </summary>
    Hint
}
