namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Enumeration;
    using Events;
    using Platform.Services.Messaging.Tasks;

    public interface IIcsTransportDocument : ISequoiaEntity
    {
        string DocumentNumber { get; set; }

        string Type { get; set; }
    }
}
