/*
 * Holds one supporting document reference. DocumentLineItemNumber and ComplementOfInformation add
 * line and free-text detail, and the type is listed on both the declaration and its items.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Reports.CtcTad
{
    [Serializable]
    public class CtcDeclarationSupportingDocumentReportData
    {
        public int? SequenceNumber { get; set; }
        public string Type { get; set; }
        public string ReferenceNumber { get; set; }
        public int? DocumentLineItemNumber { get; set; }
        public string ComplementOfInformation { get; set; }
    }
}
