/*
 * A saved address for collection and delivery notes, with a code, split street fields, a country
 * lookup, an Eori, and flags for delivery, collection or primary use.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    public interface ICollectionDeliveryNoteAddress : ISequoiaEntity, IUniqueIdentifier
    {
        System.Guid PrimaryKey { get; set; }
        
        string Code { get; set; }

        string Name { get; set; }

        string Street1 { get; set; }

        string Street2 { get; set; }

        string Street3 { get; set; }

        string City { get; set; }

        string State { get; set; }

        string PostCode { get; set; }

        ICountryLookup Country { get; set; }

        string Eori { get; set; }

        /// <summary>
        /// The three flags are independent booleans, so one address can be marked for delivery and
        /// collection at once.
        /// </summary>
        bool IsDelivery { get; set; }

        bool IsPrimaryAddress { get; set; }

        bool IsCollection { get; set; }
    }
}
