/*
 * Carries the outcome of building a CTC arrival: the mapped arrival entity together with the build
 * error list the server returned.
 */
namespace CYRETIX.Sequoia.Server.Client.CtcBuilderService
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;

    public class BuildCtcArrivalResult
    {
        public ICtcArrival CtcArrival { get; set; }
        public IList<string> BuildErrors { get; set; }
    }
}
