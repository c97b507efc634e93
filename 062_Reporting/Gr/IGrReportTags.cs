/*
 * Declares the settable values for the Gr report: title, time and date; agent code, name and
 * reference; arrival port and shed; the formatted airwaybill reference, request type and customs
 * status; and exactly three customs instruction lines, so a fourth needs a new member.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.Gr
{
    public interface IGrReportTags
    {
        #region General        
        string ReportTitle { get; set; }
        string ReportTime { get; set; }
        string ReportDate { get; set; }
        
        #endregion

        string AgentCode { get; set; }
        string ArrivalPort { get; set; }
        string ArrivalShed { get; set; }
        string FullFormattedAirwaybillReference { get; set; }
        string RequestType { get; set; }
        string CustomsStatus { get; set; }
        string CustomsInstructionLine1 { get; set; }
        string CustomsInstructionLine2 { get; set; }
        string CustomsInstructionLine3 { get; set; }
        string AgentName { get; set; }
        string AgentReference { get; set; }
    }
}
