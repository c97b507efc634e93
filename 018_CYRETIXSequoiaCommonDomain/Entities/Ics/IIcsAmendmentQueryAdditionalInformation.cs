/*
 * One line of an amendment query, pairing the information asked for with a response code and user
 * text.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Events;

    public interface IIcsAmendmentQueryAdditionalInformation : ISequoiaEntity
    {
        string RequestedInformation { get; set; }

        string QueryAdditionalInformation { get; set; }

        string ResponseCode { get; set; }

        string UserAdditionalText { get; set; }
    }
}
