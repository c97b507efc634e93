/*
 * Returns the next air waybill number from stock as text under tag 10, so leading zeros are kept.
 */
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetNextAirWaybillNumberFromStockResponse
    {
        /// <summary>
        /// The generated air waybill number.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string AirWaybillNumber { get; set; }
    }
}
