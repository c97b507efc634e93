/*
 * Contains only an error list. The constructor sets it to an empty list, so appending needs no
 * null check.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class DeleteCtcArrivalTemplateResult
    {
        public IList<string> Errors { get; set; }

        public DeleteCtcArrivalTemplateResult()
        {
            Errors = new List<string>();
        }
    }
}
