/*
 * Plain data holder that pairs a trader reference with a local reference number.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Server.Client.CtcService
{
    public class GetLocallyStoredCtcDeclarationDetails
    {
        public string TraderReference { get; set; }
        public string LocalReferenceNumber { get; set; }
    }
}
