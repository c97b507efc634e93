/*
 * Template-update outcome holding only a list of error strings, which the constructor starts empty
 * rather than null.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class UpdateIcsDeclarationTemplateResult
    {
        public IList<string> Errors { get; set; }

        public UpdateIcsDeclarationTemplateResult()
        {
            Errors = new List<string>();
        }
    }
}
