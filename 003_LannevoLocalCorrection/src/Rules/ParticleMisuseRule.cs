/*
 * Flags a particle that sits between a noun and a nearby predicate whose lemma has a particle
 * frame, and suggests the frame's replacement particle. The constructor loads the frames from the
 * "particle-frames" pack, or the built-in fallback, and indexes them by lemma. For each particle,
 * Analyze looks back past symbols for a noun and looks ahead at most three tokens for a verb or
 * noun. It then checks the frame's semantic guard against the noun's class and looks up the
 * particle's surface in the frame's suggestions.
 */
namespace Lannevo.LocalCorrection.Rules;

public sealed class ParticleMisuseRule : ICorrectionRule
{
    private readonly NounSemanticClassifier _classifier;
    private readonly Dictionary<string, ParticleFrame> _framesByLemma;

    private static readonly ParticleFrameRulePack FallbackPack = new(new[]
    {
        new ParticleFrame("行く", "motion-destination", "not-path",
            new() { ["を"] = "に" }, "critical", 0.88),
        new ParticleFrame("来る", "motion-destination", "not-path",
            new() { ["を"] = "に" }, "critical", 0.88),
        new ParticleFrame("戻る", "motion-destination", "not-path",
            new() { ["を"] = "に" }, "critical", 0.88),
        new ParticleFrame("帰る", "motion-destination", "not-path",
            new() { ["を"] = "に" }, "critical", 0.88),
        new ParticleFrame("向かう", "motion-destination", "not-path",
            new() { ["を"] = "に" }, "critical", 0.88),
    });

    public ParticleMisuseRule()
    {
        _classifier = new NounSemanticClassifier();
        var pack = RulePackLoader.Load("particle-frames", FallbackPack);
        // ToDictionary throws if two frames in the pack share a lemma, so the constructor fails
        // rather than keeping one of them.
        _framesByLemma = pack.Frames.ToDictionary(f => f.Lemma, f => f);
    }

    public IReadOnlyList<Lannevo.SharedBridge.CorrectionIssue> Analyze(string text, IReadOnlyList<Morpheme> morphemes, string sentenceId)
    {
        // A noun, a particle and a predicate need at least three morphemes, so shorter input
        // returns no issues.
        if (morphemes.Count < 3) return Array.Empty<Lannevo.SharedBridge.CorrectionIssue>();

        var issues = new List<Lannevo.SharedBridge.CorrectionIssue>();
        for (var i = 0; i < morphemes.Count; i++)
        {
            var current = morphemes[i];
            if (current.PartOfSpeech != JapanesePartOfSpeech.Particle) continue;

            // Symbols are skipped, so punctuation between the noun and the particle does not hide
            // the noun; any other token type ends the check.
            var previous = PreviousContentToken(i, morphemes);
            if (previous is null || previous.PartOfSpeech != JapanesePartOfSpeech.Noun) continue;

            var verb = NextPredicate(i, morphemes);
            // The predicate's lemma, not its surface, selects the frame, so inflected forms of a
            // verb share one frame.
            if (verb is null || !_framesByLemma.TryGetValue(verb.Lemma, out var frame)) continue;
            if (!SemanticGuardAllows(frame, previous)) continue;
            if (!frame.ParticleSuggestions.TryGetValue(current.Surface, out var suggestion)) continue;
            // A frame may map a particle to itself, and that is not reported.
            if (suggestion == current.Surface) continue;

            // When the frame has no English explanation, one is built from the suggestion, the
            // rule class and the predicate lemma.
            issues.Add(new Lannevo.SharedBridge.CorrectionIssue(
                Id: Guid.NewGuid().ToString(),
                SentenceId: sentenceId,
                Range: current.Range,
                Severity: ParseSeverity(frame.Severity),
                Category: Lannevo.SharedBridge.IssueCategory.Particle,
                Original: current.Surface,
                Suggestion: suggestion,
                ExplanationEn: frame.ExplanationEn ?? $"Use \"{suggestion}\" for {frame.RuleClass} before \"{verb.Lemma}\".",
                Confidence: frame.Confidence,
                Source: Lannevo.SharedBridge.IssueSource.Rule));
        }

        return issues;
    }

    /// <summary>
    /// A null guard allows every noun, while an unrecognised guard string blocks the frame
    /// entirely.
    /// </summary>
    private bool SemanticGuardAllows(ParticleFrame frame, Morpheme noun) => frame.SemanticGuard switch
    {
        null => true,
        "not-path" => _classifier.SemanticClass(noun) != NounSemanticClass.Path,
        "destination" => _classifier.SemanticClass(noun) == NounSemanticClass.Destination,
        "path" => _classifier.SemanticClass(noun) == NounSemanticClass.Path,
        _ => false,
    };

    private static Morpheme? PreviousContentToken(int index, IReadOnlyList<Morpheme> morphemes)
    {
        for (var i = index - 1; i >= 0; i--)
        {
            if (morphemes[i].PartOfSpeech == JapanesePartOfSpeech.Symbol) continue;
            return morphemes[i];
        }
        return null;
    }

    private static Morpheme? NextPredicate(int index, IReadOnlyList<Morpheme> morphemes)
    {
        // The window covers the next three tokens. For example, a particle at index 5 in 7
        // morphemes gives a limit of 7, so only index 6 is checked.
        var limit = Math.Min(index + 4, morphemes.Count);
        for (var i = index + 1; i < limit; i++)
        {
            // The first verb or noun found is used, so a noun between the particle and the verb
            // becomes the predicate looked up.
            if (morphemes[i].PartOfSpeech is JapanesePartOfSpeech.Verb or JapanesePartOfSpeech.Noun)
                return morphemes[i];
        }
        return null;
    }

    /// <summary>
    /// Unknown or differently cased strings map case-insensitively, with anything unrecognised
    /// becoming Style.
    /// </summary>
    internal static Lannevo.SharedBridge.IssueSeverity ParseSeverity(string s) =>
        s.ToLowerInvariant() switch
        {
            "critical" => Lannevo.SharedBridge.IssueSeverity.Critical,
            "unnatural" => Lannevo.SharedBridge.IssueSeverity.Unnatural,
            _ => Lannevo.SharedBridge.IssueSeverity.Style,
        };
}
