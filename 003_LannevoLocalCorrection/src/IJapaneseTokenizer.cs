/*
 * Declares part-of-speech categories and a tokenizer contract that splits Japanese text into a
 * read-only list of morphemes.
 */
using System.Collections.Generic;

namespace Lannevo.LocalCorrection
{
    public enum JapanesePartOfSpeech
    {
        Adjective,
        Adverb,
        AuxiliaryVerb,
        Interjection,
        Noun,
        Particle,
        Prefix,
        Symbol,
        Verb,
        Unknown
    }

    public interface IJapaneseTokenizer
    {
        IReadOnlyList<Morpheme> Tokenize(string text);
    }
}
