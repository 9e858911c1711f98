/*
 * Finds literal occurrences of configured phrases in the raw sentence text and reports each as a
 * whole-phrase replacement. Phrases load from the "phrase-rewrites" pack, or the fallback, and are
 * tried longest first. A span claimed by one match cannot be claimed by another. SeverityHelper
 * turns the pack's severity and category strings into enums.
 */
namespace Lannevo.LocalCorrection.Rules;

public sealed class PhraseRewriteRule : ICorrectionRule
{
    private static readonly PhraseRewriteRulePack FallbackPack = new(new[]
    {
        new PhraseRewriteEntry(
            "phrase.business.wait-please", "ちょっと待って", "少々お待ちください",
            "style", 0.90, "vocabulary",
            "「少々お待ちください」 is the natural business phrasing — replace the whole expression, not just \"ちょっと\"."),
        new PhraseRewriteEntry(
            "phrase.business.thank-you-comma", "ご対応、ありがとう", "ご対応ありがとうございます",
            "unnatural", 0.90, "vocabulary",
            "Drop the comma and use the full polite form 「ありがとうございます」."),
    });

    private readonly PhraseRewriteEntry[] _phrases;

    public PhraseRewriteRule()
    {
        var pack = RulePackLoader.Load("phrase-rewrites", FallbackPack);
        // Longest first lets a longer phrase claim text before a shorter phrase contained in it;
        // the sort is stable, so equal lengths keep pack order.
        _phrases = pack.Phrases.OrderByDescending(p => p.Match.Length).ToArray();
    }

    public IReadOnlyList<Lannevo.SharedBridge.CorrectionIssue> Analyze(string text, IReadOnlyList<Morpheme> morphemes, string sentenceId)
    {
        if (text.Length == 0) return Array.Empty<Lannevo.SharedBridge.CorrectionIssue>();

        var issues = new List<Lannevo.SharedBridge.CorrectionIssue>();
        var matchedRanges = new List<(int start, int end)>();

        foreach (var phrase in _phrases)
        {
            // An empty pattern would match at every position, so it is skipped.
            if (string.IsNullOrEmpty(phrase.Match)) continue;

            var searchFrom = 0;
            while (searchFrom < text.Length)
            {
                // Ordinal search compares UTF-16 code units with no culture folding, and the
                // reported range is in those units.
                var idx = text.IndexOf(phrase.Match, searchFrom, StringComparison.Ordinal);
                if (idx < 0) break;

                var end = idx + phrase.Match.Length;
                // Ranges are half-open. Against an existing (2,6), a candidate (5,8) overlaps
                // because 2<8 and 5<6, while (6,9) is adjacent and is kept.
                bool overlaps = matchedRanges.Any(r => r.start < end && idx < r.end);
                // Searching resumes after the rejected occurrence, so an occurrence starting
                // inside it is not tried.
                if (overlaps) { searchFrom = end; continue; }

                matchedRanges.Add((idx, end));

                issues.Add(new Lannevo.SharedBridge.CorrectionIssue(
                    Id: Guid.NewGuid().ToString(),
                    SentenceId: sentenceId,
                    Range: new Lannevo.SharedBridge.TextRange(idx, end),
                    Severity: SeverityHelper.Parse(phrase.Severity),
                    Category: SeverityHelper.ParseCategory(phrase.Category),
                    Original: phrase.Match,
                    Suggestion: phrase.Suggestion,
                    ExplanationEn: phrase.ExplanationEn,
                    Confidence: phrase.Confidence,
                    Source: Lannevo.SharedBridge.IssueSource.Rule));

                searchFrom = end;
            }
        }

        return issues;
    }
}

/// <summary>
/// Lowercases with the invariant culture; any unrecognised string falls back to Style.
/// </summary>
internal static class SeverityHelper
{
    internal static Lannevo.SharedBridge.IssueSeverity Parse(string s) => s.ToLowerInvariant() switch
    {
        "critical" => Lannevo.SharedBridge.IssueSeverity.Critical,
        "unnatural" => Lannevo.SharedBridge.IssueSeverity.Unnatural,
        _ => Lannevo.SharedBridge.IssueSeverity.Style,
    };

    /// <summary>
    /// Unknown categories also become Style, which is both a severity and a category value.
    /// </summary>
    internal static Lannevo.SharedBridge.IssueCategory ParseCategory(string s) => s.ToLowerInvariant() switch
    {
        "grammar" => Lannevo.SharedBridge.IssueCategory.Grammar,
        "particle" => Lannevo.SharedBridge.IssueCategory.Particle,
        "vocabulary" => Lannevo.SharedBridge.IssueCategory.Vocabulary,
        "conjugation" => Lannevo.SharedBridge.IssueCategory.Conjugation,
        _ => Lannevo.SharedBridge.IssueCategory.Style,
    };
}
