/*
 * Detects a noun marked with を or が followed by the wrong member of a transitive/intransitive verb
 * pair, and suggests the other member. Frames come from the "transitivity-pairs" rule pack, with
 * FallbackPack passed as the fallback. For each を or が particle, Analyze finds the nearest earlier
 * noun and a verb shortly after. FindFrame then selects the first frame that holds the verb's
 * lemma and accepts the noun. SurfaceSuggestion adapts the suggested lemma to a polite
 * continuation when the frame supplies a stem.
 */
using Lannevo.SharedBridge;

namespace Lannevo.LocalCorrection.Rules;

public sealed class TransitiveIntransitivePairRule : ICorrectionRule
{
    private readonly TransitivityPairFrame[] _frames;

    public TransitiveIntransitivePairRule()
    {
        TransitivityPairRulePack pack = RulePackLoader.Load("transitivity-pairs", FallbackPack);
        _frames = pack.Pairs.ToArray();
    }

    public IReadOnlyList<CorrectionIssue> Analyze(string text, IReadOnlyList<Morpheme> morphemes, string sentenceId)
    {
        // A noun, a particle and a verb need at least three tokens.
        if (morphemes.Count < 3)
        {
            return [];
        }

        var issues = new List<CorrectionIssue>();
        for (int i = 0; i < morphemes.Count; i++)
        {
            Morpheme particle = morphemes[i];
            if (particle.PartOfSpeech != JapanesePartOfSpeech.Particle || (particle.Surface != "を" && particle.Surface != "が"))
            {
                continue;
            }

            Morpheme? noun = PreviousNoun(i, morphemes);
            if (noun is null)
            {
                continue;
            }

            var verb = NextVerb(i, morphemes);
            if (verb is null)
            {
                continue;
            }

            TransitivityPairFrame? frame = FindFrame(noun, verb.Value.Verb.Lemma);
            if (frame is null)
            {
                continue;
            }

            // を with the intransitive lemma, or が with the transitive lemma, is reported. Every
            // other combination, including the correct pairings, passes silently.
            if (particle.Surface == "を" && verb.Value.Verb.Lemma == frame.Intransitive)
            {
                issues.Add(MakeIssue(sentenceId, verb.Value.Verb, verb.Value.Index, morphemes, frame, frame.Transitive, $"\"{noun.Surface}を{verb.Value.Verb.Surface}\" uses an intransitive verb with を. Use the transitive pair \"{frame.Transitive}\"."));
            }
            else if (particle.Surface == "が" && verb.Value.Verb.Lemma == frame.Transitive)
            {
                issues.Add(MakeIssue(sentenceId, verb.Value.Verb, verb.Value.Index, morphemes, frame, frame.Intransitive, $"\"{noun.Surface}が{verb.Value.Verb.Surface}\" uses a transitive verb with が. Use the intransitive pair \"{frame.Intransitive}\"."));
            }
        }

        return issues;
    }

    /// <summary>
    /// Frame order matters. A frame with an empty noun list accepts any noun, so it wins over any
    /// later frame for the same lemma. The noun is compared by both surface and lemma, using
    /// ordinal comparison.
    /// </summary>
    private TransitivityPairFrame? FindFrame(Morpheme noun, string verbLemma)
    {
        foreach (TransitivityPairFrame frame in _frames)
        {
            if (frame.Intransitive != verbLemma && frame.Transitive != verbLemma)
            {
                continue;
            }

            if (frame.Nouns.Count == 0 || frame.Nouns.Contains(noun.Surface, StringComparer.Ordinal) || frame.Nouns.Contains(noun.Lemma, StringComparer.Ordinal))
            {
                return frame;
            }
        }

        return null;
    }

    /// <summary>
    /// Scans back to the start of the sentence without stopping at other particles, so the noun may
    /// sit several tokens earlier.
    /// </summary>
    private static Morpheme? PreviousNoun(int index, IReadOnlyList<Morpheme> morphemes)
    {
        for (int i = index - 1; i >= 0; i--)
        {
            if (morphemes[i].PartOfSpeech == JapanesePartOfSpeech.Noun)
            {
                return morphemes[i];
            }
        }

        return null;
    }

