/*
 * Immutable positional records that hold the results of server info, directory listing, text read
 * and write, delete, move and patch operations, with value equality and no behavior.
 */
namespace FileSystemShellMcp.Relay.Server;

/// <summary>
/// AllowedRoots is exposed as a read-only list.
/// </summary>
public sealed record ServerInfoResult(
    string Platform,
    string Mode,
    string TextEncoding,
    bool UnicodePaths,
    string FilesystemAccess,
    IReadOnlyList<string> AllowedRoots,
    int DefaultCommandTimeoutSeconds,
    int MaxCommandTimeoutSeconds,
    int MaxOutputCharacters,
    int MaxSearchResults);

/// <summary>
/// Size is nullable, so an entry may carry no size.
/// </summary>
public sealed record DirectoryEntryResult(string Path, string Type, long? Size);

public sealed record ListDirectoryResult(string Path, IReadOnlyList<DirectoryEntryResult> Entries);

public sealed record ReadTextFileResult(string Path, int StartLine, int TotalLines, string Content);

public sealed record WriteTextFileResult(string Path, int Bytes);

public sealed record DeletePathResult(string Deleted);

public sealed record MovePathResult(string Source, string Destination);

public sealed record PatchResult(IReadOnlyList<string> ChangedFiles);
