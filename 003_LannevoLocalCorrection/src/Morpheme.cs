using Lannevo.SharedBridge;

namespace Lannevo.LocalCorrection;

/// <summary>
/// One token of a sentence: its text, dictionary form, part of speech and range in the sentence.
/// </summary>
public record Morpheme(
    string Surface,
    string Lemma,
    JapanesePartOfSpeech PartOfSpeech,
    TextRange Range);
