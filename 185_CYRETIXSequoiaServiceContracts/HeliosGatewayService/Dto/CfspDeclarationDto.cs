/*
 * Describes one CFSP declaration with its tax point and acceptance dates, type, customs status,
 * and local, UCR and movement references, for DataContract and protobuf-net serialization.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto
{
	[DataContract]
	[ProtoContract]
	public class CfspDeclarationDto
	{
		/// <summary>
		/// Non-nullable, so a date that was never set reads as DateTime.MinValue rather than null.
		/// </summary>
		[DataMember]
		[ProtoMember(10)]
		public DateTime TaxPointDate { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public string DeclarationType { get; set; }

		/// <summary>
		/// Tag 25 sits between 20 and 30, so tags need not be multiples of ten; each only has to be
		/// unique within the class.
		/// </summary>
		[DataMember]
		[ProtoMember(25)]
		public int CustomsStatusCode { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public string CustomsStatusDescription { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public string LocalReferenceNumber { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public string DeclarationUcr { get; set; }

		[DataMember]
		[ProtoMember(80)]
		public string MovementReferenceNumber { get; set; }

		[DataMember]
		[ProtoMember(90)]
		public DateTime AcceptanceDate { get; set; }

		[DataMember]
		[ProtoMember(100)]
		public string FrontierMovementReferenceNumber { get; set; }
	}
}
