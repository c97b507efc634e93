/*
 * The master air waybill at the head of an IFhlManifest, identified by serial number and airline
 * prefix, with origin and destination codes, piece count, weight code and weight.
 */
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Shipment
{
    public interface IFhlMasterAirWaybillConsignment : ISequoiaEntity, IUniqueIdentifier
    {
        string SerialNumber { get; set; }
        
        string AirlinePrefix { get; set; }

        string AirportCityOriginCode { get; set; }

        string AirportCityDestinationCode { get; set; }

        int NumberOfPieces { get; set; }

        string WeightCode { get; set; }

        decimal Weight { get; set; }
    }
}
