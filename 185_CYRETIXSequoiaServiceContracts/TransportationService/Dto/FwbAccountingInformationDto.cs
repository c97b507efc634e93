/*
 * Holds up to six code and information pairs in fixed numbered slots rather than a list, each
 * tagged for WCF and protobuf-net serialization.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
	[DataContract]
	[ProtoContract]
	public class FwbAccountingInformationDto
	{
		[DataMember]
		[ProtoMember(10)]
		public Guid AirWaybillAccountingInformationId { get; set; }

		/// <summary>
		/// Each CodeN pairs with InformationN on the next tag. The slots are independent strings,
		/// so a caller can fill any of them, and nothing here requires them to be filled in order.
		/// </summary>
		[DataMember]
		[ProtoMember(20)]
		public string Code1 { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public string Information1 { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public string Code2 { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public string Information2 { get; set; }

		[DataMember]
		[ProtoMember(60)]
		public string Code3 { get; set; }

		[DataMember]
		[ProtoMember(70)]
		public string Information3 { get; set; }

		[DataMember]
		[ProtoMember(80)]
		public string Code4 { get; set; }

		[DataMember]
		[ProtoMember(90)]
		public string Information4 { get; set; }

		[DataMember]
		[ProtoMember(100)]
		public string Code5 { get; set; }

		[DataMember]
		[ProtoMember(110)]
		public string Information5 { get; set; }

		[DataMember]
		[ProtoMember(120)]
		public string Code6 { get; set; }

		[DataMember]
		[ProtoMember(130)]
		public string Information6 { get; set; }
	}
}
