/*
 * JSON shape of the politeness aspect pack: an "endings" array. Each entry pairs a plain ending
 * with its polite form, a severity string and a confidence value.
 */
using System.Text.Json.Serialization;

namespace Lannevo.LocalCorrection.Rules;

internal record PolitenessAspectRulePack(
    [property: JsonPropertyName("endings")] IReadOnlyList<PolitenessAspectEnding> Endings);

/// <summary>
/// A null ExplanationEn gets a generated one.
/// </summary>
internal record PolitenessAspectEnding(
    [property: JsonPropertyName("plain")] string Plain,
    [property: JsonPropertyName("polite")] string Polite,
    [property: JsonPropertyName("severity")] string Severity,
    [property: JsonPropertyName("confidence")] double Confidence,
    [property: JsonPropertyName("explanationEn")] string? ExplanationEn);
