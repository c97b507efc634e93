namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// NctsDeclarationData DataProvider contract class
    /// </summary>    
    public interface INctsDeclarationData
    {
        /// <summary>
        /// Gets or sets the NctsDeclarationId
        /// </summary>
        Guid NctsDeclarationId { get; set; }

        /// <summary>
        /// Gets or sets the NctsDeclarationStatusId
        /// </summary>
        Guid NctsDeclarationStatusId { get; set; }

        /// <summary>
        /// Gets or sets the Header
        /// </summary>
        INctsDeclarationHeaderData Header { get; set; }

        /// <summary>
        /// Gets or sets the RowVersion
        /// </summary>
        int RowVersion { get; set; }

        /// <summary>
        /// Gets or sets the Items
        /// </summary>
        IList<INctsDeclarationItemData> Items { get; set; }

        /// <summary>
        /// Gets or sets the CreatedOn date
        /// </summary>
        DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the CreatedBy user id
        /// </summary>
        Guid CreatedBy { get; set; }
    }
}
