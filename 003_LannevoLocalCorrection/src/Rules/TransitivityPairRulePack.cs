/*
 * Records that System.Text.Json fills from a rule file whose "pairs" array holds one
 * intransitive/transitive frame per entry.
 */
using System.Text.Json.Serialization;

namespace Lannevo.LocalCorrection.Rules;

internal record TransitivityPairRulePack(
    [property: JsonPropertyName("pairs")] IReadOnlyList<TransitivityPairFrame> Pairs);

/// <summary>
/// A key absent from the JSON leaves its property at the default, null for these reference types.
/// </summary>
internal record TransitivityPairFrame(
    [property: JsonPropertyName("intransitive")] string Intransitive,
    [property: JsonPropertyName("transitive")] string Transitive,
    [property: JsonPropertyName("nouns")] IReadOnlyList<string> Nouns,
    [property: JsonPropertyName("politeStems")] Dictionary<string, string> PoliteStems);
