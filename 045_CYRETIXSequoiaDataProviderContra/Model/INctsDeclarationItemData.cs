namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// NctsDeclarationItemData DataProvider contract class
    /// </summary>    
    public interface INctsDeclarationItemData
    {
        /// <summary>
        /// Gets or sets the NctsDeclarationItemId
        /// </summary>
        Guid NctsDeclarationItemId { get; set; }

        /// <summary>
        /// Gets or sets the ItemNumber
        /// </summary>
        int ItemNumber { get; set; }

        /// <summary>
        /// Gets or sets the SpecialMentions
        /// </summary>
        IList<INctsSpecialMentionData> SpecialMentions { get; set; }
    }
}
