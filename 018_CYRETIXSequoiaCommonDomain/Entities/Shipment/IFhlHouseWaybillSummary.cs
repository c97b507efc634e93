/*
 * Summary of one house waybill. It shares the origin, destination, pieces, weight code and weight
 * fields of IFhlMasterAirWaybillConsignment, and adds an optional Slac, a goods description and
 * special handling codes.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Shipment
{
    public interface IFhlHouseWaybillSummary : ISequoiaEntity, IUniqueIdentifier
    {
        string SerialNumber { get; set; }

        string AirportCityOriginCode { get; set; }

        string AirportCityDestinationCode { get; set; }

        int NumberOfPieces { get; set; }

        string WeightCode { get; set; }

        decimal Weight { get; set; }

        int? Slac { get; set; }

        string GoodsDescription { get; set; }

        IList<string> SpecialHandlingCodes { get; set; }
    }
}
