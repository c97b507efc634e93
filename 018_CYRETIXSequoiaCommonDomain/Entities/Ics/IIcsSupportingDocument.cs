/*
 * A document reference number and its type, listed at consignment, house and item level.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Events;

    public interface IIcsSupportingDocument : ISequoiaEntity
    {
        string ReferenceNumber { get; set; }

        string Type { get; set; }
    }
}
