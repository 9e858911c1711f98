/*
 * A record describing one correction pattern read from JSON: an id, text to match, a suggested
 * replacement, a severity string, a confidence and an English explanation.
 */
using System.Text.Json.Serialization;

namespace Lannevo.LocalCorrection.Rules;

internal record DoublePolitePattern(
    [property: JsonPropertyName("id")] string Id,
    [property: JsonPropertyName("match")] string Match,
    [property: JsonPropertyName("suggestion")] string Suggestion,
    [property: JsonPropertyName("severity")] string Severity,
    [property: JsonPropertyName("confidence")] double Confidence,
    [property: JsonPropertyName("explanationEn")] string ExplanationEn);
