namespace LanguageServerGateway.Contract;

/// <summary>
/// Позиция в документе. Line и Character имеют 0 обоснование
/// </summary>
public readonly struct Position
{
    
    /// <summary>
    /// Both coordinates are zero-based and unsigned, so negative positions cannot be expressed.
    /// </summary>
    public Position(uint line, uint character)
    {
        Line = line;
        Character = character;
    }

    /// <summary>
    /// Номер строки, начиная с нуля
    /// </summary>
    public uint Line { get; }

    /// <summary>
    /// Номер символа в строке, начиная с нуля
    /// </summary>
    public uint Character { get; }
}
