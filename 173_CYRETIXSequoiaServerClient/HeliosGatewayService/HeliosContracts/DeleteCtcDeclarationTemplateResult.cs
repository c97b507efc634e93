/*
 * Holds just an error list. It starts as an empty list from the constructor, not null, unless a
 * caller replaces it.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class DeleteCtcDeclarationTemplateResult
    {
        public IList<string> Errors { get; set; }

        public DeleteCtcDeclarationTemplateResult()
        {
            Errors = new List<string>();
        }
    }
}
