/*
 * Holds one packaging entry of a goods item: its type, an optional package count and the shipping
 * marks text.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Reports.CtcTad
{
    [Serializable]
    public class CtcPackagingReportData
    {
        public int? SequenceNumber { get; set; }
        public string Type { get; set; }
        public int? NumberOfPackages { get; set; }
        public string ShippingMarks { get; set; }
    }
}
