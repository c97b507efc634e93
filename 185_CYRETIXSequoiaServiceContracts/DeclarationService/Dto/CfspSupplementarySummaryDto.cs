/*
 * Serializable record that links a declaration to a CFSP frontier summary, with reporting times
 * and a branch code, attributed for both DataContractSerializer and protobuf-net.
 */
using System;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
	[DataContract, ProtoContract]
	public class CfspSupplementarySummaryDto
	{
		/// <summary>
		/// Tags step by five. A new member needs an unused tag, and changing an existing one breaks
		/// compatibility with payloads already written.
		/// </summary>
		[DataMember, ProtoMember(5)]
		public Guid CfspSupplementarySummaryId { get; set; }

		[DataMember, ProtoMember(10)]
		public Guid CfspFrontierSummaryId { get; set; }

		[DataMember, ProtoMember(15)]
		public Guid DeclarationId { get; set; }

		[DataMember, ProtoMember(20)]
		public DateTime? ReportingDueTime { get; set; }

		[DataMember, ProtoMember(25)]
		public DateTime? ReportingAcceptanceDate { get; set; }

		[DataMember, ProtoMember(30)]
		public string BranchReferenceCode { get; set; }
	}
}
