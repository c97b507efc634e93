namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    /// NctsStatusData DataProvider contract class
    /// </summary>    
    public interface INctsStatusData
    {
        /// <summary>
        /// Gets or sets the NctsStatusId
        /// </summary>
        Guid NctsStatusId { get; set; }

        /// <summary>
        /// Gets or sets the Code
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the Description
        /// </summary>
        string Description { get; set; }
    }
}
