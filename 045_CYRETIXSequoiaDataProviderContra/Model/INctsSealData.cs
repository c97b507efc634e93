namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    /// NctsSealData DataProvider contract class
    /// </summary>    
    public interface INctsSealData
    {
        /// <summary>
        /// Gets or sets the IncidentSealId
        /// </summary>
        Guid IncidentSealId { get; set; }

        /// <summary>
        /// Gets or sets the SealNumber
        /// </summary>
        string SealNumber { get; set; }
    }
}
