/*
 * Report generation outcome: a Guid report id, a ReportStatusCode enum with description text, and
 * a queue position, on top of the shared status fields.
 */
using CYRETIX.Sequoia.Common.Domain.Enum;
using System;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.SequoiaContracts
{
    public class GenerateCtGuaranteeReportResult : HeliosResponse.HeliosResponseBase
    {
        public Guid ReportId { get; set; }

        public ReportStatusCode ReportStatusCode { get; set; }

        public string ReportStatusDescription { get; set; }

        public int QueuePosition { get; set; }
    }
}
