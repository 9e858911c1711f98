using Lannevo.SharedBridge;

namespace Lannevo.LocalCorrection.Rules;

public sealed class TextlintGrammarRule : ICorrectionRule
{
    private static readonly TextlintRuleMetadata[] OptionalRuleFallback =
    {
        new("japanese/no-dropping-the-ra", "unnatural", "conjugation", 0.82),
        new("japanese/no-double-negative-ja", "unnatural", "conjugation", 0.82),
        new("japanese/no-doubled-conjunctive-particle-ga", "style", "particle", 0.82),
        new("japanese/no-invalid-control-character", "critical", "grammar", 0.82),
        new("japanese/no-zero-width-spaces", "critical", "grammar", 0.82),
        new("japanese/no-nfd", "style", "grammar", 0.82),
        new("japanese/no-kangxi-radicals", "style", "grammar", 0.82),
    };

    /// <summary>
    /// The fallback pack holds the optional rule metadata plus a second list of rule ids.
    /// </summary>
    private static readonly TextlintRulePack FallbackPack = new(
        OptionalRuleFallback,
        new[] { "japanese/no-doubled-joshi", "japanese/no-mix-dearu-desumasu" });

    private readonly Dictionary<string, TextlintRuleMetadata> _metadataById;

    public TextlintGrammarRule()
    {
        var rulePack = RulePackLoader.Load("textlint-allowlist", FallbackPack);
        // ToDictionary throws if the loaded pack repeats a rule id.
        _metadataById = rulePack.Rules.ToDictionary(r => r.Id, r => r);
    }

    /// <summary>
    /// Every input gets an empty result, whatever rules were loaded.
    /// </summary>
    public IReadOnlyList<CorrectionIssue> Analyze(string text, IReadOnlyList<Morpheme> morphemes, string sentenceId)
    {
        return Array.Empty<CorrectionIssue>();
    }
}
