using System.Text.Json.Serialization;

namespace Lannevo.LocalCorrection.Rules;

/// <summary>
/// The vocabulary pack is a plain list of these entries. NotFollowedBy and PosWhitelist are
/// optional, and a null Confidence counts as 0.90.
/// </summary>
internal record VocabularyEntry(
    [property: JsonPropertyName("pattern")] string Pattern,
    [property: JsonPropertyName("suggestion")] string Suggestion,
    [property: JsonPropertyName("severity")] string Severity,
    [property: JsonPropertyName("category")] string Category,
    [property: JsonPropertyName("notFollowedBy")] string? NotFollowedBy,
    [property: JsonPropertyName("explanationEn")] string ExplanationEn,
    [property: JsonPropertyName("posWhitelist")] IReadOnlyList<string>? PosWhitelist,
    [property: JsonPropertyName("confidence")] double? Confidence,
    [property: JsonPropertyName("enabled")] bool Enabled);
