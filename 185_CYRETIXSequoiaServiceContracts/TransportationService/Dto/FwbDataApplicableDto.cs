/*
 * Holds four flags marking which optional sections apply. Each is a plain bool, so an omitted
 * value reads as false in either format.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
	[DataContract]
	[ProtoContract]
	public class FwbDataApplicableDto
	{
		[DataMember]
		[ProtoMember(10)]
		public Guid FwbDataApplicableId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public bool AccountingInformationApplicable { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public bool AlsoNotifyDataApplicable { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public bool SpecialServiceRequestApplicable { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public bool OtherServiceInformationApplicable { get; set; }
	}
}
