/*
 * Contains only an error list. The constructor creates it empty, so Count is 0 and appending works
 * without a null check.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class DeleteSafetyAndSecurityDeclarationResult
    {
        public IList<string> Errors { get; set; }

        public DeleteSafetyAndSecurityDeclarationResult()
        {
            Errors = new List<string>();
        }
    }
}
