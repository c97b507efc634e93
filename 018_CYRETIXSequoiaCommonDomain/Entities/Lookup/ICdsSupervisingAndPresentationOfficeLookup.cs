namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// CDS Supervising And Presentation Office lookup
    /// </summary>
    public interface ICdsSupervisingAndPresentationOfficeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the code
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the name
        /// </summary>
        string Name { get; set; }
    }
}
