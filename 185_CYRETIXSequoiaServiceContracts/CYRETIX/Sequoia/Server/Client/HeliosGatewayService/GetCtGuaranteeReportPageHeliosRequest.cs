/*
 * Request contract with a required report Guid and a page token Guid that may be null.
 */
using System;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService
{
    public class GetCtGuaranteeReportPageHeliosRequest
    {
        public Guid ReportId
        {
            get;
            set;
        }

        public Guid? PageToken
        {
            get;
            set;
        }
    }
}
