/*
 * One clarification line with the same four string fields as an amendment line; document lines add
 * a file name and identifier.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Events;

    public interface IIcsClarificationQueryAdditionalInformation : ISequoiaEntity
    {
        string RequestedInformation { get; set; }

        string QueryAdditionalInformation { get; set; }

        string ResponseCode { get; set; }

        string UserAdditionalText { get; set; }
    }
}
