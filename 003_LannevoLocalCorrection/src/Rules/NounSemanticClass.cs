/*
 * Defines semantic classes for nouns: destination, path, or unknown.
 */
namespace Lannevo.LocalCorrection.Rules
{
    internal enum NounSemanticClass
    {
        Destination,
        Path,
        Unknown,
    }
}
