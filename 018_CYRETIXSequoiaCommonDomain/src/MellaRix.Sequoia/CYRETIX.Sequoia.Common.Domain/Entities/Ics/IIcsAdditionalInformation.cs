namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Enumeration;
    using Events;
    using Platform.Services.Messaging.Tasks;

    public interface IIcsAdditionalInformation : ISequoiaEntity
    {
        string Code { get; set; }

        string Text { get; set; }
    }
}
