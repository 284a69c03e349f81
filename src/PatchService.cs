using System.Security.Cryptography;

namespace DorleRex.Launcher.Core;

public sealed class PatchService(HttpClient http)
{
    public async Task ApplyAsync(string directory, Manifest manifest, UpdateMode mode, int completed, IProgress<int>? progress, CancellationToken ct, bool verify)
    {
        foreach (var (path, hash) in manifest.Files)
        {
            var file = Path.Combine(directory, path);
            if (mode == UpdateMode.Repair || !File.Exists(file) || verify && Convert.ToHexStringLower(SHA256.HashData(File.ReadAllBytes(file))) != hash)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file)!);
                await File.WriteAllBytesAsync(file, await http.GetByteArrayAsync(manifest.BaseUrl + path, ct), ct);
            }
            progress?.Report(++completed);
        }
    }
}
