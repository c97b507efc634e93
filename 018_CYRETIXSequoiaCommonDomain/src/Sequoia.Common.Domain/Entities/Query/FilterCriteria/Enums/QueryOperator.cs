namespace CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums
{
    /// <summary>
    /// Defines a query operator.
    /// </summary>
    public enum QueryOperator
    {
        NotSet,
        And,
        Or
    }
}
