/*
 * Pairs a built ICtcDeclaration with a list of error messages. The constructor creates the list
 * empty, so callers can add to it or read Count without a null check.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class BuildCtcDeclarationResult
    {
        public ICtcDeclaration Declaration { get; set; }
        public IList<string> Errors { get; set; }

        public BuildCtcDeclarationResult()
        {
            Errors = new List<string>();
        }
    }
}
