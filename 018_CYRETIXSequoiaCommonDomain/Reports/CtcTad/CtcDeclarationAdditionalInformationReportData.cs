/*
 * Holds one additional-information line, as a code or free text, used both on the declaration and
 * on each of its goods items.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Reports.CtcTad
{
    [Serializable]
    public class CtcDeclarationAdditionalInformationReportData
    {
        public int? SequenceNumber { get; set; }
        public string Code { get; set; }
        public string Text { get; set; }
    }
}
