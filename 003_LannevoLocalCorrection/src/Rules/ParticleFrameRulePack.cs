using System.Text.Json.Serialization;

namespace Lannevo.LocalCorrection.Rules;

internal record ParticleFrameRulePack(
    [property: JsonPropertyName("frames")] IReadOnlyList<ParticleFrame> Frames);

/// <summary>
/// A null SemanticGuard lets every noun through; a null ExplanationEn gets a generated one.
/// </summary>
internal record ParticleFrame(
    [property: JsonPropertyName("lemma")] string Lemma,
    [property: JsonPropertyName("ruleClass")] string RuleClass,
    [property: JsonPropertyName("semanticGuard")] string? SemanticGuard,
    [property: JsonPropertyName("particleSuggestions")] Dictionary<string, string> ParticleSuggestions,
    [property: JsonPropertyName("severity")] string Severity,
    [property: JsonPropertyName("confidence")] double Confidence,
    [property: JsonPropertyName("explanationEn")] string? ExplanationEn = null);
