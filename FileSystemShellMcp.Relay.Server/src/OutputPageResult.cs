/*
 * Describes one page of stored command output by its token, its character offsets, the total
 * length, whether more follows, and the page text.
 */
using System.Collections.Concurrent;
using System.Security.Cryptography;
using FileSystemShellMcp.Relay.Contracts;

namespace FileSystemShellMcp.Relay.Server;

public sealed record OutputPageResult(
    string Token,
    int Offset,
    int NextOffset,
    int TotalCharacters,
    bool HasMore,
    string Content);
