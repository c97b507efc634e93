/*
 * Pairs domain unloading remarks with an arrived declaration. Neither property has a default, so
 * both start null.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class GetCtcUnloadingRemarksResult
    {
        public ICtcUnloadingRemarks CtcUnloadingRemarks { get; set; }

        public ICtcDeclaration CtcArrivedDeclaration { get; set; }
    }
}
