/*
 * Records that System.Text.Json fills from a "replacements" array pairing each original string
 * with a suggestion.
 */
using System.Text.Json.Serialization;

namespace Lannevo.LocalCorrection.Rules;

internal record VerbConjugationRulePack(
    [property: JsonPropertyName("replacements")] IReadOnlyList<ConjugationReplacement> Replacements);

/// <summary>
/// When "explanationEn" is absent, ExplanationEn stays null.
/// </summary>
internal record ConjugationReplacement(
    [property: JsonPropertyName("original")] string Original,
    [property: JsonPropertyName("suggestion")] string Suggestion,
    [property: JsonPropertyName("explanationEn")] string? ExplanationEn = null);
