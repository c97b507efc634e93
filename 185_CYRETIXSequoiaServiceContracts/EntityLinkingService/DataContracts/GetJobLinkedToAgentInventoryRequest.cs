/*
 * Request message that finds a job from the string keys of an agent inventory record, each under
 * its own tag from 10 to 70.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GetJobLinkedToAgentInventoryRequest
	{
		/// <summary>
		/// Tags step by ten, so a new field can take an unused number between them; existing
		/// numbers must not change or peers built against them stop reading the field.
		/// </summary>
		[DataMember (Order = 10)]
		[ProtoMember (10)]
		public string ShedCode { get; set; }

		[DataMember (Order = 20)]
		[ProtoMember (20)]
		public string AirportCode { get; set; }

		[DataMember (Order = 30)]
		[ProtoMember (30)]
		public string AirWaybillPrefix { get; set; }

		[DataMember (Order = 40)]
		[ProtoMember (40)]
		public string MasterAirWaybillNumber { get; set; }

		[DataMember (Order = 50)]
		[ProtoMember (50)]
		public string HouseAirWaybillNumber { get; set; }

		[DataMember (Order = 60)]
		[ProtoMember (60)]
		public string SplitReferenceNumber { get; set; }

		[DataMember (Order = 70)]
		[ProtoMember (70)]
		public string NominatedAgentCode { get; set; }
	}
}
