using System;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds
{
    /// <summary>
    /// Reference entry of several strings, an int Order, and an optional write-off quantity and
    /// validity date.
    /// </summary>
    public class CdsDocumentCertificateAuthorisationReferenceHeliosDto
    {
        public string Category { get; set; }
        public string ExemptionCode { get; set; }
        public string Type { get; set; }
        public string Identifier { get; set; }
        public int Order { get; set; }
        /// <summary>
        /// Nullable; its unit is the separate WriteOffUnits string, which nothing here keeps in
        /// step.
        /// </summary>
        public decimal? WriteOffQuantity { get; set; }
        public string WriteOffUnits { get; set; }
        public string Reason { get; set; }
        public string IssuingAuthority { get; set; }
        public DateTime? ValidityDate { get; set; }
    }
}
