/*
 * Guarantee entry with type, references, access code, office and an optional amount in a named
 * currency, plus an integer Order.
 */
namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class SerializableCdsGuaranteeData
    {
        public string Type { get; set; }

        public string Reference { get; set; }

        public string OtherReference { get; set; }

        public string AccessCode { get; set; }

        public string Currency { get; set; }

        public decimal? Amount { get; set; }

        public string Office { get; set; }

        public int Order { get; set; }
    }
}
