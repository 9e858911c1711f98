/*
 * Immutable records carry text ranges, correction issues, detected sentence candidates and
 * rewrite-credit counts, with value equality from the record types.
 */
using System;

namespace Lannevo.SharedBridge;

public record TextRange(int Start, int End);

public record CorrectionIssue(
    string Id,
    string SentenceId,
    TextRange Range,
    IssueSeverity Severity,
    IssueCategory Category,
    string Original,
    string Suggestion,
    string ExplanationEn,
    double Confidence,
    IssueSource Source);

public record CompletedSentenceCandidate(
    string Id,
    string Text,
    TextRange Range,
    double JapaneseRatio,
    Boundary Boundary,
    DateTime DetectedAt);

public record CreditBucket(int Credits);

/// <summary>
/// Monthly fields default to 0, so callers that track only daily credits can omit them.
/// </summary>
public record RewriteCreditsDisplay(
    RewriteCreditsDisplayKind Kind,
    int DailyRemaining,
    int DailyQuota,
    int MonthlyRemaining = 0,
    int MonthlyQuota = 0);
