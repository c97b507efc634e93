/*
 * Holds an identifier and three free-text lines in fixed slots, tagged for both WCF and
 * protobuf-net serialization.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
	[DataContract]
	[ProtoContract]
	public class FwbFreeTextDto
	{
		[DataMember]
		[ProtoMember(10)]
		public Guid FwbFreeTextId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public string FreeText1 { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public string FreeText2 { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public string FreeText3 { get; set; }
	}
}
