/*
 * Flat agent inventory row, holding air waybill master, house and split parts, shed, origin,
 * destination, goods description and creation time, serialized by WCF and protobuf-net.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Dto
{
	[DataContract]
		[ProtoContract]
	public class UnassignedAgentInventoryDto
	{
		/// <summary>
		/// Tags run from 10 to 90 in steps of 10; moving properties around is harmless, but
		/// renumbering a tag breaks data serialized under the old number.
		/// </summary>
		[DataMember]
        [ProtoMember(10)]
		public Guid AgentInventoryId { get; set; }

		[DataMember]
        [ProtoMember(20)]
		public string AirWaybillMaster { get; set; }

		[DataMember]
        [ProtoMember(30)]
		public string AirWaybillHouse { get; set; }

		[DataMember]
        [ProtoMember(40)]
		public string AirWaybillSplitReference { get; set; }

		[DataMember]
        [ProtoMember(50)]
		public string Shed { get; set; }

		[DataMember]
        [ProtoMember(60)]
		public string Origin { get; set; }

		[DataMember]
        [ProtoMember(70)]
		public string Destination { get; set; }

		[DataMember]
        [ProtoMember(80)]
		public string GoodsDescription { get; set; }

		[DataMember]
		[ProtoMember(90)]
		public DateTime CreatedOn { get; set; }
	}
}
