using System.Text.Json;

namespace FileSystemShellMcp.Relay.Contracts;

/// <summary>
/// Names a tool to run, with its arguments as raw JSON and a creation timestamp.
/// </summary>
public sealed record AgentRequest(
    string RequestId,
    string Tool,
    JsonElement Arguments,
    DateTimeOffset CreatedAtUtc);

/// <summary>
/// Has the same RequestId field as AgentRequest; Result and Error may both be null.
/// </summary>
public sealed record AgentResponse(
    string RequestId,
    bool Success,
    JsonElement? Result,
    string? Error);
