/*
 * Same identification, type and nationality fields as the active border transport, without its
 * mode, times or routing countries.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using Events;

    public interface IIcsPassiveBorderTransportMeans : ISequoiaEntity
    {
        string IdentificationNumber { get; set; }

        int? TypeOfIdentification { get; set; }

        string TypeOfMeansOfTransport { get; set; }

        string Nationality { get; set; }
    }
}
