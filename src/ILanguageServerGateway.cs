using FunctionalCollections;

namespace LanguageServerGateway.Contract;

/// <summary>
/// Controls are identified by the Guid returned from RegisterControl; the other correct methods
/// take that token.
/// </summary>
public interface ILanguageServerGateway
{
    #region Incorrect Methods

    /// <summary>
    /// Получить автодополнение.
    /// </summary>
    /// <param name="channelLocation">Расположение канала.
    /// Является его идентификатором</param>
    /// <param name="allInputText">Весь текст, находящийся в введённом выражении</param>
    /// <param name="position">Позиция курсора</param>
    /// <returns>Возвращает список автодополнений, если таких нет, возвращает пустой
    /// список асинхронно</returns>
    [Obsolete("see GetCompletion(Guid uid, uint position)")]
    Task<FList<CompletionItem>> GetCompletion(ChannelLocation channelLocation, string allInputText, uint position);

    #endregion Incorrect Methods

    #region Correct Methods

    /// <summary>
    /// Регистрация нового канала.
    /// </summary>
    /// <param name="channelProperty">Настройки канала</param>
    /// <param name="allInputText">Весь текст, находящийся в введённом выражении</param>
    /// <returns>Идентификатор канала, который носит характер токена. В
    /// дальнейшем будет использоваться в качестве входного атрибута и
    /// внутренней ссылки. Также возвращает асинхронно</returns>
    Task<Guid> RegisterControl(ChannelProperty channelProperty, string allInputText);
    
    /// <summary>
    /// Удалить контрол, который ранее был зарегистрирован.
    /// </summary>
    /// <param name="controlUId">Идентификатор контрола</param>
    /// <returns>Возвращает асинхронно</returns>
    Task UnregisterControl(Guid controlUId);
    
    /// <summary>
    /// Изменить текст в указанном контроле.
    /// </summary>
    /// <param name="controlUId">Идентификатор контрола</param>
    /// <param name="allInputText">Весь текст, находящийся в введённом выражении</param>
    /// <returns>Возвращает асинхронно</returns>
    Task TextChanged(Guid controlUId, string allInputText);

    /// <summary>
    /// Получить автодополнения.
    /// </summary>
    /// <param name="controlUId">Идентификатор контрола</param>
    /// <param name="position">Позиция курсора</param>
    /// <returns>Возвращает список автодополнений, если таких нет, возвращает пустой
    /// список асинхронно</returns>
    Task<FList<CompletionItem>> GetCompletion(Guid controlUId, uint position);

    /// <summary>
    /// Обновить настройки контрола.
    /// </summary>
    /// <param name="controlUId">Идентификатор контрола</param>
    /// <param name="channelProperty">Настройки канала</param>
    /// <param name="allInputText">Весь текст, находящийся в введённом выражении</param>
    /// <returns>Возвращает асинхронно</returns>
    Task UpdateControl(Guid controlUId, ChannelProperty channelProperty, string allInputText);

    /// <summary>
    /// Вытащить диагностики языкового сервера
    /// </summary>
    /// <param name="controlUId">Идентификатор контрола</param>
    /// <returns>Возвращает асинхронно диагностики</returns>
    Task<FList<Diagnostic>> PullDiagnostic(Guid controlUId);

    #endregion Correct Methods

    /// <summary>
    /// No contract is stated here for what Reset clears; callers should not assume registered
    /// control tokens survive it.
    /// </summary>
    void Reset();
}
