/*
 * Carries one additional-information query for a declaration, identified by its own Guid and a
 * local reference number. It groups amendment, clarification and document queries as child lists,
 * and its protobuf tags step by 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
	using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

	using ProtoBuf;

	/// <summary>
	/// AdditionalInformationQuery message
	/// </summary> 
	[DataContract]
	[ProtoContract]
	public class IcsAdditionalInformationQueryDto
	{

		/// <summary>
		/// A Guid has no null state, so this reads as Guid.Empty until assigned.
		/// </summary>
		[DataMember]
		[ProtoMember(10)]
		public Guid IcsAdditionalInformationQueryId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public Nullable<System.DateTime> IssueDateTime { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public Guid HeliosMessageLogId { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public System.String LocalReferenceNumber { get; set; }

		/// <summary>
		/// Unlike the lists in the declaration DTOs, these three lists have no initializer, so they
		/// stay null until set.
		/// </summary>
		[DataMember]
		[ProtoMember(50)]
		public IList<IcsAmendmentQueryDto> Amendments { get; set; }

		[DataMember]
		[ProtoMember(60)]
		public IList<IcsClarificationQueryDto> Clarifications { get; set; }

		[DataMember]
		[ProtoMember(70)]
		public IList<IcsDocumentQueryDto> Documents { get; set; }

		[DataMember]
		[ProtoMember(80)]
		public System.String ResponsibleMemberState { get; set; }
	}
}
