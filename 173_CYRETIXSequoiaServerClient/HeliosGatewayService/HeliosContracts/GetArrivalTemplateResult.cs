/*
 * Carries an arrival template with any error messages. The constructor starts Errors as an empty
 * list, so callers can add to it without a null check.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class GetArrivalTemplateResult
    {
        public ICtcArrivalTemplate CtcArrivalTemplate { get; set; }

        public IList<string> Errors { get; set; }

        public GetArrivalTemplateResult()
        {
            Errors = new List<string>();
        }
    }
}
