/*
 * Finds known misconjugated Japanese verb spellings by literal substring search and reports each
 * occurrence as a conjugation issue with a suggested replacement. The constructor loads the
 * replacement list from the "conjugation-replacements" rule pack, passing a built-in pack as the
 * fallback argument, and sorts it longest original first. Analyze then scans the whole text once
 * per entry. Each scan reports every non-overlapping occurrence, with its character range, the
 * suggestion, and an explanation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lannevo.SharedBridge;

namespace Lannevo.LocalCorrection.Rules
{
    public sealed class VerbConjugationRule : ICorrectionRule
    {
        /// <summary>
        /// Sorted once in the constructor; Analyze only reads it, so one instance can serve many
        /// calls.
        /// </summary>
        private readonly ConjugationReplacement[] _replacements;

        /// <summary>
        /// Entries given without an explanation, such as the ました ones, get the generic message
        /// built in Analyze.
        /// </summary>
        private static readonly VerbConjugationRulePack FallbackPack = new(new[]
        {
            new ConjugationReplacement("食べりました", "食べました"),
            new ConjugationReplacement("見りました", "見ました"),
            new ConjugationReplacement("起きりました", "起きました"),
            new ConjugationReplacement("寝りました", "寝ました"),
            new ConjugationReplacement("出りました", "出ました"),
            new ConjugationReplacement("着りました", "着ました"),
            new ConjugationReplacement("できりました", "できました"),
            new ConjugationReplacement("行きて", "行って", "\"行きて\" uses the regular て-form pattern, but \"行く\" takes the irregular form \"行って\"."),
            new ConjugationReplacement("来らない", "来ない", "\"来る\" has the irregular negative form \"来ない\"."),
            new ConjugationReplacement("死いて", "死んで", "\"死ぬ\" uses the んで て-form. Use \"死んで\"."),
            new ConjugationReplacement("買て", "買って", "\"買う\" requires a small っ in the て-form. Use \"買って\"."),
            new ConjugationReplacement("しれる", "できる", "The potential form of \"する\" is \"できる\", not \"しれる\"."),
            new ConjugationReplacement("集めって", "集めて", "\"集めて\" is the correct て-form."),
            new ConjugationReplacement("行かさせる", "行かせる", "This is a sa-insertion causative form. Use \"行かせる\"."),
            new ConjugationReplacement("食べれます", "食べられます", "In formal writing, include \"ら\" in the potential form: \"食べられます\"."),
            new ConjugationReplacement("見れます", "見られます", "In formal writing, include \"ら\" in the potential form: \"見られます\"."),
        });

        public VerbConjugationRule()
        {
            var pack = RulePackLoader.Load<VerbConjugationRulePack>(
                "conjugation-replacements",
                FallbackPack);

            // Each entry is searched independently, so this ordering changes the order of reported
            // issues but not which matches are found.
            _replacements = pack.Replacements
                .OrderByDescending(r => r.Original.Length)
                .ToArray();
        }

        public IReadOnlyList<CorrectionIssue> Analyze(
            string text,
            IReadOnlyList<Morpheme> morphemes,
            string sentenceId)
        {
            var issues = new List<CorrectionIssue>();

            // Matches from different entries are not merged, so if two originals overlap in the
            // text, both issues are reported.
            foreach (var replacement in _replacements)
            {
                var searchStart = 0;

                while (searchStart < text.Length)
                {
                    // Ordinal means an exact UTF-16 code-unit match, with no culture-based
                    // equivalence between characters.
                    var index = text.IndexOf(replacement.Original, searchStart, StringComparison.Ordinal);

                    if (index == -1)
                    {
                        break;
                    }

                    // For example, "見れます" found at index 2 gives a range from 2 to 6.
                    var end = index + replacement.Original.Length;

                    // Each issue gets a fresh GUID, so ids differ between calls on the same text.
                    // Without an explanation, "食べりました" yields "\"食べりました\" uses an incorrect
                    // conjugation. Use \"食べました\"."
                    issues.Add(new CorrectionIssue(
                        Id: Guid.NewGuid().ToString(),
                        SentenceId: sentenceId,
                        Range: new TextRange(index, end),
                        Severity: IssueSeverity.Style,
                        Category: IssueCategory.Conjugation,
                        Original: replacement.Original,
                        Suggestion: replacement.Suggestion,
                        ExplanationEn: replacement.ExplanationEn ?? $"\"{replacement.Original}\" uses an incorrect conjugation. Use \"{replacement.Suggestion}\".",
                        Confidence: 0.95,
                        Source: IssueSource.Rule));

                    // Resuming at the match end skips overlapping repeats. In "見れます見れます" the
                    // matches are at 0 and 4, and the loop stops because 8 equals the length.
                    searchStart = end;
                }
            }

            return issues;
        }
    }
}
