namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// NctsTransitStatusData DataProvider contract class
    /// </summary>    
    public interface INctsTransitStatusData
    {
        /// <summary>
        /// Gets or sets the TransitStatus
        /// </summary>
        string TransitStatus { get; set; }

        /// <summary>
        /// Gets or sets the LocalReferenceNumber
        /// </summary>
        string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the MovementReferenceNumber
        /// </summary>
        string MovementReferenceNumber { get; set; }
    }
}
