/*
 * Holds a pair of type and reference strings, one item of JobReportData.ExternalReferences.
 */
namespace CYRETIX.Sequoia.Common.Domain.Reports
{
    public class JobReportExternalReferenceData
    {
        public string Type { get; set; }

        public string Reference { get; set; }
    }
}
