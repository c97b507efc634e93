/*
 * An error list is the sole member, and the constructor creates it empty, so it can be appended to
 * directly.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class DeleteCtcDeclarationResult
    {
        public IList<string> Errors { get; set; }

        public DeleteCtcDeclarationResult()
        {
            Errors = new List<string>();
        }
    }
}
