/*
 * Holds one guarantee with its type, an other-reference text and its own list of references, which
 * stays null until assigned.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Reports.CtcTad
{
    [Serializable]
    public class CtcGuaranteeReportData
    {
        public int? SequenceNumber { get; set; }
        public string GuaranteeType { get; set; }
        public string OtherGuaranteeReference { get; set; }
        public List<CtcGuaranteeReferenceReportData> GuaranteeReferences { get; set; }
    }
}
