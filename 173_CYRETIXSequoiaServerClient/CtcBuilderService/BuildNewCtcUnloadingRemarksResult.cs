/*
 * Carries the outcome of building unloading remarks: the remarks and the arrived declaration, each
 * set to null by the client when the server returned none, plus the server's build errors.
 */
namespace CYRETIX.Sequoia.Server.Client.CtcBuilderService
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;

    public class BuildNewCtcUnloadingRemarksResult
    {
        public ICtcDeclaration CtcArrivedDeclaration { get; set; }
        public ICtcUnloadingRemarks CtcUnloadingRemarks { get; set; }
        public IList<string> BuildErrors { get; set; }
    }
}
