using System.Text.Json.Serialization;

namespace Lannevo.LocalCorrection.Rules;

/// <summary>
/// Rules are the textlint rule ids whose messages become issues; ExcludedRuleIds names preset
/// rules that are left out.
/// </summary>
internal record TextlintRulePack(
    [property: JsonPropertyName("rules")] IReadOnlyList<TextlintRuleMetadata> Rules,
    [property: JsonPropertyName("excludedRuleIds")] IReadOnlyList<string> ExcludedRuleIds);

internal record TextlintRuleMetadata(
    [property: JsonPropertyName("id")] string Id,
    [property: JsonPropertyName("severity")] string Severity,
    [property: JsonPropertyName("category")] string Category,
    [property: JsonPropertyName("confidence")] double Confidence);
