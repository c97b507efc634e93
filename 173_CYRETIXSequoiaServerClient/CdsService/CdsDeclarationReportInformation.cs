/*
 * Gathers what a declaration report needs: the declaration, rates, organisation and site names,
 * item-level taxes, tax type lookups, bank details and a payment reference.
 */
namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    public class CdsDeclarationReportInformation
    {
        public ICdsDeclaration CdsDeclaration { get; set; }
        /// <summary>
        /// Maps a string key to a decimal rate; lookups by a missing key throw, so callers need
        /// TryGetValue or ContainsKey.
        /// </summary>
        public Dictionary<string, decimal> ExchangeRates { get; set; }
        public string OrganisationName { get; set; }
        public string SiteName { get; set; }
        public IList<ICdsItemLevelTax> CdsNotificationTaxDetails { get; set; }
        /// <summary>
        /// Also keyed by string, mapping to tax type lookup objects.
        /// </summary>
        public Dictionary<string, ICdsTaxTypeLookup> TaxTypes { get; set; }
        public ICdsBankDetails BankDetails { get; set; }
        public string PaymentReference { get; set; }
    }
}
