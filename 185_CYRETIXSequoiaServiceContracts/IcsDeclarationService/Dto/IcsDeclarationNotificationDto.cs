/*
 * Reports a status update for a declaration, identified by local and movement reference numbers
 * and a message log Guid, with a numeric status code and a description. Separate members hold the
 * payloads for registration, cancellation, error, information request, amendment registration,
 * notification of control and completion responses.
 */
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto
{
	using System;
	using System.Runtime.Serialization;

	using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
	using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

	using ProtoBuf;

	[DataContract]
	[ProtoContract]
	public class IcsDeclarationNotificationDto
	{

		[DataMember]
		[ProtoMember(100)]
		public System.String LocalReferenceNumber { get; set; }

		[DataMember]
		[ProtoMember(200)]
		public System.String MovementReferenceNumber { get; set; }

		/// <summary>
		/// Reads as Guid.Empty when not assigned.
		/// </summary>
		[DataMember]
		[ProtoMember(300)]
		public Guid MessageLogIdentifier { get; set; }

		[DataMember]
		[ProtoMember(400)]
		public System.String MessageType { get; set; }

		/// <summary>
		/// A plain Int32, so an unset status reads as 0 rather than null.
		/// </summary>
		[DataMember]
		[ProtoMember(500)]
		public System.Int32 StatusCode { get; set; }

		[DataMember]
		[ProtoMember(600)]
		public System.String StatusDescription { get; set; }

		[DataMember]
		[ProtoMember(700)]
		public IcsResponseIE3R01Dto Registration { get; set; }

		[DataMember]
		[ProtoMember(800)]
		public IcsResponseIE3R07Dto Cancelled { get; set; }

		[DataMember]
		[ProtoMember(900)]
		public IcsUnifiedErrorResponseDto ErrorResponse { get; set; }

		[DataMember]
		[ProtoMember(1000)]
		public IcsResponseIE3Q02Dto InformationRequestResponse { get; set; }

		[DataMember]
		[ProtoMember(1100)]
		public IcsResponseIE3N10Dto AmendmentRegistered { get; set; }

		[DataMember]
		[ProtoMember(1200)]
		public IcsResponseIE3N09Dto NotificationOfControl { get; set; }

		[DataMember]
		[ProtoMember(1300)]
		public IcsResponseIE3N03Dto Complete { get; set; }

	}
}
