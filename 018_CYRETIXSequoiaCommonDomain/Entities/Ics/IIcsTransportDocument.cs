/*
 * A document number and type, carried by an error response.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Events;

    public interface IIcsTransportDocument : ISequoiaEntity
    {
        string DocumentNumber { get; set; }

        string Type { get; set; }
    }
}
