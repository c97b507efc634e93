namespace CYRETIX.Sequoia.Server.Client.CtcService
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;

    public class GetCtcUnloadingRemarksResult
    {
        /// <summary>
        /// Gets or sets CtcArrivedDeclaration.
        /// </summary>
        public ICtcDeclaration CtcArrivedDeclaration { get; set; }

        /// <summary>
        /// Gets or sets CtcUnloadingRemarks.
        /// </summary>
        public ICtcUnloadingRemarks CtcUnloadingRemarks { get; set; }
    }
}
