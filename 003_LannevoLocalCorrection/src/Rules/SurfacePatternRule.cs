/*
 * Flags fixed surface strings in a sentence as rule issues. The constructor loads the
 * "surface-patterns" rule pack, with FallbackPack as the default, and keeps its entries sorted
 * longest first. Analyze scans the whole text once per entry and reports every non-overlapping
 * ordinal occurrence, using that entry's severity, category, suggestion, explanation and
 * confidence.
 */
using Lannevo.SharedBridge;

namespace Lannevo.LocalCorrection.Rules;

public sealed class SurfacePatternRule : ICorrectionRule
{
    private static readonly SurfacePatternRulePack FallbackPack = new(new[]
    {
        new SurfacePatternEntry(
            "languagetool-ja.korewa",
            "これわ",
            "これは",
            "critical",
            "particle",
            0.96,
            "Use the topic particle \"は\" in \"これは\"."),
        new SurfacePatternEntry(
            "languagetool-ja.doyatte",
            "どやって",
            "どうやって",
            "critical",
            "grammar",
            0.96,
            "\"どうやって\" is the standard form for asking how something is done."),
    });

    private readonly SurfacePatternEntry[] _patterns;

    public SurfacePatternRule()
    {
        var rulePack = RulePackLoader.Load("surface-patterns", FallbackPack);
        // Longest-first only orders the issue list: each entry still scans the full text, so
        // ranges from different entries can overlap.
        _patterns = rulePack.Patterns.OrderByDescending(p => p.Pattern.Length).ToArray();
    }

    public IReadOnlyList<CorrectionIssue> Analyze(string text, IReadOnlyList<Morpheme> morphemes, string sentenceId)
    {
        var issues = new List<CorrectionIssue>();

        foreach (var entry in _patterns)
        {
            // An empty pattern would match at searchFrom with zero length, so searchFrom would
            // never advance and the loop would not end.
            if (string.IsNullOrEmpty(entry.Pattern))
                continue;

            var searchFrom = 0;
            while (searchFrom < text.Length)
            {
                var matchIndex = text.IndexOf(entry.Pattern, searchFrom, StringComparison.Ordinal);
                if (matchIndex < 0)
                    break;

                var matchEnd = matchIndex + entry.Pattern.Length;
                issues.Add(new CorrectionIssue(
                    Guid.NewGuid().ToString(),
                    sentenceId,
                    new TextRange(matchIndex, matchEnd),
                    SeverityHelper.Parse(entry.Severity),
                    SeverityHelper.ParseCategory(entry.Category),
                    entry.Pattern,
                    entry.Suggestion,
                    entry.ExplanationEn,
                    entry.Confidence,
                    IssueSource.Rule));

                // Resuming at matchEnd skips overlapping repeats. In a 6-character text holding a
                // 3-character pattern twice, matches land at 0 and 3, then searchFrom reaches 6
                // and the loop exits.
                searchFrom = matchEnd;
            }
        }

        return issues;
    }
}
