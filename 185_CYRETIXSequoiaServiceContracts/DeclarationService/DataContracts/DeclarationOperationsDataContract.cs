/*
 * Declares the request and response message pairs used by the declaration service's operations,
 * one pair per region. Every class carries both DataContract and ProtoContract, so the same type
 * can go through WCF's DataContractSerializer and through protobuf-net: each member has a
 * DataMember for the first and a numbered ProtoMember tag for the second. Requests mostly name
 * what to act on, by Guid lists, EntityIdentifierDto values or code strings, and responses wrap
 * the resulting Dto objects. The only logic is a few constructors that pre-create lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts
{
    #region GetQuanebexRelatedDeclaration

    [DataContract]
    [ProtoContract]
    public class GetQuanebexRelatedDeclarationRequest
    {
        /// <summary>
        /// ProtoMember numbers are the protobuf-net field tags written on the wire. Renumbering a
        /// member breaks exchange with peers that use the old numbers, and a new member needs a
        /// number not yet used in its class.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public QuanebexInventoryDto QuanebexInventoryDto { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetQuanebexRelatedDeclarationResponse
    {
        /// <summary>
        /// Tag numbers only have to be unique within one class, so this 10 does not clash with the
        /// request's 10.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Dto.QuanebexRelatedDeclarationDto QuanebexRelatedDeclaration { get; set; }
    }

    #endregion

    #region GetDeclarationHeaderInformation

    [DataContract]
    [ProtoContract]
    public class GetDeclarationHeaderInformationRequest
    {
        /// <summary>
        /// protobuf-net writes no elements for either a null or an empty list. With no constructor
        /// creating the list, a receiver sees null in both cases.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<Guid> DeclarationIds { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetDeclarationHeaderInformationResponse
    {
        /// <summary>
        /// This list uses tag 5 rather than the 10 used elsewhere. The number is part of this
        /// message's wire format and must stay as it is.
        /// </summary>
        [DataMember]
        [ProtoMember(5)]
        public IList<Dto.DeclarationHeaderDto> DeclarationHeaders { get; set; }

        /// <summary>
        /// Creating the list up front lets a service add headers without a null check. protobuf-net
        /// runs this constructor when it deserializes, so an empty response arrives as an empty
        /// list. DataContractSerializer does not run constructors, so an instance deserialized by
        /// WCF can still hold null here.
        /// </summary>
        public GetDeclarationHeaderInformationResponse()
        {
            DeclarationHeaders = new List<Dto.DeclarationHeaderDto>();
        }
    }

    #endregion

    #region GetDeclarationItemInformation

    [DataContract]
    [ProtoContract]
    public class GetDeclarationItemInformationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<Guid> DeclarationItemIds { get; set; }

        /// <summary>
        /// An omitted value reads as false, the bool default, so subordinate records are only
        /// requested when a caller sets this explicitly.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public bool RetrieveSubordinateRecords { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetDeclarationItemInformationResponse
    {
        [DataMember]
        [ProtoMember(5)]
        public IList<Dto.DeclarationItemDto> DeclarationItems { get; set; }

        /// <summary>
        /// Same empty-list start as the header response, with the same caveat for
        /// DataContractSerializer.
        /// </summary>
        public GetDeclarationItemInformationResponse()
        {
            DeclarationItems = new List<Dto.DeclarationItemDto>();
        }
    }

    #endregion

    #region GetDeclarationReport

    [DataContract]
    [ProtoContract]
    public class GetDeclarationReportRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<Guid> DeclarationIds { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetDeclarationReportResponse
    {
        [DataMember]
        [ProtoMember(5)]
        public IList<Dto.DeclarationReportDto> DeclarationReportItems { get; set; }

        /// <summary>
        /// Same empty-list start as the other list responses.
        /// </summary>
        public GetDeclarationReportResponse()
        {
            DeclarationReportItems = new List<Dto.DeclarationReportDto>();
        }
    }

    #endregion

    #region GetCpcDetails

    [DataContract]
    [ProtoContract]
    public class GetCpcDetailsRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string CpcCode { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCpcDetailsResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public Dto.CpcDetailDto CpcDetail { get; set; }
    }

    #endregion

    #region GetCrmCpcDefaults

    [DataContract]
    [ProtoContract]
    public class GetCrmCpcDefaultsRequest
    {
        /// <summary>
        /// The CRM CPC defaults are looked up by an EntityIdentifierDto, whereas the other lookups
        /// in this file use a plain code string.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Events.Dto.EntityIdentifierDto EntityIdentifier { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCrmCpcDefaultsResponse
    {
        /// <summary>
        /// Unlike the header, item and report responses, this response has no constructor creating
        /// the list. It stays null until a service assigns it.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<Dto.CrmCpcDefaultDto> CrmCpcDefaults { get; set; }
    }

    #endregion

    #region CanDeleteDeclaration

    [DataContract]
    [ProtoContract]
    public class CanDeleteDeclarationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public Events.Dto.EntityIdentifierDto DeclarationIdentifier { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class CanDeleteDeclarationResponse
    {
        /// <summary>
        /// No constructor creates this list either, so a receiver must handle null as well as an
        /// empty list.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<string> Reasons { get; set; }
    }

    #endregion

    #region GetCommodityMeasureForDuty

    /// <summary>
    /// Combines a commodity code with three lookup DTOs from the LookupService Dto namespace and a
    /// free quota string. All five are sent together as one query.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCommodityMeasureForDutyRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string CommodityCode { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public CpcCodeLookupDto CustomsProcedureCode { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public PreferenceCodeLookupDto PreferenceCode { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public CountryLookupDto Country { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string Quota { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCommodityMeasureForDutyResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public Dto.CommodityMeasurePreferenceCorrelationDto CommodityMeasurePreferenceCorrelation { get; set; }
    }

    #endregion

    #region GetGbDeclarationByMucr

    [DataContract]
    [ProtoContract]
    public class GetGbDeclarationByMucrRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string Mucr { get; set; }

        /// <summary>
        /// When omitted this reads as false.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public bool DoNotLockDatabase { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetGbDeclarationByMucrResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public Dto.GbDeclarationDto Declaration { get; set; }
    }

    #endregion

    #region DetermineCfspFrontierDeclaration

    [DataContract]
    [ProtoContract]
    public class DetermineCfspFrontierDeclarationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<Events.Dto.EntityIdentifierDto> DeclarationsToCheck { get; set; }

        /// <summary>
        /// Starts with an empty list so a caller can add identifiers directly. Under
        /// DataContractSerializer the constructor is skipped and the list can still be null.
        /// </summary>
        public DetermineCfspFrontierDeclarationRequest()
        {
            DeclarationsToCheck = new List<Events.Dto.EntityIdentifierDto>();
        }
    }

    [DataContract]
    [ProtoContract]
    public class DetermineCfspFrontierDeclarationResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public Events.Dto.EntityIdentifierDto FrontierDeclarationIdentifier { get; set; }
    }

    #endregion

    #region GetDeclarationUcr

    [DataContract]
    [ProtoContract]
    public class GetDeclarationUcrRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public Events.Dto.EntityIdentifierDto DeclarationIdentifier { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetDeclarationUcrResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public string DeclarationUcr { get; set; }
    }

    #endregion

    #region GetGbDeclarationById

    [DataContract]
    [ProtoContract]
    public class GetGbDeclarationByIdRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public Events.Dto.EntityIdentifierDto DeclarationIdentifier { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetGbDeclarationByIdResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public Dto.GbDeclarationDto Declaration { get; set; }
    }

    #endregion

    #region GetGbDeclarationByDucr

    [DataContract]
    [ProtoContract]
    public class GetGbDeclarationByDucrRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string DeclarationUcr { get; set; }

        /// <summary>
        /// The part number travels as its own string next to the UCR rather than being joined into
        /// it.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string DeclarationUcrPartNumber { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetGbDeclarationByDucrResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public Dto.GbDeclarationDto Declaration { get; set; }
    }

    #endregion

    #region GetLastAcceptedResponse

    [DataContract]
    [ProtoContract]
    public class GetLastAcceptedResponseRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public Events.Dto.EntityIdentifierDto GbDeclarationIdentifier { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetLastAcceptedResponseResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public Dto.GbSadAcceptanceResponseDto AcceptanceResponse { get; set; }
    }

    #endregion

    #region SendDeclaration

    [DataContract]
    [ProtoContract]
    public class SendDeclarationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public Events.Dto.EntityIdentifierDto EntityIdentifier { get; set; }
    }

    /// <summary>
    /// This class has no members, so the message carries no data back.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendDeclarationResponse
    {
    }

    #endregion

    #region SaveCrmCpcDefaults

    [DataContract]
    [ProtoContract]
    public class SaveCrmCpcDefaultsRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public Events.Dto.EntityIdentifierDto ParentAccount { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public IList<Dto.CrmCpcDefaultDto> CrmCpcDefaults { get; set; }
    }

    /// <summary>
    /// Also member-less: saving the defaults returns no data.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SaveCrmCpcDefaultsResponse
    {
    }

    #endregion

    #region MapXmlToGbDeclaration

    [DataContract]
    [ProtoContract]
    public class MapXmlToGbDeclarationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string Xml { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class MapXmlToGbDeclarationResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public Dto.GbDeclarationDto GbDeclarationDto { get; set; }
    }

    #endregion

    #region UpdateGbDeclaration

    [DataContract]
    [ProtoContract]
    public class UpdateGbDeclarationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public Dto.GbDeclarationDto GbDeclaration { get; set; }
    }

    /// <summary>
    /// The response uses the same DTO type as the request, so a caller receives a GbDeclarationDto
    /// back from the update.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class UpdateGbDeclarationResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public Dto.GbDeclarationDto GbDeclaration { get; set; }
    }

    #endregion

    #region GetJobLinkedToDeclaration

    [DataContract]
    [ProtoContract]
    public class GetJobLinkedToDeclarationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public Events.Dto.EntityIdentifierDto DeclarationIdentifier { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetJobLinkedToDeclarationResponse
    {
        /// <summary>
        /// The job header type comes from the JobService contracts and is written fully qualified,
        /// because that namespace is not imported here.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public CYRETIX.Sequoia.Service.Contracts.JobService.Dto.JobHeaderDto JobHeaderDto { get; set; }
    }

    #endregion
}
