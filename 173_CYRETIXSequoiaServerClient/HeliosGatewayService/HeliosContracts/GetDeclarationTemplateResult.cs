/*
 * Carries a declaration template with any error messages. Errors starts as an empty list, so a
 * result without errors has an empty list rather than null.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class GetDeclarationTemplateResult
    {
        public ICtcDeclarationTemplate CtcDeclarationTemplate { get; set; }

        public IList<string> Errors { get; set; }

        public GetDeclarationTemplateResult()
        {
            Errors = new List<string>();
        }
    }
}
