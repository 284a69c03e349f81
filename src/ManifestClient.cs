/*
 * Fetches a Manifest by deserializing the JSON body returned for a URL.
 */
using System.Net.Http.Json;

namespace DorleRex.Launcher.Core;

public sealed class ManifestClient(HttpClient http)
{
    public async Task<Manifest> GetAsync(string url, CancellationToken ct) => (await http.GetFromJsonAsync<Manifest>(url, ct))!;
}
