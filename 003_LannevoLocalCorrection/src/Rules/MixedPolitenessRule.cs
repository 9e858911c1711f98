/*
 * Looks for a plain ending at the very end of a sentence that already shows a polite marker, and
 * proposes the polite equivalent. Analyze exits early when HasPoliteMarker finds nothing, then
 * strips trailing punctuation and whitespace, and stops if the rest already ends in a polite
 * suffix. It then tries the plain endings from the "politeness-aspect-map" pack against that
 * trimmed end. Only when none of them matches does it look for a bare dictionary-form verb closing
 * the morpheme list. At most one issue is returned per sentence.
 */
using Lannevo.SharedBridge;

namespace Lannevo.LocalCorrection.Rules;

/// <summary>
/// Detects sentences that mix polite copula and verb endings with a
/// plain (だ / 〜た / 〜ない) predicate.
///
/// Heuristic:
///   1. If the sentence already contains a polite marker (です / ます / でした /
///      ません / ください / ございます …), a plain ending standing in head-final
///      position (i.e. the sentence — ignoring trailing punctuation — ends with
///      the plain form) is a mismatch.
///   2. Otherwise the morphemes are walked from the end: a verb in dictionary
///      form at clause end (e.g. 「する」) is a mismatch.
/// The rule only surfaces head-final plain endings.
/// </summary>
public sealed class MixedPolitenessRule : ICorrectionRule
{
    /// <summary>
    /// Matched against whole morpheme surfaces; the substring list below adds a raw-text check that
    /// also counts ください and 下さい.
    /// </summary>
    private static readonly HashSet<string> PoliteMarkerSurfaces = new(StringComparer.Ordinal)
    {
        "です", "ます", "ました", "ません", "でした", "ましょう", "でしょう", "でございます", "ございます",
    };

    /// <summary>
    /// Any occurrence anywhere in the raw text counts, even inside a longer word, so one polite
    /// clause earlier in the sentence is enough to enable the rule.
    /// </summary>
    private static readonly string[] PoliteMarkerSubstrings =
    {
        "ます", "ました", "ません", "ましょう", "です", "でした", "でしょう",
        "ください", "下さい", "でございます", "ございます",
    };

    /// <summary>
    /// Tested only against the trimmed sentence end; a match means the final predicate is already
    /// polite, and nothing is reported.
    /// </summary>
    private static readonly string[] PoliteTrailingSuffixes =
    {
        "ませんでした", "ましょう", "でしょう", "でした", "ました", "ません", "ます", "です",
        "ください", "下さい",
    };

    /// <summary>
    /// Only these lemmas can produce a dictionary-form issue; a clause-final verb missing from this
    /// table passes without a report.
    /// </summary>
    private static readonly Dictionary<string, string> DictionaryFormSuggestions =
        new(StringComparer.Ordinal)
        {
            ["する"] = "します",
            ["来る"] = "来ます",
            ["行く"] = "行きます",
            ["ある"] = "あります",
            ["見る"] = "見ます",
            ["食べる"] = "食べます",
            ["思う"] = "思います",
            ["言う"] = "言います",
            ["書く"] = "書きます",
            ["読む"] = "読みます",
            ["聞く"] = "聞きます",
            ["話す"] = "話します",
            ["作る"] = "作ります",
        };

    /// <summary>
    /// Each entry pairs a plain ending with its polite replacement, a severity word, a confidence
    /// and an optional English explanation. A null explanation falls back to a generic message.
    /// </summary>
    private static readonly PolitenessAspectRulePack FallbackPack = new(
        new[]
        {
            new PolitenessAspectEnding("ていなかった", "ていませんでした", "unnatural", 0.85,
                null),
            new PolitenessAspectEnding("ていない", "ていません", "unnatural", 0.85, null),
            new PolitenessAspectEnding("ていた", "ていました", "style", 0.78, null),
            new PolitenessAspectEnding("ている", "ています", "style", 0.78, null),
            new PolitenessAspectEnding("ではなかった", "ではありませんでした", "unnatural", 0.82,
                null),
            new PolitenessAspectEnding("じゃなかった", "ではありませんでした", "unnatural", 0.82,
                null),
            new PolitenessAspectEnding("ではない", "ではありません", "unnatural", 0.82, null),
            new PolitenessAspectEnding("じゃない", "ではありません", "unnatural", 0.82, null),
            new PolitenessAspectEnding("なかった", "ませんでした", "unnatural", 0.78, null),
            new PolitenessAspectEnding("ない", "ません", "unnatural", 0.75, null),
            new PolitenessAspectEnding("だった", "でした", "style", 0.78, null),
            new PolitenessAspectEnding("だ", "です", "style", 0.70, null),
        });

    private readonly PolitenessAspectEnding[] _endings;

    public MixedPolitenessRule()
    {
        var pack = RulePackLoader.Load("politeness-aspect-map", FallbackPack);
        // Longest plain ending first, so for …ていなかった the six-character ending wins over なかった and
        // ない. Ties keep pack order because OrderByDescending is a stable sort.
        _endings = pack.Endings.OrderByDescending(e => e.Plain.Length).ToArray();
    }

