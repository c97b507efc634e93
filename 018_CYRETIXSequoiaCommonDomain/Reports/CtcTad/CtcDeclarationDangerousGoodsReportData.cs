/*
 * Holds one dangerous-goods entry of a goods item: its sequence number and UNNumber.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Reports.CtcTad
{
    [Serializable]
    public class CtcDeclarationDangerousGoodsReportData
    {
        public int? SequenceNumber { get; set; }
        public string UNNumber { get; set; }
    }
}
