namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// CDS Representation lookup
    /// </summary>
    public interface ICdsRepresentationLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the code
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the description
        /// </summary>
        string Description { get; set; }
    }
}
