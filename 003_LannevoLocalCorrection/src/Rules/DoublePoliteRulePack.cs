/*
 * JSON shape of the double-polite rule pack: a "patterns" list and an "allowlist" of strings.
 */
using System.Text.Json.Serialization;

namespace Lannevo.LocalCorrection.Rules;

internal record DoublePoliteRulePack(
    [property: JsonPropertyName("patterns")] IReadOnlyList<DoublePolitePattern> Patterns,
    [property: JsonPropertyName("allowlist")] IReadOnlyList<string> Allowlist);