    private static (int Index, Morpheme Verb)? NextVerb(int index, IReadOnlyList<Morpheme> morphemes)
    {
        // Only the four tokens after the particle are checked. For example, a particle at index 2
        // in ten tokens gives end 7, so indices 3 to 6 are searched.
        int end = Math.Min(index + 5, morphemes.Count);
        for (int i = index + 1; i < end; i++)
        {
            if (morphemes[i].PartOfSpeech == JapanesePartOfSpeech.Verb)
            {
                return (i, morphemes[i]);
            }
        }

        return null;
    }

    private static CorrectionIssue MakeIssue(string sentenceId, Morpheme verb, int verbIndex, IReadOnlyList<Morpheme> morphemes, TransitivityPairFrame frame, string targetLemma, string explanation)
    {
        string suggestion = SurfaceSuggestion(targetLemma, verb, verbIndex, morphemes, frame);
        // Only the verb's own range is replaced. Following tokens such as ます stay in place, and
        // severity, category and confidence are fixed for this rule.
        return new CorrectionIssue(Guid.NewGuid().ToString(), sentenceId, verb.Range, IssueSeverity.Unnatural, IssueCategory.Grammar, verb.Surface, suggestion, explanation, 0.86, IssueSource.Rule);
    }

    private static string SurfaceSuggestion(string targetLemma, Morpheme originalVerb, int verbIndex, IReadOnlyList<Morpheme> morphemes, TransitivityPairFrame frame)
    {
        // A surface equal to its lemma counts as dictionary form, and the bare target lemma is
        // returned.
        bool verbWasDictionaryForm = originalVerb.Surface == originalVerb.Lemma;
        if (verbWasDictionaryForm)
        {
            return targetLemma;
        }

        if (verbIndex + 1 < morphemes.Count)
        {
            string next = morphemes[verbIndex + 1].Surface;
            // The `or` pattern binds tighter than &&, so the stem lookup runs only after a polite
            // auxiliary. For example, "会議を始まります" has surface 始まり, lemma 始まる and target 始める. The
            // next token is ます, so the stem 始め is returned, giving 始めます.
            if (next is "ます" or "まし" or "ました" or "ません" && frame.PoliteStems.TryGetValue(targetLemma, out string? stem))
            {
                return stem;
            }
        }

        // Other inflected forms fall back to the bare target lemma.
        return targetLemma;
    }

    /// <summary>
    /// Each frame lists the intransitive lemma, the transitive lemma, the nouns it applies to and
    /// the polite stems. The last two frames have no nouns and so apply after any noun.
    /// </summary>
    private static readonly TransitivityPairRulePack FallbackPack = new([
        new TransitivityPairFrame("始まる", "始める", ["会議", "授業", "イベント", "仕事", "式"], new Dictionary<string, string> { ["始まる"] = "始まり", ["始める"] = "始め" }),
        new TransitivityPairFrame("閉まる", "閉める", ["ドア", "窓", "扉", "店"], new Dictionary<string, string> { ["閉まる"] = "閉まり", ["閉める"] = "閉め" }),
        new TransitivityPairFrame("落ちる", "落とす", ["荷物", "資料", "財布", "鍵"], new Dictionary<string, string> { ["落ちる"] = "落ち", ["落とす"] = "落とし" }),
        new TransitivityPairFrame("消える", "消す", ["電気", "明かり", "画面", "通知"], new Dictionary<string, string> { ["消える"] = "消え", ["消す"] = "消し" }),
        new TransitivityPairFrame("入る", "入れる", ["予定", "情報", "資料", "データ"], new Dictionary<string, string> { ["入る"] = "入り", ["入れる"] = "入れ" }),
        new TransitivityPairFrame("見つかる", "見つける", [], new Dictionary<string, string> { ["見つかる"] = "見つかり", ["見つける"] = "見つけ" }),
        new TransitivityPairFrame("上がる", "上げる", [], new Dictionary<string, string> { ["上がる"] = "上がり", ["上げる"] = "上げ" })
    ]);
}
