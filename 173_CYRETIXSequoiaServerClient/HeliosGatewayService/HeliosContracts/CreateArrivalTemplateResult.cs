/*
 * Holds only an error list. The constructor creates it empty, so callers can append messages
 * directly.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class CreateArrivalTemplateResult
    {
        public IList<string> Errors { get; set; }
        public CreateArrivalTemplateResult()
        {
            Errors = new List<string>();
        }
    }
}
