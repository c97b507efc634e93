namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Enumeration;
    using Events;
    using Platform.Services.Messaging.Tasks;

    public interface IIcsResponseIE3Q02DocumentAdditionalInformation : ISequoiaEntity
    {
        string RequestedInformation { get; set; }

        string AdditionalText { get; set; }
    }
}
