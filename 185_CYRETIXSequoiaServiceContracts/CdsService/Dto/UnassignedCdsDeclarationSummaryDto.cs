/*
 * Gives a flattened summary row for a declaration not yet assigned. Party names, references and
 * status are plain strings instead of nested DTOs, so the row carries no child objects. Members
 * use the same number for DataContract order and protobuf tag, so changing one breaks readers of
 * existing data.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;


namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
	[DataContract]
	[ProtoContract]
	public class UnassignedCdsDeclarationSummaryDto
	{
		/// <summary>
		/// Identifies the same declaration as CdsDeclarationId in JobAssociationInformationDto, and
		/// can be used to fetch the full details.
		/// </summary>
		[DataMember(Order = 10)]
		[ProtoMember(10)]
		public Guid CdsDeclarationId { get; set; }

		[DataMember(Order = 20)]
		[ProtoMember(20)]
		public string DeclarationType { get; set; }

		[DataMember(Order = 30)]
		[ProtoMember(30)]
		public string Exporter { get; set; }

		[DataMember(Order = 40)]
		[ProtoMember(40)]
		public string Importer { get; set; }

		[DataMember(Order = 50)]
		[ProtoMember(50)]
		public string Consignee { get; set; }

		[DataMember(Order = 60)]
		[ProtoMember(60)]
		public string LocalReferenceNumber { get; set; }

		/// <summary>
		/// The UCR and its part number are separate strings; nothing here joins or checks them.
		/// </summary>
		[DataMember(Order = 70)]
		[ProtoMember(70)]
		public string DeclarationUcr { get; set; }

		[DataMember(Order = 80)]
		[ProtoMember(80)]
		public string DeclarationUcrPartNumber { get; set; }

		[DataMember(Order = 90)]
		[ProtoMember(90)]
		public string MasterUcr { get; set; }

		[DataMember(Order = 100)]
		[ProtoMember(100)]
		public string TraderReference { get; set; }

		/// <summary>
		/// Non-nullable, so an unset value reads as DateTime.MinValue.
		/// </summary>
		[DataMember(Order = 110)]
		[ProtoMember(110)]
		public DateTime CreationDate { get; set; }

		/// <summary>
		/// Free-text status, not the structured flags of CdsDeclarationStateDto.
		/// </summary>
		[DataMember(Order = 120)]
		[ProtoMember(120)]
		public string DeclarationStatus { get; set; }
	}
}