    public IReadOnlyList<CorrectionIssue> Analyze(string text, IReadOnlyList<Morpheme> morphemes, string sentenceId)
    {
        if (morphemes.Count == 0)
        {
            return Array.Empty<CorrectionIssue>();
        }

        // Without any polite marker the sentence is consistently plain, so there is nothing to
        // mix.
        if (!HasPoliteMarker(morphemes, text))
        {
            return Array.Empty<CorrectionIssue>();
        }

        // Example: 本を読みました、でも行かない。 has ました, trims to …行かない, ends in no polite suffix, and
        // AspectIssue then matches ない and suggests ません.
        var trimmed = TrimTrailingSymbols(text);
        // Text made only of punctuation or whitespace trims to empty.
        if (trimmed.Length == 0)
        {
            return Array.Empty<CorrectionIssue>();
        }

        // Head-final polite endings are fine (です / 〜ます etc.).
        if (EndsWithPoliteForm(trimmed))
        {
            return Array.Empty<CorrectionIssue>();
        }

        // An aspect match takes priority; the dictionary-form check runs only when no plain ending
        // matched the tail.
        var aspectIssue = AspectIssue(trimmed, text, sentenceId);
        if (aspectIssue is not null)
        {
            return new[] { aspectIssue };
        }

        var verbIssue = DictionaryFormIssue(morphemes, sentenceId);
        return verbIssue is not null ? new[] { verbIssue } : Array.Empty<CorrectionIssue>();
    }

    private static bool HasPoliteMarker(IReadOnlyList<Morpheme> morphemes, string text)
    {
        foreach (var morpheme in morphemes)
        {
            if (PoliteMarkerSurfaces.Contains(morpheme.Surface))
            {
                return true;
            }
        }

        foreach (var marker in PoliteMarkerSubstrings)
        {
            if (text.Contains(marker, StringComparison.Ordinal))
            {
                return true;
            }
        }

        return false;
    }

    private static bool EndsWithPoliteForm(string tail)
    {
        foreach (var suffix in PoliteTrailingSuffixes)
        {
            if (tail.EndsWith(suffix, StringComparison.Ordinal))
            {
                return true;
            }
        }

        return false;
    }

    // "〜ている" / "〜なかった" / "ではない" head-final after a polite verb.
    private CorrectionIssue? AspectIssue(string trimmedTail, string text, string sentenceId)
    {
        foreach (var ending in _endings)
        {
            if (!trimmedTail.EndsWith(ending.Plain, StringComparison.Ordinal))
            {
                continue;
            }

            // The trimmed string is a prefix of text, so these offsets also index the original
            // sentence; for 行かない the span is the last two characters.
            var start = trimmedTail.Length - ending.Plain.Length;
            if (start < 0)
            {
                continue;
            }

            var end = trimmedTail.Length;
            // Severity comes from the pack's text through SeverityHelper.Parse, and the category
            // is always Style.
            return new CorrectionIssue(
                Guid.NewGuid().ToString(),
                sentenceId,
                new TextRange(start, end),
                SeverityHelper.Parse(ending.Severity),
                IssueCategory.Style,
                ending.Plain,
                ending.Polite,
                ending.ExplanationEn ?? $"This sentence mixes polite and plain verb forms. Use \"{ending.Polite}\" to keep the register consistent.",
                ending.Confidence,
                IssueSource.Rule);
        }

        return null;
    }

    private static CorrectionIssue? DictionaryFormIssue(IReadOnlyList<Morpheme> morphemes, string sentenceId)
    {
        // Walking from the end returns the last qualifying verb. Because IsAtClauseEnd demands
        // only symbols after it, only the final non-symbol morpheme can pass.
        for (var i = morphemes.Count - 1; i >= 0; i--)
        {
            var token = morphemes[i];
            if (token.PartOfSpeech != JapanesePartOfSpeech.Verb)
            {
                continue;
            }

            // A surface equal to its lemma is taken as the uninflected dictionary form; inflected
            // surfaces are skipped.
            if (!string.Equals(token.Surface, token.Lemma, StringComparison.Ordinal))
            {
                continue;
            }

            if (!IsAtClauseEnd(i, morphemes))
            {
                continue;
            }

            if (!DictionaryFormSuggestions.TryGetValue(token.Lemma, out var suggestion))
            {
                continue;
            }

            // Example: …明日は本を読む。 matches no plain ending, 読む is followed only by 。, and the table
            // gives 読みます. The issue spans the verb's own range at confidence 0.78.
            return new CorrectionIssue(
                Guid.NewGuid().ToString(),
                sentenceId,
                token.Range,
                IssueSeverity.Style,
                IssueCategory.Style,
                token.Surface,
                suggestion,
                $"This sentence mixes polite and plain verb forms. Use \"{suggestion}\" to keep the register consistent.",
                0.78,
                IssueSource.Rule);
        }

        return null;
    }

    private static bool IsAtClauseEnd(int index, IReadOnlyList<Morpheme> morphemes)
    {
        // The rest of the clause should be punctuation only — indicating the
        // verb is the predicate head.
        for (var j = index + 1; j < morphemes.Count; j++)
        {
            // This relies on morpheme tags, so it is independent of the character set that
            // TrimTrailingSymbols strips.
            if (morphemes[j].PartOfSpeech != JapanesePartOfSpeech.Symbol)
            {
                return false;
            }
        }
        return true;
    }

    private static string TrimTrailingSymbols(string text)
    {
        // Covers the ideographic and ASCII comma and whitespace as well as full-width and ASCII
        // sentence enders.
        var symbols = new HashSet<char> { '。', '．', '.', '！', '!', '？', '?', '、', ',', ' ', '\n', '\t' };
        var chars = text.ToCharArray();
        var end = chars.Length;
        // Only the tail is stripped: する！？ followed by a newline becomes する, while punctuation
        // inside the sentence stays.
        while (end > 0 && symbols.Contains(chars[end - 1]))
        {
            end--;
        }

        return new string(chars, 0, end);
    }
}
