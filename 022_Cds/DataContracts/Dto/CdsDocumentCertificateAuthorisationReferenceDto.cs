using System;

namespace CYRETIX.Sequoia.Mpe.Cds.DataContracts.Dto
{
    /// <summary>
    /// CDS Document certificate authorisation reference
    /// </summary>
    public class CdsDocumentCertificateAuthorisationReferenceDto
    {
        /// <summary>
        /// Gets or sets the category.
        /// </summary>
        /// <value>
        /// The category.
        /// </value>
        public string Category { get; set; }

        /// <summary>
        /// Gets or sets the exemption code.
        /// </summary>
        /// <value>
        /// The exemption code.
        /// </value>
        public string ExemptionCode { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public string Identifier { get; set; }

        /// <summary>
        /// Gets or sets the order.
        /// </summary>
        /// <value>
        /// The order.
        /// </value>
        public int Order { get; set; }

        /// <summary>
        /// Gets or sets the write off quantity.
        /// </summary>
        /// <value>
        /// The write off quantity.
        /// </value>
        public decimal? WriteOffQuantity { get; set; }

        /// <summary>
        /// Gets or sets the write off units.
        /// </summary>
        /// <value>
        /// The write off units.
        /// </value>
        public string WriteOffUnits { get; set; }

        /// <summary>
        /// Gets or sets the reason.
        /// </summary>
        /// <value>
        /// The reason.
        /// </value>
        public string Reason { get; set; }

        /// <summary>
        /// Gets or sets the issuing authority.
        /// </summary>
        /// <value>
        /// The issuing authority.
        /// </value>
        public string IssuingAuthority { get; set; }

        /// <summary>
        /// Gets or sets the validity date.
        /// </summary>
        /// <value>
        /// The validity date.
        /// </value>
        public DateTime? ValidityDate { get; set; }
    }
}
