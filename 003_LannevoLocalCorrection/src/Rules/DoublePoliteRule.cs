/*
 * Finds literal double-polite phrases in a sentence's text and reports each one as a style issue
 * with a suggested shorter form. The constructor loads the patterns and allowlist once and sorts
 * both longest first. Analyze tries the patterns in that order and finds each occurrence by plain
 * character comparison. It drops any occurrence that overlaps a span already reported or that lies
 * inside an allowlisted phrase found in the text.
 */
using Lannevo.SharedBridge;

namespace Lannevo.LocalCorrection.Rules;

/// <summary>
/// Flags known double-polite constructions (e.g. 「ますでしょうか」→「ますか」).
/// Patterns are sourced from the double-polite-patterns rule pack.
///
/// Accepted forms on the allowlist (e.g. 「いただけますでしょうか」) are not
/// flagged when they cover a match.
/// </summary>
public sealed class DoublePoliteRule : ICorrectionRule
{
    private readonly DoublePolitePattern[] _patterns;
    private readonly string[] _allowlist;

    /// <summary>
    /// Passed to the loader as the fallback pack, with one pattern and two allowlist entries.
    /// </summary>
    private static readonly DoublePoliteRulePack FallbackPack = new(
        Patterns: new[]
        {
            new DoublePolitePattern(
                Id: "double-polite.masu-deshouka",
                Match: "ますでしょうか",
                Suggestion: "ますか",
                Severity: "style",
                Confidence: 0.7,
                ExplanationEn: "「ますでしょうか」 stacks two polite copulas. Use 「ますか」 for a cleaner business tone."),
        },
        Allowlist: new[]
        {
            // Prevents 「いただけますでしょうか」 etc. from being flagged.
            "いただけますでしょうか",
            "ございますでしょうか",
        });

    public DoublePoliteRule()
    {
        var pack = RulePackLoader.Load<DoublePoliteRulePack>("double-polite-patterns", FallbackPack);
        // Longest first, so a longer pattern claims its span before any shorter pattern it
        // contains, which the overlap check in Analyze then skips.
        _patterns = pack.Patterns.OrderByDescending(p => p.Match.Length).ToArray();
        _allowlist = pack.Allowlist.OrderByDescending(a => a.Length).ToArray();
    }

    public IReadOnlyList<CorrectionIssue> Analyze(
        string text,
        IReadOnlyList<Morpheme> morphemes,
        string sentenceId)
    {
        // Null or empty text yields no issues.
        if (string.IsNullOrEmpty(text)) return Array.Empty<CorrectionIssue>();
        var chars = text.ToCharArray();
        var issues = new List<CorrectionIssue>();
        var overlapGuard = new List<(int start, int end)>();

        foreach (var pattern in _patterns)
        {
            foreach (var start in Occurrences(pattern.Match, chars))
            {
                var end = start + pattern.Match.Length;
                // Spans are half-open, so [2,9) and [5,7) clash, while [2,9) and [9,12) do not.
                if (overlapGuard.Any(c => Overlaps(c.start, c.end, start, end))) continue;
                if (IsAllowlisted(start, end, chars)) continue;
                overlapGuard.Add((start, end));
                // Each issue gets a new random Id, so repeated runs over the same text produce
                // different Ids.
                issues.Add(new CorrectionIssue(
                    Id: Guid.NewGuid().ToString(),
                    SentenceId: sentenceId,
                    Range: new TextRange(start, end),
                    Severity: SeverityHelper.Parse(pattern.Severity),
                    Category: IssueCategory.Style,
                    Original: pattern.Match,
                    Suggestion: pattern.Suggestion,
                    ExplanationEn: pattern.ExplanationEn,
                    Confidence: pattern.Confidence,
                    Source: IssueSource.Rule));
            }
        }

        return issues;
    }

    private bool IsAllowlisted(int start, int end, char[] chars)
    {
        foreach (var ok in _allowlist)
        {
            var regionLen = ok.Length;
            // An allowlist phrase shorter than the match cannot cover it.
            if (regionLen < end - start) continue;
            // Candidate starts p must keep the phrase inside the text with p ≤ start and
            // p+regionLen ≥ end. For 「いただけますでしょうか」 (11 chars), the match is at start 4, end 11, so
            // lo = 0, hi = min(0,4) = 0, and only p = 0 is compared.
            var lo = Math.Max(0, end - regionLen);
            var hi = Math.Min(chars.Length - regionLen, start);
            if (lo > hi) continue;
            for (var p = lo; p <= hi; p++)
            {
                var q = p + regionLen;
                if (q > chars.Length) break;
                if (p > start || end > q) continue;
                var match = true;
                var okChars = ok.ToCharArray();
                for (var i = 0; i < okChars.Length; i++)
                {
                    if (chars[p + i] != okChars[i]) { match = false; break; }
                }
                if (match) return true;
            }
        }
        return false;
    }

    private static IEnumerable<int> Occurrences(string pattern, char[] chars)
    {
        var patternChars = pattern.ToCharArray();
        var plen = patternChars.Length;
        if (plen == 0 || plen > chars.Length) yield break;
        for (var i = 0; i <= chars.Length - plen; i++)
        {
            var match = true;
            for (var c = 0; c < plen; c++)
            {
                if (chars[i + c] != patternChars[c]) { match = false; break; }
            }
            // Advancing by plen−1, plus the loop's own increment, resumes the search right after a
            // hit, so occurrences of one pattern never overlap.
            if (match) { yield return i; i += plen - 1; }
        }
    }

    /// <summary>
    /// Treats both ranges as half-open, so ranges that only touch end-to-start do not overlap.
    /// </summary>
    private static bool Overlaps(int s1, int e1, int s2, int e2) => s1 < e2 && s2 < e1;
}
