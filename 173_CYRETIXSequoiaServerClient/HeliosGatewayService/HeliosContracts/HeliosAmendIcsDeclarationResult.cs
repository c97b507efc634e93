/*
 * Adds a serialized payload and an error list to the Helios base response members. The constructor
 * starts the error list empty, so it is not null on a new result.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class AmendIcsDeclarationResult : HeliosResponseBase
    {
        public string SerializedPayload { get; set; }

        public IList<string> Errors { get; set; }

        public AmendIcsDeclarationResult()
        {
            Errors = new List<string>();
        }
    }
}
