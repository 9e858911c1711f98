/*
 * Labels for a finding: severity, language category, and whether rules, a model, or both produced
 * it.
 */
namespace Lannevo.SharedBridge;

public enum IssueSeverity
{
    Critical,
    Unnatural,
    Style,
}

public enum IssueCategory
{
    Grammar,
    Particle,
    Vocabulary,
    Conjugation,
    Style,
}

public enum IssueSource
{
    Rule,
    Model,
    Hybrid,
}
