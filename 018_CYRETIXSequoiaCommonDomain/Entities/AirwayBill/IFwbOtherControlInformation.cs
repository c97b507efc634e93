/*
 * Wraps a list of regulatory control information entries, each with a country lookup.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IFwbOtherControlInformation : ISequoiaEntity, IUniqueIdentifier
    {
        IList<IFwbRegulatoryControlInformation> RegulatoryControlInformation { get; set; }
    }
}
