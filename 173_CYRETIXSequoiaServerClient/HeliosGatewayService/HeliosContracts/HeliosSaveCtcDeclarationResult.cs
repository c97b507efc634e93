/*
 * Collects error messages from saving a declaration. The constructor starts Errors as an empty
 * list, so it is never null on a new result.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class SaveCtcDeclarationResult
    {
        public IList<string> Errors { get; set; }

        public SaveCtcDeclarationResult()
        {
            Errors = new List<string>();
        }
    }
}
