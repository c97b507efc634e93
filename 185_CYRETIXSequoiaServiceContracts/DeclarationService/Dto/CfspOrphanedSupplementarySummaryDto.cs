/*
 * Plain data carrier for a supplementary declaration summary, marked so that both
 * DataContractSerializer and protobuf-net can serialize it; it holds state only.
 */
using System;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
	[DataContract, ProtoContract]
	public class CfspOrphanedSupplementarySummaryDto
	{
		[DataMember, ProtoMember(10)]
		public Guid DeclarationId { get; set; }

		[DataMember, ProtoMember(20)]
		public DateTime? ReportingDueTime { get; set; }

		[DataMember, ProtoMember(30)]
		public DateTime? ReportingAcceptanceDate { get; set ; }

		[DataMember, ProtoMember(40)]
		public Guid AuthorisedTraderId { get; set; }

		/// <summary>
		/// This is nullable, so a summary may arrive without an FSD declaration id; check HasValue
		/// before reading it.
		/// </summary>
		[DataMember, ProtoMember(50)]
		public Guid? FsdDeclarationId { get; set; }

		[DataMember, ProtoMember(60)]
		public string BranchReferenceCode { get; set; }
	}
}
