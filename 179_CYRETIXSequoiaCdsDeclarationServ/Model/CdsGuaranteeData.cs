/*
 * Holds one guarantee: its type, references, access code, office and an optional amount in a given
 * currency.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    internal class CdsGuaranteeData : ICdsGuaranteeData
    {
        public string Type { get; set; }
        public string Reference { get; set; }
        public string OtherReference { get; set; }
        public string AccessCode { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// The only numeric value, and nullable, so a missing amount stays distinct from zero.
        /// </summary>
        public decimal? Amount { get; set; }
        public string Office { get; set; }
        /// <summary>
        /// Non-nullable, so it defaults to 0 when not set.
        /// </summary>
        public int Order { get; set; }
    }
}
