namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    using System;

    /// <summary>
    /// GetCtGuaranteeReportPageHeliosRequest
    /// </summary>
    public class GetCtGuaranteeReportPageHeliosRequest
    {
        /// <summary>
        /// Gets or sets the report id
        /// </summary>
        public Guid ReportId { get; set; }

        /// <summary>
        /// Gets or sets the page token
        /// </summary>
        public Guid? PageToken { get; set; }
    }
}
