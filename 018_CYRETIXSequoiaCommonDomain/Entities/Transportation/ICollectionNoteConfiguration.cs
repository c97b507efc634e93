/*
 * Header and footer content as raw bytes, plus four flags that mirror ICollectionNote, whose photo
 * flag is named PrintDriverPhotograph instead.
 */
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    public interface ICollectionNoteConfiguration : ISequoiaEntity, IUniqueIdentifier
    {
        byte[] HeaderContent { get; set; }

        byte[] FooterContent { get; set; }

        bool IncludeTradingConditions { get; set; }

        bool IncludeDriverPhoto { get; set; }

        bool SuppressConsigneeDetails { get; set; }

        bool SuppressShipperDetails { get; set; }
    }
}
