/*
 * Contains just an error list. The constructor sets it to a new empty list, so messages can be
 * added without a check.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class CreateDeclarationTemplateResult
    {
        public IList<string> Errors { get; set; }
        public CreateDeclarationTemplateResult()
        {
            Errors = new List<string>();
        }
    }
}
