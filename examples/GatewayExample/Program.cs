/*
 * Shows the gateway contract in use: a dictionary lookup keyed by channel location, then register,
 * complete, clear the text to get a diagnostic, update, unregister and reset.
 */
using GatewayExample;
using LanguageServerGateway.Contract;

var keys = new Dictionary<ChannelLocation, string> { [new ChannelLocation("block1", "Block", 1)] = "канал 1" };
Console.WriteLine($"Поиск по равному ключу: {keys[new ChannelLocation("block1", "Block", 1)]}");
// Prints True, because a location that differs only in letter case is a different key.
Console.WriteLine($"BLOCK1 — другое расположение: {!keys.ContainsKey(new ChannelLocation("BLOCK1", "Block", 1))}");

ILanguageServerGateway gateway = new InMemoryGateway();
var property = new ChannelProperty { TypeName = "double", Mode = ChannelMode.InOut, Min = "0", Max = "100" };
var controlUId = await gateway.RegisterControl(property, "ti");

// Text "ti" with the cursor at 2 yields "time" and "timer", and each one replaces the range
// 0:0-0:2.
foreach (var item in await gateway.GetCompletion(controlUId, 2))
{
    var range = item.TextEdit.Value.Range.Value;
    Console.WriteLine($"Дополнение: {item.Name} -> {item.TextEdit.Value.NewText} " +
        $"[{range.Start.Line}:{range.Start.Character}-{range.End.Line}:{range.End.Character}]");
}

// Empty text makes PullDiagnostic return one Error diagnostic.
await gateway.TextChanged(controlUId, "");
foreach (var diagnostic in await gateway.PullDiagnostic(controlUId))
    Console.WriteLine($"Диагностика: {diagnostic.Severity}: {diagnostic.Message}");

await gateway.UpdateControl(controlUId, property with { Max = "200" }, "time");
await gateway.UnregisterControl(controlUId);
gateway.Reset();
