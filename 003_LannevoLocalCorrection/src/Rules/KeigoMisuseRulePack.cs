/*
 * Records for the keigo-misuse-patterns JSON pack: a list of verbal nouns, each paired with its
 * own-action form and its listener-action form.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Lannevo.LocalCorrection.Rules;

internal record KeigoMisuseRulePack(
    [property: JsonPropertyName("verbalNouns")] IReadOnlyList<KeigoVerbalNounEntry> VerbalNouns);

internal record KeigoVerbalNounEntry(
    [property: JsonPropertyName("noun")] string Noun,
    [property: JsonPropertyName("ownActionForm")] string OwnActionForm,
    [property: JsonPropertyName("listenerActionForm")] string ListenerActionForm);
