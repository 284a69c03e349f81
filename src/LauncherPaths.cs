/*
 * Resolves the launcher's data folder, a DorleRex folder under the user's local application data.
 */
namespace DorleRex.Launcher.Core;

public static class LauncherPaths
{
    public static string AppDataRoot => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DorleRex");
}
