using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
    /// <summary>
    /// Shippers Certificate For Dangerous Goods
    /// </summary>
    public class FwbCerPopulator
    {
        /// <summary>
        /// Populates all the data for the message.
        /// </summary>
        /// <param name="segment">The Edifact Cer segment.</param>
        /// <param name="signatureDetail">The Signature details from FWB.</param>
        internal void PopulateMessage(ShippersCertificationSegment segment, ISignatureDetail signatureDetail)
        {
            segment.Signature = signatureDetail.CompanyName;
        }
    }
}
