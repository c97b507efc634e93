/*
 * Template-create outcome holding only a list of error strings, which the constructor starts empty
 * rather than null.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class CreateIcsDeclarationTemplateResult
    {
        public IList<string> Errors { get; set; }

        public CreateIcsDeclarationTemplateResult()
        {
            Errors = new List<string>();
        }
    }
}
