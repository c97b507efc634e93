/*
 * Pairs a serialized payload string with an error list that the constructor starts empty, so
 * Errors is non-null unless reassigned.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    using System.Collections.Generic;

    public class AmendSafetyAndSecurityDeclarationResult
    {
        public string SerializedPayload { get; set; }

        public IList<string> Errors { get; set; }

        public AmendSafetyAndSecurityDeclarationResult()
        {
            Errors = new List<string>();
        }
    }
}
