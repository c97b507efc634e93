/*
 * Signature block of an air waybill with company, place, signer and free text. Date is a string,
 * so no date format or validation applies at this layer.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
	[DataContract]
	[ProtoContract]
	public class SignatureDetailDto
	{
		[DataMember]
		[ProtoMember(10)]
		public Guid AirWaybillSignatureId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public string CompanyName { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public string Date { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public string Place { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public string SignedBy { get; set; }

		[DataMember]
		[ProtoMember(60)]
		public string FreeText { get; set; }
	}
}
