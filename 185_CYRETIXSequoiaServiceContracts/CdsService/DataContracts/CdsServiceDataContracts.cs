/*
 * Defines the request, response and fault message types for the CDS service operations, each a
 * property bag with no behaviour beyond a few constructors that start collections empty. Every
 * class is marked for WCF data-contract serialization, and most also for protobuf-net, so the same
 * object can travel over either encoding. Requests and responses are paired by name, one pair per
 * operation. Fault classes are sent in place of a response and mostly signal an error by their
 * type alone. Payload shapes come from DTO types defined in the imported namespaces.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
	/// <summary>
	/// Carries only the local reference number; the report list and the readiness flag come back in
	/// the paired response below.
	/// </summary>
	[DataContract]
	[global::ProtoBuf.ProtoContract]
	public class GetFinalSupplementaryDeclarationReportRequest
	{
		/// <summary>
		/// Protobuf tags in this file step by ten (10, 20, 30…), which leaves room to add members
		/// between existing ones. A tag already in use must keep its number and type, because
		/// protobuf-net matches fields on the wire by tag, not by property name.
		/// </summary>
		[DataMember]
		[global::ProtoBuf.ProtoMember(10)]
		public string LocalReferenceNumber { get; set; }
	}

	[DataContract]
	[global::ProtoBuf.ProtoContract]
	public class GetFinalSupplementaryDeclarationReportResponse
	{
		[DataMember]
		[global::ProtoBuf.ProtoMember(10)]
		public IList<FinalSupplementaryDeclarationReportDto> FinalSupplementaryDeclarations { get; set; }

		/// <summary>
		/// This flag is a separate field beside the report list, so a caller can read the waiting
		/// state whatever the list holds, including when it is empty or null.
		/// </summary>
		[DataMember]
		[global::ProtoBuf.ProtoMember(20)]
		public bool WaitingForHeliosToNotifyReportReady { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetOfflineImportDeclarationRequest
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public EntityIdentifierDto DeclarationToGet { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class DeleteOfflineImportDeclarationRequest
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public EntityIdentifierDto DeclarationToDelete { get; set; }

		/// <summary>
		/// An unset bool arrives as false, so a request that omits this member gets the non-hard
		/// delete path.
		/// </summary>
		[DataMember]
		[ProtoBuf.ProtoMember(20)]
		public bool HardDelete { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetOfflineImportDeclarationResponse
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public CdsOfflineImportDeclarationDto FetchedDeclaration { get; set; }
	}

	/// <summary>
	/// Empty responses like this one give an operation with nothing to return a typed reply that
	/// both serializers still handle; adding members later only needs new tags.
	/// </summary>
	[DataContract]
	[ProtoBuf.ProtoContract]
	public class DeleteOfflineImportDeclarationResponse
	{
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class SaveOfflineImportDeclarationResponse
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public CdsOfflineImportDeclarationDto SavedDeclaration { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class SaveOfflineImportDeclarationRequest
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public CdsOfflineImportDeclarationDto DeclarationToSave { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class SaveDeclarationTemplateRequest
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public CdsDeclarationTemplateDto DeclarationTemplate { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class SaveDeclarationTemplateResultResponse
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public SaveCdsDeclarationTemplateResultDto SaveResult { get; set; }
	}

	[DataContract]
	[global::ProtoBuf.ProtoContract]
	public class UpdateDocumentUploadStatusRequest
	{
		[DataMember]
		[global::ProtoBuf.ProtoMember(10)]
		public string LocalReferenceNumber { get; set; }

		[DataMember]
		[global::ProtoBuf.ProtoMember(20)]
		public string FileName { get; set; }

		/// <summary>
		/// protobuf-net writes an enum as its underlying integer, so renumbering or reordering
		/// members of this enum changes what a peer built against the old values reads.
		/// </summary>
		[DataMember]
		[global::ProtoBuf.ProtoMember(30)]
		public CdsDocumentUploadStatusEnum UploadStatus { get; set; }

		[DataMember]
		[global::ProtoBuf.ProtoMember(40)]
		public string UploadReference { get; set; }

		[DataMember]
		[global::ProtoBuf.ProtoMember(50)]
		public DateTime StatusDate { get; set; }

		[DataMember]
		[global::ProtoBuf.ProtoMember(60)]
		public string UploadFileName { get; set; }
	}
		
	[DataContract]
	[global::ProtoBuf.ProtoContract]
	public class UpdateDocumentUploadStatusResponse
	{
	}

	/// <summary>
	/// The constructor starts the list empty so code building the fault can add messages without a
	/// null check. DataContractSerializer does not run constructors when it deserializes, so a
	/// receiver should still allow for a null list.
	/// </summary>
	[DataContract]
	public class CdsGoodsLocationValidationFault
	{
		[DataMember]
		[global::ProtoBuf.ProtoMember(10)]
		public IList<string> ValidationErrors { get; set; }

		public CdsGoodsLocationValidationFault()
		{
			ValidationErrors = new List<string>();
		}
	}

	/// <summary>
	/// Faults with no members, like this one and the others below, carry no detail; the condition
	/// is conveyed only by which fault type is raised.
	/// </summary>
	[DataContract]
	public class DeclarationUcrAndPartCombinationAlreadyUsedFault
	{
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class DeleteGoodsLocationRequest
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public EntityIdentifierDto GoodsLocationIdentifier { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class DeleteGoodsLocationResponse
	{
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetCdsDeclarationTemplateInformationRequest
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public EntityIdentifierDto AccountIdentifier { get; set; }
	}

	/// <summary>
	/// The document and its declaration are sent as two separate identifiers, and both are part of
	/// the request.
	/// </summary>
	[DataContract]
	[ProtoBuf.ProtoContract]
	public class DeleteCdsUploadDocumentRequest
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public EntityIdentifierDto DocumentIdentifier { get; set; }

		[DataMember]
		[ProtoBuf.ProtoMember(20)]
		public EntityIdentifierDto AssociatedDeclarationIdentifier { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class DeleteCdsUploadDocumentResponse
	{
	}

	[DataContract]
	public class UnableToDeleteSequoiaGeneratedDocumentFault
	{
	}

	[DataContract]
	public class StatusPreventsDocumentFromBeingDeletedFault
	{
	}

	/// <summary>
	/// All three values travel together; ReportingPeriod is a plain DateTime and defaults to
	/// DateTime.MinValue when a caller leaves it unset.
	/// </summary>
	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetCfspDeclarationsRequest
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public DateTime ReportingPeriod { get; set; }

		[DataMember]
		[ProtoBuf.ProtoMember(20)]
		public string AuthorisedTraderEori { get; set; }

		[DataMember]
		[ProtoBuf.ProtoMember(30)]
		public string BranchReference { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetCfspDeclarationsResponse
	{
		/// <summary>
		/// There is no constructor here, so CfspDeclarations stays null until the service assigns
		/// it; callers should not assume an empty list.
		/// </summary>
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public IList<CalculatedCfspDeclarationDto> CfspDeclarations { get; set; }
	}

	[DataContract]
	public class CdsOfflineImportDeclarationLinkedToStockRecordFault
	{
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class UpdateCdsMessageLogActionByMessageIdRequest
	{
		/// <summary>
		/// MessageId is an int, so an unset value reads back as 0 and cannot be told apart from a
		/// real 0.
		/// </summary>
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public int MessageId { get; set; }

		[DataMember]
		[ProtoBuf.ProtoMember(20)]
		public string MessageAction { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class UpdateCdsMessageLogActionByMessageIdResponse
	{
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetRawOfflineExportMessageRequest
	{
		/// <summary>
		/// A Guid is a value type, so an unset id arrives as Guid.Empty rather than null, unlike
		/// the nullable HeliosMessageId in SaveCdsMessageLogRequest.
		/// </summary>
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public Guid HeliosMessageId { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetRawOfflineExportMessageResponse
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public string Message { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetCdsOfflineExportAssociatedDeclarationRequest
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public string MovementReferenceNumber { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetCdsOfflineExportAssociatedDeclarationResponse
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public CdsDeclarationDto Declaration { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class SaveCdsOfflineExportAssociatedDeclarationRequest
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public CdsDeclarationDto AssociatedCdsDeclaration { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class SaveCdsOfflineExportAssociatedDeclarationResponse
	{
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class UpdateDataWarehouseCdsDeclarationsRequest
	{
		/// <summary>
		/// The list is not initialised here, so a request built without assigning it sends null
		/// rather than an empty list.
		/// </summary>
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public IList<EntityIdentifierDto> CdsDeclarationIdentifiers { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class UpdateDataWarehouseCdsDeclarationsResponse
	{
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GenerateImportDeclarationReportRequest
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public EntityIdentifierDto CdsDeclarationIdentifier { get; set; }

		/// <summary>
		/// Both flags default to false when omitted, so a caller only needs to set the one it wants
		/// switched on.
		/// </summary>
		[DataMember]
		[ProtoBuf.ProtoMember(20)]
		public bool SuppressPrint { get; set; }

		[DataMember]
		[ProtoBuf.ProtoMember(30)]
		public bool IsPreLodgedDeclarationReport { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GenerateImportDeclarationReportResponse
	{
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetAvailableGoodsLocationQualifiersRequest
	{
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetAvailableGoodsLocationQualifiersResponse
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public IList<CdsGoodsLocationQualifierDto> GoodsLocationQualifiers { get; set; }

		/// <summary>
		/// Starting with an empty list means a sender that finds no qualifiers still returns a
		/// usable collection instead of null.
		/// </summary>
		public GetAvailableGoodsLocationQualifiersResponse()
		{
			GoodsLocationQualifiers = new List<CdsGoodsLocationQualifierDto>();
		}
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetAvailableGoodsLocationTypesRequest
	{
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetAvailableGoodsLocationTypesResponse
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public IList<CdsGoodsLocationTypeDto> GoodsLocationTypes { get; set; }

		public GetAvailableGoodsLocationTypesResponse()
		{
			GoodsLocationTypes = new List<CdsGoodsLocationTypeDto>();
		}
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class DeleteCdsDeclarationRequest
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public EntityIdentifierDto CdsDeclarationIdentifier { get; set; }

		/// <summary>
		/// These two strings are optional as far as this type goes; nothing here checks them, so
		/// any rule about them lives in the service.
		/// </summary>
		[DataMember]
		[ProtoBuf.ProtoMember(20)]
		public string ReasonForDeletion { get; set; }

		[DataMember]
		[ProtoBuf.ProtoMember(30)]
		public string SupersedingMovementReferenceNumber { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class DeleteCdsDeclarationResponse
	{
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetCdsMessagesRequest
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public string LocalReferenceNumber { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetCdsMessagesResponse
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public IList<CdsMessageDto> CdsDeclarationMessages { get; set; }

		public GetCdsMessagesResponse()
		{
			// As with the other list responses, the empty list lets the service add messages one
			// by one without checking for null first.
			CdsDeclarationMessages = new List<CdsMessageDto>();
		}
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetTransportChargesMethodOfPaymentRequest
	{
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetTransportChargesMethodOfPaymentResponse
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public IList<CdsTransportChargesMethodOfPaymentDto> TransportChargesMethodsOfPayment { get; set; }

		public GetTransportChargesMethodOfPaymentResponse()
		{
			TransportChargesMethodsOfPayment = new List<CdsTransportChargesMethodOfPaymentDto>();
		}
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class JobAssociationInformationRequest
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public EntityIdentifierDto DeclarationIdentifier { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class JobAssociationInformationResponse
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public JobAssociationInformationDto CdsJobAssociationInformation { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetMaximumNumberOfItemsAllowedRequest
	{
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetMaximumNumberOfItemsAllowedResponse
	{
		/// <summary>
		/// When no maximum is set, this reads back as 0, the int default.
		/// </summary>
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public int MaximumNumberOfItemsAllowed { get; set; }
	}

	[DataContract]
	public class ReasonForDeletionRequiredFault
	{
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class SaveCdsMessageLogRequest
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public string LocalReferenceNumber { get; set; }

		[DataMember]
		[ProtoBuf.ProtoMember(20)]
		public string MessageRequest { get; set; }

		[DataMember]
		[ProtoBuf.ProtoMember(30)]
		public int MessageId { get; set; }

		[DataMember]
		[ProtoBuf.ProtoMember(40)]
		public string MessageType { get; set; }

		[DataMember]
		[ProtoBuf.ProtoMember(50)]
		public string MessageAction { get; set; }

		[DataMember]
		[ProtoBuf.ProtoMember(60)]
		public DateTime SubmittedOn { get; set; }

		[DataMember]
		[ProtoBuf.ProtoMember(70)]
		public string SubmittedBy { get; set; }

		/// <summary>
		/// Nullable, so a log entry can be saved without a Helios id; a null value is simply left
		/// out of the protobuf stream rather than sent as Guid.Empty.
		/// </summary>
		[DataMember]
		[ProtoBuf.ProtoMember(80)]
		public Guid? HeliosMessageId { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class SaveCdsMessageLogResponse
	{
	}

	/// <summary>
	/// Unlike the empty faults, this one is also a protobuf contract and carries validation
	/// messages, so a caller can show why the delete was refused.
	/// </summary>
	[DataContract]
	[ProtoBuf.ProtoContract]
	public class UnableToDeleteCdsDeclarationFault
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public IList<string> ValidationErrors { get; set; }

		public UnableToDeleteCdsDeclarationFault()
		{
			ValidationErrors = new List<string>();
		}
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetSpecificCircumstanceTypesRequest
	{
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetSpecificCircumstanceTypesResponse
	{
		/// <summary>
		/// No constructor initialises this list, so it stays null until assigned, which differs
		/// from the neighbouring responses that start theirs empty.
		/// </summary>
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public IList<CdsSpecificCircumstanceTypeDto> SpecificCircumstanceTypes { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetRawMessageRequest
	{
		/// <summary>
		/// Both the Guid and the local reference number are sent; nothing in this type requires
		/// either one, and an unset Guid arrives as Guid.Empty.
		/// </summary>
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public Guid HeliosMessageId { get; set; }

		[DataMember]
		[ProtoBuf.ProtoMember(20)]
		public string LocalReferenceNumber { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetRawMessageResponse
	{
		/// <summary>
		/// The raw message comes back as a single string rather than a parsed object, so callers
		/// parse it themselves if they need its fields.
		/// </summary>
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public string XmlMessage { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetReportInformationRequest
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public EntityIdentifierDto DeclarationIdentifier { get; set; }
	}

	[DataContract]
	[ProtoBuf.ProtoContract]
	public class GetReportInformationResponse
	{
		[DataMember]
		[ProtoBuf.ProtoMember(10)]
		public CdsDeclarationDto CdsDeclaration { get; set; }

		[DataMember]
		[ProtoBuf.ProtoMember(20)]
		public string OrganisationName { get; set; }

		[DataMember]
		[ProtoBuf.ProtoMember(30)]
		public string SiteName { get; set; }

		/// <summary>
		/// A Dictionary rejects duplicate and null keys, so each string key maps to exactly one
		/// rate; protobuf-net sends it as a repeated set of key/value pairs.
		/// </summary>
		[DataMember]
		[ProtoBuf.ProtoMember(40)]
		public Dictionary<string, decimal> ExchangeRates { get; set; }

		[DataMember]
		[ProtoBuf.ProtoMember(50)]
		public IList<CdsItemLevelTaxDto> CdsNotificationTaxDetails { get; set; }

		[DataMember]
		[ProtoBuf.ProtoMember(60)]
		public Dictionary<string, CdsTaxTypeLookupDto> TaxTypes { get; set; }

		[DataMember]
		[ProtoBuf.ProtoMember(70)]
		public CdsBankDetailsDto BankDetails { get; set; }

		[DataMember]
		[ProtoBuf.ProtoMember(80)]
		public string PaymentReference { get; set; }

		/// <summary>
		/// Only the two dictionaries and the tax list are created here; CdsDeclaration, BankDetails
		/// and the string members stay null until the service fills them.
		/// </summary>
		public GetReportInformationResponse()
		{
			ExchangeRates = new Dictionary<string, decimal>();
			CdsNotificationTaxDetails = new List<CdsItemLevelTaxDto>();
			TaxTypes = new Dictionary<string, CdsTaxTypeLookupDto>();
		}
	}
}
