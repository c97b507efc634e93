/*
 * Holds one exit transit office reference in the declaration's DeclaredExitTransitOffices list,
 * with an optional sequence number.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Reports.CtcTad
{
    [Serializable]
    public class CtcDeclaredExitTransitOfficeReportData
    {
        public int? SequenceNumber { get; set; }
        public string ReferenceNumber { get; set; }
    }
}
