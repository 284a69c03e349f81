/*
 * Stages a newer launcher build and hands replacement to a separate updater process: fetch the
 * manifest, download its files into a per-version folder under the app data root, then launch the
 * updater.
 */
using System.Diagnostics;

namespace DorleRex.Launcher.Core;

public sealed class SelfUpdateService(ManifestClient manifests, PatchService patches)
{
    public async Task<bool> TryStageAsync(string manifestUrl, string currentVersion, string updaterExecutable, string launcherDirectory, string launcherExecutable, CancellationToken ct)
    {
        var manifest = await manifests.GetAsync(manifestUrl, ct);
        // Skips only when both versions parse and the remote is not newer; for example, 1.2.0
        // against 1.2.0 returns false, while an unparsable version on either side proceeds to
        // staging.
        if (Version.TryParse(manifest.Version, out var remote) && Version.TryParse(currentVersion, out var local) && remote <= local) return false;
        var stage = Path.Combine(LauncherPaths.AppDataRoot, "self-update", manifest.Version);
        await patches.ApplyAsync(stage, manifest, UpdateMode.Update, 0, null, ct, false);
        var sourceUpdater = Path.Combine(AppContext.BaseDirectory, updaterExecutable);
        if (!File.Exists(sourceUpdater)) throw new FileNotFoundException("Updater auxiliar não encontrado.", sourceUpdater);
        Process.Start(new ProcessStartInfo(sourceUpdater)
        {
            UseShellExecute = false,
            ArgumentList = { "--wait", Environment.ProcessId.ToString(), "--source", stage, "--target", launcherDirectory, "--launch", launcherExecutable }
        });
        return true;
    }
}
