/*
 * Downloads each manifest file missing from a directory, keeping it inside that directory and
 * checking its SHA-256 hash before writing.
 */
using System.Security.Cryptography;

namespace DorleRex.Launcher.Core;

public sealed class PatchService(HttpClient http)
{
    public async Task ApplyAsync(string directory, Manifest manifest, UpdateMode mode, int completed, IProgress<int>? progress, CancellationToken ct, bool verify)
    {
        foreach (var (path, hash) in manifest.Files)
        {
            var file = Path.GetFullPath(path, directory);
            // An entry such as ../x resolves outside the directory and throws.
            if (!file.StartsWith(Path.GetFullPath(directory + "/"))) throw new InvalidDataException(path);
            // Files already present are kept without any hash check.
            if (!File.Exists(file))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file)!);
                // The URL is plain concatenation, so BaseUrl must end where a relative path can
                // follow.
                var data = await http.GetByteArrayAsync(manifest.BaseUrl + path, ct);
                // The comparison is against lowercase hex, so manifest hashes must be lowercase to
                // match.
                if (Convert.ToHexStringLower(SHA256.HashData(data)) != hash) throw new InvalidDataException(path);
                await File.WriteAllBytesAsync(file, data, ct);
            }
        }
    }
}
