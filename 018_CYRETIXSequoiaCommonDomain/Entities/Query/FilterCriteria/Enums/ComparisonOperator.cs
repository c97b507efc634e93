namespace CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums
{
    /// <summary>
    /// Defines the different comparison operators.
    /// </summary>
    public enum ComparisonOperator
    {
        InThisWeek,
        InThisMonth,
        InThisYear,
        InLastWeek,
        InLastMonth,
        InLastYear,
        InLastNumberOfDays,
        Between,
        GreaterThan,
        GreaterThanOrEqual,
        LessThan,
        LessThanOrEqual,
        IsInMonth,
        IsBlank,
        IsNotBlank,
        Equal,
        NotEqual,
        StartsWith,
        EndsWith,
        Contains,
        DoesNotContain,
        EqualTo = Equal, // the name the UK customs module's declaration find page passes (written for the build)
        Equals = Equal // the name the export module's unassigned job search passes (written for the build)
    }
}
