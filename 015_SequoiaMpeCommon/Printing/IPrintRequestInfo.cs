/*
 * Declares the fields a print request carries, such as report name, report data source, target
 * print client and requester details, together with the single operation that passes such a
 * request to a report engine.
 */
namespace CYRETIX.Sequoia.Mpe.Common.Printing
{
    public interface IPrintRequestInfo
    {
        string Author { get; set; }
        string BadgeCode { get; set; }
        /// <summary>
        /// Typed as object, so the compiler does not check the shape of the report data.
        /// </summary>
        object DataSourceForReport { get; set; }
        string PrintClientName { get; set; }
        string ReportName { get; set; }
        string UserRole { get; set; }
        string ReferenceNumber { get; set; }
    }

    public interface ISendPrintRequestToReportEngine
    {
        void SendReportRequestToPrint(IPrintRequestInfo printRequestInfo);
    }
}
