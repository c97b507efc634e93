
namespace CYRETIX.Sequoia.Server.Client.NctsService
{
    /// <summary>
    /// Represents the transit status of an NCTS declaration
    /// </summary>
    public interface INctsTransitStatus
    {
        /// <summary>
        /// Gets or sets the transit status.
        /// </summary>
        string TransitStatus { get; set; }

        /// <summary>
        /// Gets or sets the local reference number.
        /// </summary>
        string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the movement reference number.
        /// </summary>
        string MovementReferenceNumber { get; set; }
    }
}
