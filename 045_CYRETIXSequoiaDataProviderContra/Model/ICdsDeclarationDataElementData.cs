namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    ///     The cds declaration data element data interface.
    /// </summary>
    public interface ICdsDeclarationDataElementData
    {
        /// <summary>
        ///     Gets or sets the declaration data element id.
        /// </summary>
        Guid DeclarationDataElementId { get; set; }

        /// <summary>
        ///     Gets or sets the data element name.
        /// </summary>
        string DataElementName { get; set; }

        /// <summary>
        ///     Gets or sets the data element number.
        /// </summary>
        string DataElementNumber { get; set; }

        /// <summary>
        ///     Gets or sets the sad box number.
        /// </summary>
        string SadBoxNumber { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether is import.
        /// </summary>
        bool IsImport { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether is export.
        /// </summary>
        bool IsExport { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether is header.
        /// </summary>
        bool IsHeader { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether is item.
        /// </summary>
        bool IsItem { get; set; }
    }
}
