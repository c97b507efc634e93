namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An CDS authorisation holder type lookup
    /// </summary>
    public interface ICdsAuthorisationHolderTypeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the code of an CDS authorisation holder type lookup
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the description of an CDS authorisation holder type lookup
        /// </summary>
        string Description { get; set; }
    }
}
