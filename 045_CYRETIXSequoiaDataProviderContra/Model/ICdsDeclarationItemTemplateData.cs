namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    ///     The cds declaration item template data interface.
    /// </summary>
    public interface ICdsDeclarationItemTemplateData : ICdsDeclarationItemData
    {
        /// <summary>
        ///     Gets or sets the declaration item template id.
        /// </summary>
        Guid CdsDeclarationItemTemplateId { get; set; }

        /// <summary>
        ///     Gets or sets the declaration template id.
        /// </summary>
        Guid CdsDeclarationTemplateId { get; set; }
    }
}
