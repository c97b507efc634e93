/*
 * Holds one departure means of transport. Unlike the border variant, it carries no customs office
 * or conveyance reference number.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Reports.CtcTad
{
    [Serializable]
    public class CtcDeclarationTransportMeansReportData
    {
        public int? SequenceNumber { get; set; }
        public int? IdentificationType { get; set; }
        public string IdentificationNumber { get; set; }
        public string Nationality { get; set; }
    }
}
