/*
 * Job reference settings: whether it defaults the house reference, plus an optional length and a
 * padding character stored as a string.
 */
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Shipment
{
    public interface IShipmentEnterpriseConfiguration : ISequoiaEntity, IUniqueIdentifier
    {
        bool DefaultJobReferenceAsHouseReference { get; set; }

        int? LengthOfJobReference { get; set; }

        string PaddingCharacter { get; set; }
    }
}
