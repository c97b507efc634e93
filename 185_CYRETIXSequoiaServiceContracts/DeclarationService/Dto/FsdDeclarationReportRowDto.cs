/*
 * One row of an FSD declaration report. It links a supplementary declaration to its FSD
 * declaration and adds times, entry numbers, UCR, job and consignee details. It can be serialized
 * by both DataContractSerializer and protobuf-net.
 */
using System;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
	[DataContract, ProtoContract]
	public class FsdDeclarationReportRowDto
	{
		[DataMember, ProtoMember(10)]
		public Guid SupplementaryDeclarationId { get; set; }

		[DataMember, ProtoMember(20)]
		public string DeclarationType { get; set; }

		[DataMember, ProtoMember(30)]
		public Guid FsdDeclarationId { get; set; }

		/// <summary>
		/// All three times are non-nullable, so a missing value shows as DateTime.MinValue rather
		/// than null.
		/// </summary>
		[DataMember, ProtoMember(40)]
		public DateTime TaxPointTime { get; set; }

		[DataMember, ProtoMember(50)]
		public DateTime EntryTime { get; set; }

		/// <summary>
		/// DataContractSerializer uses this property name as the element name, so renaming it
		/// changes that contract; the protobuf tag is unaffected.
		/// </summary>
		[DataMember, ProtoMember(60)]
		public DateTime AcceptenceTime { get; set; }

		[DataMember, ProtoMember(70)]
		public string EpuNumber { get; set; }

		[DataMember, ProtoMember(80)]
		public string EntryNumber { get; set; }

		[DataMember, ProtoMember(90)]
		public string DeclarationUcr { get; set; }

		[DataMember, ProtoMember(100)]
		public string DeclarationUcrPart { get; set; }

		[DataMember, ProtoMember(110)]
		public string JobReference { get; set; }

		[DataMember, ProtoMember(120)]
		public string ConsigneeName { get; set; }

		[DataMember, ProtoMember(130)]
		public string ConsigneeEori { get; set; }
	}
}
