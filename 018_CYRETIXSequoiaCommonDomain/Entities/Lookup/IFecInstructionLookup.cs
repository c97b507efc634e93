namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// Interface for FecInstructionLookup
    /// </summary>
    public interface IFecInstructionLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the FecInstructionLookup name
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the FecInstructionLookup code
        /// </summary>
        string Code { get; set; }
    }
}
