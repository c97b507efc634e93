/*
 * A country on a route, with an optional sequence number for ordering.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Events;

    public interface IIcsRoutingCountry : ISequoiaEntity
    {
        int? SequenceNumber { get; set; }

        string Country { get; set; }
    }
}
