/*
 * Returns a serialized payload string and an error list. The constructor creates the list empty,
 * while SerializedPayload stays null until assigned.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class CreateSafetyAndSecurityDeclarationResult
    {
        public string SerializedPayload { get; set; }
        public IList<string> Errors { get; set; }

        public CreateSafetyAndSecurityDeclarationResult()
        {
            Errors = new List<string>();
        }
    }
}
