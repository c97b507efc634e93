/*
 * Holds one seal identifier of the declaration's Seals list, with an optional sequence number.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Reports.CtcTad
{
    [Serializable]
    public class CtcDeclarationSealReportData
    {
        public int? SequenceNumber { get; set; }
        public string IdentificationNumber { get; set; }
    }
}
