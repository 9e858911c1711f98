/*
 * Flags fixed words or phrases in a morpheme sequence and suggests a replacement for each. It
 * loads its entries once, from the "vocabulary" rule pack with FallbackEntries passed as the
 * fallback. Analyze tries every entry at every morpheme index. TryMatch joins token surfaces until
 * they reach the pattern's length, then applies the optional part-of-speech and following-text
 * filters. Matches are not deduplicated, so overlapping entries can report the same text twice.
 */
using Lannevo.SharedBridge;

namespace Lannevo.LocalCorrection.Rules;

public sealed class TokenAwareVocabularyRule : ICorrectionRule
{
    private readonly VocabularyEntry[] _entries;

    public TokenAwareVocabularyRule()
    {
        _entries = RulePackLoader.Load("vocabulary", FallbackEntries).ToArray();
    }

    public IReadOnlyList<CorrectionIssue> Analyze(string text, IReadOnlyList<Morpheme> morphemes, string sentenceId)
    {
        // An empty morpheme list returns no issues.
        if (morphemes.Count == 0)
        {
            return [];
        }

        var issues = new List<CorrectionIssue>();
        foreach (VocabularyEntry entry in _entries)
        {
            for (int i = 0; i < morphemes.Count; i++)
            {
                (Morpheme[] span, int end)? match = TryMatch(entry, morphemes, i);
                if (match is null)
                {
                    continue;
                }

                Morpheme first = match.Value.span[0];
                Morpheme last = match.Value.span[^1];
                // The issue text is rebuilt from token surfaces, and its range runs from the first
                // token's start to the last token's end.
                string actual = string.Concat(match.Value.span.Select(t => t.Surface));
                issues.Add(new CorrectionIssue(
                    Guid.NewGuid().ToString(),
                    sentenceId,
                    new TextRange(first.Range.Start, last.Range.End),
                    SeverityHelper.Parse(entry.Severity),
                    SeverityHelper.ParseCategory(entry.Category),
                    actual,
                    entry.Suggestion,
                    entry.ExplanationEn,
                    entry.Confidence ?? 0.90,
                    IssueSource.Rule));
            }
        }

        return issues;
    }

    /// <summary>
    /// Returns the matched tokens and the index just past them, or null when the entry does not
    /// apply at start.
    /// </summary>
    private static (Morpheme[] span, int end)? TryMatch(VocabularyEntry entry, IReadOnlyList<Morpheme> morphemes, int start)
    {
        string actual = string.Empty;
        int end = start;
        // The loop stops as soon as the joined text is at least as long as the pattern. The
        // pattern therefore has to line up with token boundaries. For example, "あり" + "がとう"
        // matches "ありがとう", while one token that runs past the pattern's length does not.
        while (end < morphemes.Count && actual.Length < entry.Pattern.Length)
        {
            actual += morphemes[end].Surface;
            end++;
        }

        if (actual != entry.Pattern)
        {
            return null;
        }

        Morpheme[] span = morphemes.Skip(start).Take(end - start).ToArray();
        IReadOnlyList<string>? whitelist = entry.PosWhitelist;
        if (whitelist is { Count: > 0 })
        {
            // Names are parsed case-insensitively, and unknown names become Unknown. One token in
            // the span with an allowed part of speech is enough.
            HashSet<JapanesePartOfSpeech> allowed = whitelist.Select(ParsePos).ToHashSet();
            if (!span.Any(t => allowed.Contains(t.PartOfSpeech)))
            {
                return null;
            }
        }

        if (entry.NotFollowedBy is not null)
        {
            // Every token after the match is joined before the prefix test, so the excluded text
            // may span several tokens. For example, "よろしく" followed by "お願い" + "いたします" gives the
            // suffix "お願いいたします", which starts with "お願い", so the match is dropped.
            string suffix = string.Concat(morphemes.Skip(end).Select(t => t.Surface));
            if (suffix.StartsWith(entry.NotFollowedBy, StringComparison.Ordinal))
            {
                return null;
            }
        }

        return (span, end);
    }

    private static JapanesePartOfSpeech ParsePos(string s) => s.ToLowerInvariant() switch
    {
        "adjective" => JapanesePartOfSpeech.Adjective,
        "adverb" => JapanesePartOfSpeech.Adverb,
        "auxiliaryverb" => JapanesePartOfSpeech.AuxiliaryVerb,
        "interjection" => JapanesePartOfSpeech.Interjection,
        "noun" => JapanesePartOfSpeech.Noun,
        "particle" => JapanesePartOfSpeech.Particle,
        "prefix" => JapanesePartOfSpeech.Prefix,
        "symbol" => JapanesePartOfSpeech.Symbol,
        "verb" => JapanesePartOfSpeech.Verb,
        _ => JapanesePartOfSpeech.Unknown
    };

    /// <summary>
    /// Built-in entries handed to RulePackLoader as the fallback for the vocabulary pack.
    /// </summary>
    private static readonly IReadOnlyList<VocabularyEntry> FallbackEntries =
    [
        new("わかりました", "承知しました", "style", "vocabulary", null, "\"承知しました\" is the polished business standard. \"わかりました\" sounds casual in formal correspondence.", null, 0.90, true),
        new("すみません", "申し訳ございません", "style", "vocabulary", null, "\"申し訳ございません\" is more formal. \"すみません\" is polite, but less business-formal.", null, 0.82, true),
        new("どうも", "ありがとうございます", "style", "vocabulary", null, "\"どうも\" is too casual. Use \"ありがとうございます\" for a polite acknowledgment.", new[] { "adverb", "unknown" }, 0.65, true),
        new("よろしく", "よろしくお願いいたします", "unnatural", "vocabulary", "お願い", "Bare \"よろしく\" is casual. The full form \"よろしくお願いいたします\" is expected in business.", null, 0.90, true),
        new("ありがとう", "ありがとうございます", "unnatural", "vocabulary", "ございます", "\"ありがとうございます\" is the formal form. Bare \"ありがとう\" is too casual for business.", null, 0.90, true),
        new("ごめん", "申し訳ありません", "style", "vocabulary", null, "\"申し訳ありません\" is the formal apology. \"ごめん\" is grammatical but too casual for business writing.", null, 0.82, true)
    ];
}
