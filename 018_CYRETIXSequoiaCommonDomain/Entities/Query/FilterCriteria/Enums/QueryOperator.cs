namespace CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria.Enums
{
    /// <summary>
    /// Defines a query operator.
    /// </summary>
    public enum QueryOperator
    {
        NotSet,
        And,
        Or,
        NotProvided = NotSet, OrBefore = Or, // the names the CTC client module reads (written for the build)
        None = NotSet // the name the export client module reads (written for the build)
    }
}
