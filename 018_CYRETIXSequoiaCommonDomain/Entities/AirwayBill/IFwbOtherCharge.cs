/*
 * Declares an other-charges indicator flag together with a list of individual other-charge items.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbOtherCharge : ISequoiaEntity, IUniqueIdentifier
    {
        bool OtherChargesIndicator { get; set; }
        IList<IFwbOtherChargeItem> OtherChargeItems { get; set; }
    }
}
