/*
 * A plain bag of print request values, which SendPrintRequestToReportEngine copies one by one into
 * a report reference before queuing it.
 */
namespace CYRETIX.Sequoia.Mpe.Common.Printing
{
    public class PrintRequestInfo : IPrintRequestInfo
    {
        public string Author { get; set; }
        public string BadgeCode { get; set; }
        public object DataSourceForReport { get; set; }
        public string PrintClientName { get; set; }
        public string ReferenceNumber { get; set; }
        public string ReportName { get; set; }
        public string UserRole { get; set; }
    }
}
