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
        DoesNotContain
    }
}
