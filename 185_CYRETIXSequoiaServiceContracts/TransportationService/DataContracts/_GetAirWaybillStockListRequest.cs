/*
 * Request for the air waybill stock list that belongs to the stock record given by a 64-bit key.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GetAirWaybillStockListRequest
	{
		[DataMember]
        [ProtoMember(10)]
		public long StockRecordKey { get; set; }
	}
}
