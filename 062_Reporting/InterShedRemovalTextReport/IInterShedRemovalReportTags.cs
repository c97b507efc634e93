/*
 * Declares the settable values for the inter-shed removal report, all strings: title, type, time,
 * date, recipient, consignment and flight info, gross weight, nominated agent, description, and
 * Npx, Aoo, Aod and Sdc.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.InterShedRemovalTextReport
{
    public interface IInterShedRemovalReportTags
    {
        //fields
        string ReportTitle { get; set; }
        string ReportType { get; set; }
        string Time { get; set; }
        string Date { get; set; }
        string Recipient { get; set; }
        string ConsignmentInfo { get; set; }
        string FlightInfo { get; set; }
        string Npx { get; set; }
        string GrossWeight { get; set; }
        string Aoo { get; set; }
        string Aod { get; set; }
        string Sdc { get; set; }
        string NominatedAgent { get; set; }
        string Description { get; set; }
    }
}
