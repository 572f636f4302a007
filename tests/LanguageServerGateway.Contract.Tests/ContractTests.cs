/*
 * Checks the contract types by value. ChannelLocation equality, hashing and dictionary lookup are
 * case-sensitive and include the number, and null or default fields still compare equal.
 * ChannelProperty equality covers its settings. Each CompletionItem constructor argument ends up
 * in its own property, including for the obsolete constructor that takes an Avalonia Image.
 */
using Avalonia.Controls;
using LanguageServerGateway.Contract;
using Xunit;

namespace LanguageServerGateway.Contract.Tests;

/// <summary>
/// Типы контракта: идентификатор канала, настройки канала, элемент автодополнения
/// </summary>
public class ContractTests
{
    [Fact]
    public void ChannelLocation_IdentifiesChannelByValue()
    {
        var location = new ChannelLocation("id", "name", 1);
        var same = new ChannelLocation("id", "name", 1);
        var entries = new Dictionary<ChannelLocation, string> { [location] = "entry" };

        // The operator, both Equals overloads and a lookup through a separate but equal instance
        // must all agree.
        Assert.True(location == same);
        Assert.True(location.Equals(same));
        Assert.True(location.Equals((object)same));
        Assert.Equal("entry", entries[same]);

        // Each candidate differs from location in exactly one field: the case of the id, the case
        // of the name, or the number.
        foreach (var other in new[]
                 {
                     new ChannelLocation("ID", "name", 1),
                     new ChannelLocation("id", "NAME", 1),
                     new ChannelLocation("id", "name", 2)
                 })
        {
            Assert.True(location != other);
            Assert.False(entries.ContainsKey(other));
        }

        // Null strings must still compare equal and hash the same, and so must the default value.
        var withNulls = new ChannelLocation(null, null, 0);
        Assert.True(withNulls == new ChannelLocation(null, null, 0));
        Assert.Equal(withNulls.GetHashCode(), new ChannelLocation(null, null, 0).GetHashCode());
        Assert.True(default(ChannelLocation) == new ChannelLocation());
        Assert.Equal(default(ChannelLocation).GetHashCode(), new ChannelLocation().GetHashCode());
        // Comparing with an object of another type must return false.
        Assert.False(location.Equals("id"));
    }

    [Fact]
    public void ChannelProperty_ComparesSettingsByValue()
    {
        var property = new ChannelProperty { TypeName = "double", Mode = ChannelMode.Input, Min = "0", Max = "10" };

        Assert.Equal(property, new ChannelProperty { TypeName = "double", Mode = ChannelMode.Input, Min = "0", Max = "10" });
        // Changing only Mode through with must break equality.
        Assert.NotEqual(property, property with { Mode = ChannelMode.InOut });
    }

    [Fact]
    public void CompletionItem_KeepsEachArgumentInItsOwnProperty()
    {
        var range = new Range(new Position(1, 2), new Position(3, 4));
        // Preselect is passed as null so that the next assertions can check it stays null.
        var item = new CompletionItem("name", "type", "image.png", "nameDetail", "detail", "documentation", null, "insertText",
            new TextEdit("newText", range, null, null));

        Assert.Equal(
            ("name", "type", "image.png", "nameDetail", "detail", "documentation", "insertText"),
            (item.Name, item.Type, item.ImageSource, item.NameDetail, item.Detail, item.Documentation, item.InsertText));
        Assert.Null(item.Preselect);
        var edit = item.TextEdit.Value;
        Assert.Equal("newText", edit.NewText);
        // The start is 1:2 and the end is 3:4, matching the Range built above.
        Assert.Equal((1u, 2u, 3u, 4u),
            (edit.Range.Value.Start.Line, edit.Range.Value.Start.Character, edit.Range.Value.End.Line, edit.Range.Value.End.Character));
        Assert.Null(edit.InsertRange);
        Assert.Null(edit.ReplaceRange);

        var image = new Image();
#pragma warning disable CS0618 // устаревший конструктор и свойство Image проверяются намеренно
        // The obsolete constructor sets only the image, name and type, so the assertion below
        // expects the seven other properties to be null.
        var obsolete = new CompletionItem(image, "name", "type");
        Assert.Same(image, obsolete.Image);
#pragma warning restore CS0618
        Assert.Equal(("name", "type"), (obsolete.Name, obsolete.Type));
        Assert.Equal(new object[] { null, null, null, null, null, null, null },
            new object[] { obsolete.ImageSource, obsolete.NameDetail, obsolete.Detail, obsolete.Documentation, obsolete.Preselect, obsolete.InsertText, obsolete.TextEdit });
    }
}
