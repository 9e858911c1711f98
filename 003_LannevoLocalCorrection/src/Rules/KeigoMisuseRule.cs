/*
 * Finds each span where ご plus a pack-listed verbal noun is directly followed by a humble させていただく
 * ending, and reports it as a style issue that offers both the own-action and listener-action
 * rewrites. The constructor loads the noun table once, using the built-in two-noun pack as the
 * fallback. Analyze scans the text for every noun, tests the ending with MatchingConflictTail, and
 * keeps a list of accepted ranges so that reported spans never overlap.
 */
using Lannevo.SharedBridge;

namespace Lannevo.LocalCorrection.Rules;

/// <summary>
/// Flags「ご&lt;verbalNoun&gt;＋させていただく」 when it co-occurs with a conflicting
/// humble shell. This is a manners-correctness check — the phrase mixes the
/// respectful ご〜 prefix with the humble 「させていただく」 for your own action.
///
/// Patterns are sourced from the keigo-misuse-patterns rule pack.
/// </summary>
public sealed class KeigoMisuseRule : ICorrectionRule
{
    /// <summary>
    /// Endings that are tested right after the ご-noun prefix. None is a prefix of another, so at
    /// most one can match at a position, and list order does not change the result.
    /// </summary>
    private static readonly string[] ConflictingTails = new[]
    {
        "させていただきたい",
        "させていただいてもよろしいでしょうか",
        "させていただいてもよろしいですか",
        "させていただきます",
        "させていただく",
    };

    private readonly Dictionary<string, KeigoVerbalNounEntry> _entriesByNoun;

    private static readonly KeigoMisuseRulePack FallbackPack = new KeigoMisuseRulePack(
        VerbalNouns: new[]
        {
            new KeigoVerbalNounEntry("確認",
                OwnActionForm: "確認させていただきたい",
                ListenerActionForm: "ご確認いただきたい"),
            new KeigoVerbalNounEntry("連絡",
                OwnActionForm: "連絡させていただきたい",
                ListenerActionForm: "ご連絡いただきたい"),
        });

    public KeigoMisuseRule()
    {
        var pack = RulePackLoader.Load<KeigoMisuseRulePack>("keigo-misuse-patterns", FallbackPack);
        // ToDictionary throws if two entries share a noun, so the pack must list each noun only
        // once.
        _entriesByNoun = pack.VerbalNouns.ToDictionary(e => e.Noun);
    }

    public IReadOnlyList<CorrectionIssue> Analyze(
        string text,
        IReadOnlyList<Morpheme> morphemes,
        string sentenceId)
    {
        var chars = text.ToCharArray();
        var issues = new List<CorrectionIssue>();
        var overlapGuard = new List<(int start, int end)>();

        foreach (var (noun, entry) in _entriesByNoun)
        {
            var prefix = $"ご{noun}";
            // This bound covers only the prefix, and MatchingConflictTail checks the tail's own
            // bound. Range offsets are UTF-16 char indices. For example, 「ご確認させていただきます」 gives a
            // prefix of length 3 and a tail of length 9, which yields the range 0 to 12.
            for (var start = 0; start + prefix.Length <= chars.Length; start++)
            {
                var sliceMatches = true;
                var prefixChars = prefix.ToCharArray();
                for (var i = 0; i < prefixChars.Length; i++)
                {
                    if (chars[start + i] != prefixChars[i]) { sliceMatches = false; break; }
                }
                if (!sliceMatches) continue;
                var tailStart = start + prefix.Length;

                var tail = MatchingConflictTail(chars, tailStart);
                if (tail is null) continue;
                var end = tailStart + tail.Length;
                // A span that overlaps one already accepted, whether for this noun or another, is
                // dropped. Which span wins therefore depends on the dictionary's enumeration
                // order.
                if (overlapGuard.Any(c => Overlaps(c.start, c.end, start, end))) continue;
                overlapGuard.Add((start, end));

                var original = new string(chars, start, end - start);
                // Both rewrites are joined with " / ", which matches the two cases given in the
                // explanation.
                var suggestion = $"{entry.OwnActionForm} / {entry.ListenerActionForm}";
                issues.Add(new CorrectionIssue(
                    Id: Guid.NewGuid().ToString(),
                    SentenceId: sentenceId,
                    Range: new TextRange(start, end),
                    Severity: IssueSeverity.Style,
                    Category: IssueCategory.Style,
                    Original: original,
                    Suggestion: suggestion,
                    ExplanationEn: $"「ご〜させていただく」 mixes a respectful prefix (for the listener's action) with a humble form (for your own action). If you are the one acting: \"{entry.OwnActionForm}\". If the listener is: \"{entry.ListenerActionForm}\".",
                    Confidence: 0.85,
                    Source: IssueSource.Rule));
            }
        }

        return issues;
    }

    /// <summary>
    /// Returns the first conflicting tail that starts at index and fits within the text, or null
    /// when none does.
    /// </summary>
    private static string? MatchingConflictTail(char[] chars, int index)
    {
        foreach (var tail in ConflictingTails)
        {
            var tailChars = tail.ToCharArray();
            if (index + tailChars.Length > chars.Length) continue;
            var match = true;
            for (var i = 0; i < tailChars.Length; i++)
            {
                if (chars[index + i] != tailChars[i]) { match = false; break; }
            }
            if (match) return tail;
        }
        return null;
    }

    /// <summary>
    /// Half-open ranges are used, so [0,12) and [12,20) do not overlap and both adjacent spans are
    /// kept.
    /// </summary>
    private static bool Overlaps(int s1, int e1, int s2, int e2) => s1 < e2 && s2 < e1;
}
