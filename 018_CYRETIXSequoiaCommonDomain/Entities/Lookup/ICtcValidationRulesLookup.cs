namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// CTC Validation Rules lookup
    /// </summary>
    public interface ICtcValidationRulesLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the validation rule
        /// </summary>
        string ValidationRules { get; set; }
    }
}
