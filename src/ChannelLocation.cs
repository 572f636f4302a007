/*
 * Identifies a channel by value, using its component ID, component name and channel number, so
 * that it can serve as a key. Equality, the operators and the hash code all use these same three
 * fields.
 */
namespace LanguageServerGateway.Contract;

/// <summary>
/// Расположение канала в системе, служит в качестве идентификатора
/// </summary>
public readonly struct ChannelLocation : IEquatable<ChannelLocation>
{
    public ChannelLocation(string componentId, string componentName, int channelId)
    {
        ComponentId = componentId;
        ComponentName = componentName;
        ChannelId = channelId;
    }

    /// <summary>
    /// ID элемента
    /// </summary>
    public string ComponentId { get; }

    /// <summary>
    /// Имя элемента
    /// </summary>
    public string ComponentName { get; }

    /// <summary>
    /// Идентификатор канала внутри элемента
    /// </summary>
    public int ChannelId { get; }

    /// <summary>
    /// Delegates to Equals so that == and the typed comparison can never disagree.
    /// </summary>
    public static bool operator ==(ChannelLocation location1, ChannelLocation location2) =>
        location1.Equals(location2);

    public static bool operator !=(ChannelLocation location1, ChannelLocation location2) =>
        !location1.Equals(location2);

    /// <summary>
    /// Compares ordinally and case-sensitively, so "A" and "a" are different. Two null strings
    /// compare equal, so two default instances are equal.
    /// </summary>
    public bool Equals(ChannelLocation other) => string.Equals(ComponentId, other.ComponentId, StringComparison.Ordinal) && string.Equals(ComponentName, other.ComponentName, StringComparison.Ordinal) && ChannelId == other.ChannelId;

    /// <summary>
    /// Returns false for null or for any other boxed type.
    /// </summary>
    public override bool Equals(object obj) => obj is ChannelLocation location && Equals(location);

    /// <summary>
    /// Hashes the same three fields that Equals compares, so equal locations always produce equal
    /// hashes.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(ComponentId, ComponentName, ChannelId);
}
