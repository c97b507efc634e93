namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Enumeration;
    using Events;
    using Platform.Services.Messaging.Tasks;

    public interface IIcsAmendmentQueryAdditionalInformation : ISequoiaEntity
    {
        string RequestedInformation { get; set; }

        string QueryAdditionalInformation { get; set; }

        string ResponseCode { get; set; }

        string UserAdditionalText { get; set; }
    }
}
