namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    /// NctsDeclarationHeaderData DataProvider contract class
    /// </summary>    
    public interface INctsDeclarationHeaderData
    {
        /// <summary>
        /// Gets or sets the NctsDeclarationHeaderId
        /// </summary>
        Guid NctsDeclarationHeaderId { get; set; }

        /// <summary>
        /// Gets or sets the SecurityIndicator
        /// </summary>
        bool? SecurityIndicator { get; set; }
    }
}
