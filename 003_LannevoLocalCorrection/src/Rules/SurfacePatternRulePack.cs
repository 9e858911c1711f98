/*
 * JSON shape of the surface pattern pack: a "patterns" array. Each entry carries an id, a pattern
 * string and its suggestion, plus severity, category, confidence and a non-nullable English
 * explanation.
 */
using System.Text.Json.Serialization;

namespace Lannevo.LocalCorrection.Rules;

internal record SurfacePatternRulePack(
    [property: JsonPropertyName("patterns")] IReadOnlyList<SurfacePatternEntry> Patterns);

internal record SurfacePatternEntry(
    [property: JsonPropertyName("id")] string Id,
    [property: JsonPropertyName("pattern")] string Pattern,
    [property: JsonPropertyName("suggestion")] string Suggestion,
    [property: JsonPropertyName("severity")] string Severity,
    [property: JsonPropertyName("category")] string Category,
    [property: JsonPropertyName("confidence")] double Confidence,
    [property: JsonPropertyName("explanationEn")] string ExplanationEn);
