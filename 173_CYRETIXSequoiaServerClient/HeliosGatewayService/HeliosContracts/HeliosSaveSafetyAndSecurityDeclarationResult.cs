/*
 * Defines two results for saving a safety and security declaration. The first carries a serialized
 * payload and an error list that its constructor starts empty, so the list is never null on a new
 * instance. The second carries only the response status and the integer status code.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class SaveSafetyAndSecurityDeclarationResult
    {
        public string SerializedPayload { get; set; }

        public IList<string> Errors { get; set; }

        public SaveSafetyAndSecurityDeclarationResult()
        {
            Errors = new List<string>();
        }
    }

    public class SaveSafetyAndSecurityDeclarationHeliosResult
    {
        public ResponseStatus ResponseStatus { get; set; }

        public int StatusCode { get; set; }
    }
}
