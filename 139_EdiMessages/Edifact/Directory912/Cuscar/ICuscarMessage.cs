/*
 * Read-only accessors for the waybill, shed, arrival port, agent and split reference of a CUSCAR
 * message.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
    public interface ICuscarMessage
    {
        string AirWaybillPrefix { get; }

        string AirWaybillNumber { get; }

        string HouseAirWaybillNumber { get; }

        string ShedCode { get; }

        string ArrivalPort { get; }

        string NominatedAgent { get; }

        string SplitReferenceNumber { get; }
    }
}
