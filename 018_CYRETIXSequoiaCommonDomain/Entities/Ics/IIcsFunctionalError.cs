/*
 * One error from an error response: a technical message, a description, a validation code, a
 * pointer and a formatted display text.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Events;

    public interface IIcsFunctionalError : ISequoiaEntity
    {
        string TechnicalErrorMessage { get; set; }

        string Description { get; set; }

        string ValidationCode { get; set; }

        string Pointer { get; set; }

        string FriendlyFormattedError { get; set; }
    }
}
