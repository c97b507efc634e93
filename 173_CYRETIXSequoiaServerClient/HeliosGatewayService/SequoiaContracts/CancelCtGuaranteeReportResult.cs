/*
 * Cancel outcome made only of the inherited ResponseStatus and StatusCode.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.SequoiaContracts
{
    using HeliosResponse;

    public class CancelCtGuaranteeReportResult : HeliosResponseBase
    {

    }
}
