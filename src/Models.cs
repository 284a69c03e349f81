/*
 * Defines update and server-state enums and a manifest record mapping file keys to string values.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace DorleRex.Launcher.Core;

public enum UpdateMode { Update, Repair }
public enum ServerState { Online, Offline, Maintenance }
public sealed record Manifest(string Version, string BaseUrl, Dictionary<string, string> Files);
