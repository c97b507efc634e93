/*
 * Holds one declared transit office with its reference number and an estimated arrival, which
 * stays null when not given.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Reports.CtcTad
{
    [Serializable]
    public class CtcDeclarationDeclaredTransitOfficeReportData
    {
        public int? SequenceNumber { get; set; }
        public string ReferenceNumber { get; set; }
        public DateTime? EstimatedArrival { get; set; }
    }
}
