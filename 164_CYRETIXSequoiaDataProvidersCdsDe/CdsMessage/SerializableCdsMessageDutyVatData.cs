/*
 * Holds one duty or VAT line as plain values: the tax base, deduction, rate, and assessed and paid
 * amounts as decimals, plus preference and type code strings.
 */
using System.Runtime.Serialization.Json;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsMessage
{
    internal class SerializableCdsMessageDutyVatData
    {
        public decimal AdValoremTaxBaseAmount { get; set; }

        public decimal DeductAmount { get; set; }

        public string Preference { get; set; }

        public decimal TaxRate { get; set; }

        public string TypeCode { get; set; }

        public decimal PaymentTaxAssessedAmount { get; set; }

        public decimal PaymentAmount { get; set; }
    }
}
