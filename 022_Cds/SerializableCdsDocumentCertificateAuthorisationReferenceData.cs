/*
 * One document, certificate or authorisation reference: type, identifier, status and reason
 * strings, an optional quantity with its unit, an optional amount, and an integer Order.
 */
namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class SerializableCdsDocumentCertificateAuthorisationReferenceData
    {
        public string Type { get; set; }

        public string Identifier { get; set; }

        public int Order { get; set; }

        public string Status { get; set; }

        public string Reason { get; set; }

        public decimal? Quantity { get; set; }

        public string Unit { get; set; }

        public decimal? Amount { get; set; }
    }
}
