/*
 * Pairs an optional sequence number with an optional declaration goods item number for a report.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Reports.CtcTad
{
    [Serializable]
    public class CtcGoodsReferenceReportData
    {
        public int? SequenceNumber { get; set; }
        public int? DeclarationGoodsItemNumber { get; set; }
    }
}
