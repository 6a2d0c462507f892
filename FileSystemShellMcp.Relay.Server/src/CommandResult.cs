/*
 * Holds the outcome of one command run; ExitCode is nullable, and OutputPageToken defaults to null
 * when omitted.
 */
namespace FileSystemShellMcp.Relay.Server;

public sealed record CommandResult(
    string Executable,
    string WorkingDirectory,
    int? ExitCode,
    bool TimedOut,
    bool OutputTruncated,
    string StandardOutput,
    string StandardError,
    string? OutputPageToken = null);
