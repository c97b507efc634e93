/*
 * Carries one other-charge line of an air waybill for the data provider. DisplayOrder places it
 * among the waybill's charges, and the per-kilogram rate and the amount are nullable, so either
 * may be absent.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.TransportationService.Model
{
    public class AirWaybillOtherChargeData : IAirWaybillOtherChargeData
    {
        public Guid AirWaybillOtherChargeId { get; set; }
        public Guid AirWaybillId { get; set; }
        public int DisplayOrder { get; set; }
        public string Description { get; set; }
        public string Iata { get; set; }
        public decimal? PerKilogram { get; set; }
        public decimal? Amount { get; set; }
        public string Due { get; set; }
    }
}
