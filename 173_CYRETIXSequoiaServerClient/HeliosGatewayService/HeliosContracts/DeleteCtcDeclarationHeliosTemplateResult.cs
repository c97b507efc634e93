/*
 * Only a ResponseStatus object and an integer StatusCode make up this result; StatusCode reads 0
 * if unset.
 */
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class DeleteCtcDeclarationHeliosTemplateResult
    {
        public ResponseStatus ResponseStatus { get; set; }
        public int StatusCode { get; set; }
    }
}
