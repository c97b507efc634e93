namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Enumeration;
    using Events;
    using Platform.Services.Messaging.Tasks;

    public interface IIcsPartyCommunication : ISequoiaEntity
    {
        string Identifier { get; set; }

        string Type { get; set; }
    }
}
