/*
 * Holds one means of transport at the border with its customs office reference. The nullable
 * SequenceNumber and IdentificationType keep an unset value apart from zero.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Reports.CtcTad
{
    [Serializable]
    public class CtcDeclarationBorderTransportMeansReportData
    {
        public int? SequenceNumber { get; set; }
        public string CustomsOfficeReferenceNumber { get; set; }
        public int? IdentificationType { get; set; }
        public string IdentificationNumber { get; set; }
        public string Nationality { get; set; }
        public string ConveyanceReferenceNumber { get; set; }
    }
}
