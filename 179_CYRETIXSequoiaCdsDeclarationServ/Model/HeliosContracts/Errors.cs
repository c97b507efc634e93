/*
 * One error entry inside a ResponseStatus: its code, the field it concerns, the message text and
 * metadata.
 */
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model.HeliosContracts
{
    internal class Errors
    {
        public string ErrorCode { get; set; }

        public string FieldName { get; set; }

        public string Message { get; set; }

        public Meta Meta { get; set; }
    }
}
