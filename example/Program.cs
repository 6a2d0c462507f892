/*
 * Builds a list_directory request with a fresh 32-hex-digit id and a path argument, then a
 * successful response echoing that id with a two-entry listing, printing each as JSON.
 */
using System.Text.Json;
using FileSystemShellMcp.Relay.Contracts;
using FileSystemShellMcp.Relay.Server;

var request = new AgentRequest(Guid.NewGuid().ToString("N"), "list_directory",
    JsonSerializer.SerializeToElement(new { path = "/srv" }), DateTimeOffset.UtcNow);
Console.WriteLine(JsonSerializer.Serialize(request));

var listing = new ListDirectoryResult("/srv",
    [new("/srv/docs", "directory", null), new("/srv/notes.txt", "file", 128)]);
var response = new AgentResponse(request.RequestId, true, JsonSerializer.SerializeToElement(listing), null);
Console.WriteLine(JsonSerializer.Serialize(response));
