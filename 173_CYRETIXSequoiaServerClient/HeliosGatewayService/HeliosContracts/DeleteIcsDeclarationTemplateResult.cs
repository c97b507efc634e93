/*
 * Template-delete outcome holding only error strings, in a list the constructor starts empty
 * rather than null.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    using System.Collections.Generic;

    public class DeleteIcsDeclarationTemplateResult
    {
        public IList<string> Errors { get; set; }

        public DeleteIcsDeclarationTemplateResult()
        {
            Errors = new List<string>();
        }
    }
}
