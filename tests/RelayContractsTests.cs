/*
 * Checks that relay contract types survive a JSON serialize-and-deserialize trip with
 * System.Text.Json. Requests and responses go through Relay directly. RoundTrip embeds each tool
 * result as a JsonElement in a successful AgentResponse and reads it back out. AssertIntact
 * compares whole records, so it is used only for results without array members.
 */
using System.Text.Json;
using FileSystemShellMcp.Relay.Contracts;
using FileSystemShellMcp.Relay.Server;
using Xunit;

namespace FileSystemShellMcp.Relay.Tests;

public class RelayContractsTests
{
    /// <summary>
    /// Serializes to a JSON string and parses it back into T; the ! assumes the parsed value is not
    /// null.
    /// </summary>
    private static T Relay<T>(T value) => JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(value))!;

    private static T RoundTrip<T>(T result)
    {
        var response = Relay(new AgentResponse("r1", true, JsonSerializer.SerializeToElement(result), null));
        Assert.Equal("r1", response.RequestId);
        return response.Result!.Value.Deserialize<T>()!;
    }

    private static void AssertIntact<T>(T result) => Assert.Equal(result, RoundTrip(result));

    [Fact]
    public void RequestKeepsToolAndArgumentsAndFailedResponseCarriesOnlyError()
    {
        var request = new AgentRequest("r7", "read_text_file",
            JsonDocument.Parse("""{"path":"/a","startLine":3}""").RootElement, DateTimeOffset.UtcNow);
        var sent = Relay(request);
        Assert.Equal(request.Tool, sent.Tool);
        // DeepEquals compares the argument JSON by content rather than by which parsed document
        // holds it.
        Assert.True(JsonElement.DeepEquals(request.Arguments, sent.Arguments));

        var failed = Relay(new AgentResponse(sent.RequestId, false, null, "denied"));
        Assert.Equal("r7", failed.RequestId);
        Assert.Null(failed.Result);
        Assert.Equal("denied", failed.Error);
    }

    [Fact]
    public void CommandResultKeepsNullExitCodeAndPageKeepsOffsets()
    {
        var command = RoundTrip(new CommandResult("sh", "/", null, true, false, "out", "err"));
        Assert.Null(command.ExitCode);
        Assert.Null(command.OutputPageToken);

        AssertIntact(new OutputPageResult("t1", 100, 200, 450, true, "page"));
    }

    [Fact]
    public void ServerInfoKeepsPlatformRootsAndLimits()
    {
        var info = new ServerInfoResult("linux", "rw", "utf-8", true, "roots", ["/a", "/b"], 30, 600, 9000, 50);
        var received = RoundTrip(info);
        Assert.Equal(info.AllowedRoots, received.AllowedRoots);
        // Records compare array members by reference, so the received roots are first checked by
        // content. They are then swapped for the original array so every other field can be
        // compared.
        Assert.Equal(info, received with { AllowedRoots = info.AllowedRoots });
    }

    [Fact]
    public void FileSystemResultsKeepTheirValues()
    {
        var listing = RoundTrip(new ListDirectoryResult("/", [new("/d", "directory", null), new("/f", "file", 42)]));
        Assert.Null(listing.Entries[0].Size);
        Assert.Equal(42, listing.Entries[1].Size);

        AssertIntact(new ReadTextFileResult("/f", 3, 10, "text"));
        AssertIntact(new WriteTextFileResult("/f", 12));
        AssertIntact(new DeletePathResult("/f"));
        AssertIntact(new MovePathResult("/f", "/g"));
        // PatchResult holds an array, so its files are compared by content instead of through
        // AssertIntact.
        Assert.Equal(["/f", "/g"], RoundTrip(new PatchResult(["/f", "/g"])).ChangedFiles);
    }
}
