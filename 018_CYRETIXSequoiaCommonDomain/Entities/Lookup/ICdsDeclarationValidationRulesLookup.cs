namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// CDS Declaration Validation Rules lookup
    /// </summary>
    public interface ICdsDeclarationValidationRulesLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the validation rule
        /// </summary>
        string ValidationRules { get; set; }
    }
}
