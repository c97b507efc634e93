/*
 * Holds one item of requested information within a document query. It has the same response fields
 * as the amendment and clarification variants, plus a file name and an identifier for the supplied
 * document.
 */
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto
{
	using System;
	using System.Runtime.Serialization;

	using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
	using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

	using ProtoBuf;

	/// <summary>
	/// DocumentQueryAdditionalInformation message
	/// </summary>
	[DataContract]
	[ProtoContract]
	public class IcsDocumentQueryAdditionalInformationDto
	{

		[DataMember]
		[ProtoMember(10)]
		public Guid IcsDocumentQueryAdditionalInformationId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public System.String RequestedInformation { get; set; }

		[DataMember]
		[ProtoMember(30)]
		public System.String QueryAdditionalInformation { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public System.String ResponseCode { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public System.String UserAdditionalText { get; set; }

		[DataMember]
		[ProtoMember(60)]
		public System.String FileName { get; set; }

		/// <summary>
		/// Refers to the document through EntityIdentifierDto from the events contracts instead of
		/// carrying any document content.
		/// </summary>
		[DataMember]
		[ProtoMember(70)]
		public EntityIdentifierDto DocumentIdentifier { get; set; }
	}
}
