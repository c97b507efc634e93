/*
 * One requested item of a document request, with accompanying text.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Events;

    public interface IIcsResponseIE3Q02DocumentAdditionalInformation : ISequoiaEntity
    {
        string RequestedInformation { get; set; }

        string AdditionalText { get; set; }
    }
}
