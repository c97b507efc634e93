/*
 * Holds the name, address and identity of one party. The same type serves the exporter, consignee,
 * principal, representative, carrier and each item's consignor and consignee.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Reports.CtcTad
{
    [Serializable]
    public class CtcDeclarationPartyReportData
    {
        public string TradersIdentityNumber { get; set; }
        public string Name { get; set; }
        public string Street { get; set; }
        public string PostCode { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string ShortCode { get; set; }
        /// <summary>
        /// Stays null unless a caller assigns it, because nothing in this type creates it.
        /// </summary>
        public CtcDeclarationContactPersonReportData ContactDetails { get; set; }
    }
}
