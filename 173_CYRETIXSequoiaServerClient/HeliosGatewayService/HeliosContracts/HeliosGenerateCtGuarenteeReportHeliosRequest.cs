/*
 * Request shape holding a Helios query and a flag that asks for the report to be generated again.
 */
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosQuery;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class GenerateCtGuarenteeReportHeliosRequest
    {
         public HeliosQuery.HeliosQuery Query { get; set; }

        public bool ForceRegenerate { get; set; }
    }
}
