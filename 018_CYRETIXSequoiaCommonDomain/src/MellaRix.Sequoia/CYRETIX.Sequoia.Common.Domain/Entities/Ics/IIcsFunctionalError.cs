namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Enumeration;
    using Events;
    using Platform.Services.Messaging.Tasks;

    public interface IIcsFunctionalError : ISequoiaEntity
    {
        string TechnicalErrorMessage { get; set; }

        string Description { get; set; }

        string ValidationCode { get; set; }

        string Pointer { get; set; }

        string FriendlyFormattedError { get; set; }
    }
}
