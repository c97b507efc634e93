using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetNumberOfAirWaybillsInStockResponse
    {
        /// <summary>
        /// The number of air waybills in stock.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public int NumberOfAirWaybillsInStock { get; set; }
    }
}
