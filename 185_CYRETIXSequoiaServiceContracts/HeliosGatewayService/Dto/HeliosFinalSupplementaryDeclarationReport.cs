/*
 * Holds one row of a final supplementary declaration report: declaration type, movement and local
 * references, tax point date, and the importer's name and EORI.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto
{
	[DataContract]
	[ProtoContract]
	public class HeliosFinalSupplementaryDeclarationReportDto
	{
		[DataMember]
		[ProtoMember(10)]
		public string DeclarationType { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public string MovementReferenceNumber { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public string LocalReferenceNumber { get; set; }

		/// <summary>
		/// Non-nullable, so an unset tax point date reads as DateTime.MinValue.
		/// </summary>
		[DataMember]
		[ProtoMember(40)]
		public DateTime TaxPointDate { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public string ImporterName { get; set; }

		[DataMember]
		[ProtoMember(60)]
		public string ImporterEORI { get; set; }
	}
}
