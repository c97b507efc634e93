/*
 * A code and free-text pair listed on house consignments and their items.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Events;

    public interface IIcsAdditionalInformation : ISequoiaEntity
    {
        string Code { get; set; }

        string Text { get; set; }
    }
}
