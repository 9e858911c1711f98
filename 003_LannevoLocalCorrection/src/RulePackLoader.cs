using System.Text.Json;

namespace Lannevo.LocalCorrection;

/// <summary>
/// Reads a rule pack from RulePacks/{name}.json beside the assembly. The rule's own fallback is
/// returned when the file is missing, can't be read or parses to null.
/// </summary>
internal static class RulePackLoader
{
    internal static T Load<T>(string name, T fallback)
    {
        var path = Path.Combine(AppContext.BaseDirectory, "RulePacks", name + ".json");
        try
        {
            return JsonSerializer.Deserialize<T>(File.ReadAllText(path)) ?? fallback;
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException or JsonException)
        {
            return fallback;
        }
    }
}
