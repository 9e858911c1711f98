/*
 * A record for a location-particle JSON pack. It holds four string lists, read from the keys
 * locationNouns, existenceVerbs, unguardedExistenceVerbs and actionVerbs.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Lannevo.LocalCorrection.Rules;

internal record LocationParticleRulePack(
    [property: JsonPropertyName("locationNouns")] IReadOnlyList<string> LocationNouns,
    [property: JsonPropertyName("existenceVerbs")] IReadOnlyList<string> ExistenceVerbs,
    [property: JsonPropertyName("unguardedExistenceVerbs")] IReadOnlyList<string> UnguardedExistenceVerbs,
    [property: JsonPropertyName("actionVerbs")] IReadOnlyList<string> ActionVerbs);
