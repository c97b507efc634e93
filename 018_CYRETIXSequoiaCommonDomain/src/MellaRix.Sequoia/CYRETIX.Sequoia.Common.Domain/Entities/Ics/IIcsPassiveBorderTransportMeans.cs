namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Enumeration;
    using Events;
    using Platform.Services.Messaging.Tasks;

    public interface IIcsPassiveBorderTransportMeans : ISequoiaEntity
    {
        string IdentificationNumber { get; set; }

        int? TypeOfIdentification { get; set; }

        string TypeOfMeansOfTransport { get; set; }

        string Nationality { get; set; }
    }
}
