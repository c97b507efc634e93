/*
 * A reduced form of ICollectionDeliveryNoteAddress that keeps only its name, code and Eori.
 */
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    public interface ICollectionDeliveryNoteAddressSummary : ISequoiaEntity, IUniqueIdentifier
    {
        string Name { get; set; }

        string Code { get; set; }

        string Eori { get; set; }
    }
}
