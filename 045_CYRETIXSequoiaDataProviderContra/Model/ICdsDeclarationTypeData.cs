namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    ///     The cds declaration type data interface.  
    /// </summary>
    public interface ICdsDeclarationTypeData
    {
        /// <summary>
        ///     Gets or sets the declaration type id.
        /// </summary>
        Guid DeclarationTypeId { get; set; }

        /// <summary>
        ///     Gets or sets the code.
        /// </summary>
        string Code { get; set; }

        /// <summary>
        ///     Gets or sets the description.
        /// </summary>
        string Description { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether is bold.
        /// </summary>
        bool IsBold { get; set; }
    }
}
