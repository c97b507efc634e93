/*
 * Carries a declaration imported offline, with entry numbers, times, a CPC code, CFSP and deletion
 * flags and audit fields. It can be serialized by both DataContractSerializer and protobuf-net.
 */
using System;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
	[DataContract, ProtoContract]
	public class OfflineImportDeclarationDto
	{
		[DataMember, ProtoMember(10)]
		public Guid DeclarationId { get; set; }

		[DataMember, ProtoMember(20)]
		public Guid DeclarationSubTypeId { get; set; }

		[DataMember, ProtoMember(30)]
		public Guid? AuthorisedTraderId { get; set; }

		[DataMember, ProtoMember(40)]
		public Guid? WarehousePremisesId { get; set; }

		/// <summary>
		/// Tags 45 and 47 sit between 40 and 50. Protobuf does not care about tag order, only that
		/// each number is used once.
		/// </summary>
		[DataMember, ProtoMember(45)]
		public Guid? JobHeaderId { get; set; }

		[DataMember, ProtoMember(47)]
		public Guid? WarehouseSiteId { get; set; }

		[DataMember, ProtoMember(50)]
		public string DeclarationUcr { get; set; }

		[DataMember, ProtoMember(60)]
		public string DeclarationUcrPartNumber { get; set; }

		[DataMember, ProtoMember(70)]
		public string EntryEpuNumber { get; set; }

		[DataMember, ProtoMember(80)]
		public string EntryNumber { get; set; }

		/// <summary>
		/// EntryTime and AcceptanceTime are required values, so an unset one travels as
		/// DateTime.MinValue.
		/// </summary>
		[DataMember, ProtoMember(90)]
		public DateTime EntryTime { get; set; }

		[DataMember, ProtoMember(100)]
		public DateTime AcceptanceTime { get; set; }

		[DataMember, ProtoMember(110)]
		public string CpcCode { get; set; }

		[DataMember, ProtoMember(120)]
		public bool IsCfsp { get; set; }

		[DataMember, ProtoMember(130)]
		public bool IsDeleted { get; set; }

		/// <summary>
		/// The creation audit fields are required, while ModifiedBy and ModifiedOn are nullable, so
		/// a record that was never modified carries nulls there.
		/// </summary>
		[DataMember, ProtoMember(140)]
		public Guid CreatedBy { get; set; }

		[DataMember, ProtoMember(150)]
		public DateTime CreatedOn { get; set; }

		[DataMember, ProtoMember(160)]
		public Guid? ModifiedBy { get; set; }

		[DataMember, ProtoMember(170)]
		public DateTime? ModifiedOn { get; set; }
	}
}
