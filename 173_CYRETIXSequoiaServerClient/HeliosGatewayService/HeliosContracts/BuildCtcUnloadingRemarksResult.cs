/*
 * Carries built ICtcUnloadingRemarks together with an ICtcDeclaration and an error list that the
 * constructor starts empty.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class BuildCtcUnloadingRemarksResult
    {
        public ICtcUnloadingRemarks UnloadingRemarks { get; set; }
        /// <summary>
        /// This is a second domain object returned beside the remarks, and it stays null until
        /// assigned.
        /// </summary>
        public ICtcDeclaration ArrivedDeclaration { get; set; }
        public IList<string> Errors { get; set; }

        public BuildCtcUnloadingRemarksResult()
        {
            Errors = new List<string>();
        }
    }
}
