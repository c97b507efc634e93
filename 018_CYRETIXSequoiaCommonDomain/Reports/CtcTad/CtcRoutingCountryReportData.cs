/*
 * Holds one routing country, with an optional sequence number, in the declaration's
 * RoutingCountries list.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Reports.CtcTad
{
    [Serializable]
    public class CtcRoutingCountryReportData
    {
        public int? SequenceNumber { get; set; }
        public string Country { get; set; }
    }
}
