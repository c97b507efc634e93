/*
 * Holds one reference under a guarantee, with its access code and an optional amount in the given
 * Currency.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Reports.CtcTad
{
    [Serializable]
    public class CtcGuaranteeReferenceReportData
    {
        public int? SequenceNumber { get; set; }
        public string ReferenceNumber { get; set; }
        public string AccessCode { get; set; }
        public decimal? AmountToBeCovered { get; set; }
        public string Currency { get; set; }
    }
}
