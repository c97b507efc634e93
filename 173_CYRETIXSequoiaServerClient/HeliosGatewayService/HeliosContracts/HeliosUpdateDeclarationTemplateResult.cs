/*
 * Collects error messages from updating a declaration template. The constructor starts Errors as
 * an empty list, so it is never null on a new result.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class UpdateDeclarationTemplateResult
    {
        public IList<string> Errors { get; set; }

        public UpdateDeclarationTemplateResult()
        {
            Errors = new List<string>();
        }
    }
}
