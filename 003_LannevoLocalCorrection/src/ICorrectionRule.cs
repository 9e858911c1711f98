/*
 * Defines the contract a correction rule follows: it takes the text, its morphemes and a sentence
 * id, and returns the issues it finds.
 */
using System.Collections.Generic;
using Lannevo.SharedBridge;

namespace Lannevo.LocalCorrection
{
    public interface ICorrectionRule
    {
        IReadOnlyList<CorrectionIssue> Analyze(
            string text,
            IReadOnlyList<Morpheme> morphemes,
            string sentenceId);
    }
}
