namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    /// NctsDefaultPrincipleData DataProvider contract class
    /// </summary>    
    public interface INctsDefaultPrincipleData
    {
        /// <summary>
        /// Gets or sets the id of the party
        /// </summary>
        Guid AccountId { get; set; }

        /// <summary>
        /// Gets or sets the trader identity
        /// </summary>
        string NctsDeclarationTraderIdentity { get; set; }
    }
}
