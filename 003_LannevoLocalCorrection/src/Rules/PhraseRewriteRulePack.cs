/*
 * JSON shape of the phrase rewrite pack read through RulePackLoader. It holds a "phrases" array,
 * and each entry pairs a match string with a suggestion, severity, confidence, category and a
 * non-nullable English explanation.
 */
using System.Text.Json.Serialization;

namespace Lannevo.LocalCorrection.Rules;

internal record PhraseRewriteRulePack(
    [property: JsonPropertyName("phrases")] IReadOnlyList<PhraseRewriteEntry> Phrases);

internal record PhraseRewriteEntry(
    [property: JsonPropertyName("id")] string Id,
    [property: JsonPropertyName("match")] string Match,
    [property: JsonPropertyName("suggestion")] string Suggestion,
    [property: JsonPropertyName("severity")] string Severity,
    [property: JsonPropertyName("confidence")] double Confidence,
    [property: JsonPropertyName("category")] string Category,
    [property: JsonPropertyName("explanationEn")] string ExplanationEn);
