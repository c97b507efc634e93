namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Enumeration;
    using Events;
    using Platform.Services.Messaging.Tasks;

    public interface IIcsRoutingCountry : ISequoiaEntity
    {
        int? SequenceNumber { get; set; }

        string Country { get; set; }
    }
}
