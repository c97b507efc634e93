/*
 * Holds one authorisation entry for the declaration report's Authorisations list, made up of a
 * type and a reference number.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Reports.CtcTad
{
    [Serializable]
    public class CtcAuthorisationReportData
    {
        public int? SequenceNumber { get; set; }

        public string AuthorisationType { get; set; }

        public string ReferenceNumber { get; set; }
    }
}
