/*
 * Declares a minimal entity exposing only an airway bill's AirWaybillType enum value.
 */
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill
{
    public interface IAirWaybillIdentifier : ISequoiaEntity, IUniqueIdentifier
    {
        AirWaybillType AirWaybillType { get; set; }
    }
}
