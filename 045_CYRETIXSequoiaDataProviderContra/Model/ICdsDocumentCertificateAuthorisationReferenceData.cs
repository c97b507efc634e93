namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    ///     The cds document certificate authorisation reference data interface.
    /// </summary>
    public interface ICdsDocumentCertificateAuthorisationReferenceData
    {
        /// <summary>
        ///     Gets or sets the type.
        /// </summary>
        string Type { get; set; }

        /// <summary>
        ///     Gets or sets the identifier.
        /// </summary>
        string Identifier { get; set; }

        /// <summary>
        ///     Gets or sets the order.
        /// </summary>
        int Order { get; set; }

        /// <summary>
        ///     Gets or sets the status.
        /// </summary>
        string Status { get; set; }

        /// <summary>
        ///     Gets or sets the reason.
        /// </summary>
        string Reason { get; set; }

        /// <summary>
        ///     Gets or sets the quantity.
        /// </summary>
        decimal? Quantity { get; set; }

        /// <summary>
        ///     Gets or sets the unit.
        /// </summary>
        string Unit { get; set; }

        /// <summary>
        ///     Gets or sets the validity date.
        /// </summary>
        DateTime? ValidityDate { get; set; }

        /// <summary>
        ///     Gets or sets the issuing authority.
        /// </summary>
        string IssuingAuthority { get; set; }
    }
}
