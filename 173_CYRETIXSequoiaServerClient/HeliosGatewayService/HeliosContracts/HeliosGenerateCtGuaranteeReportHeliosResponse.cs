/*
 * Extends the Helios base response with the state of a guarantee report request: the report id,
 * its status code and description, and its position in a queue.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class GenerateCtGuaranteeReportHeliosResponse : HeliosResponseBase
    {
        public Guid ReportId { get; set; }

        public ReportStatusCode ReportStatusCode { get; set; }

        public string ReportStatusDescription { get; set; }

        public int QueuePosition { get; set; }
    }
}
