namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    ///     The cds declaration template information data interface.
    /// </summary>
    public interface ICdsDeclarationTemplateInformationData
    {
        /// <summary>
        ///     Gets or sets the cds declaration template id.
        /// </summary>
        Guid CdsDeclarationTemplateId { get; set; }

        /// <summary>
        ///     Gets or sets the name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        ///     Gets or sets the cds internal declaration type id.
        /// </summary>
        Guid CdsInternalDeclarationTypeId { get; set; }

        /// <summary>
        ///     Gets or sets the account id.
        /// </summary>
        Guid? AccountId { get; set; }

        /// <summary>
        ///     Gets or sets the created by.
        /// </summary>
        string CreatedBy { get; set; }

        /// <summary>
        ///     Gets or sets the template description.
        /// </summary>
        string TemplateDescription { get; set; }
    }
}
