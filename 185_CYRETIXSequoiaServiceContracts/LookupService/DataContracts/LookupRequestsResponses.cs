// Written from their callers (ILookupService, the lookup service and its clients): the request/response pairs of the
// lookups that no file declared, in the shape of the other lookups (a FilterCriteriaDto query in, a list of lookup DTOs out).
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CommonDto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts
{
    #region GetAccountContactLookups

    /// <summary>
    /// Lookup responses here share one shape: a single list under protobuf field 10, whose tag byte
    /// is (10 &lt;&lt; 3) | 2 = 82, one byte because field numbers up to 15 fit the short form.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetAccountContactLookupsResponse
    {
        /// <summary>
        /// No initialiser sets this list and protobuf-net writes nothing for an empty one, so a
        /// reader may get null for zero contacts and should treat null as empty.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<AccountContactLookupDto> AccountContacts { get; set; }
    }
    #endregion

    #region GetAccountingSystemLookups

    /// <summary>
    /// Lookup requests share one shape too: a FilterCriteriaDto query and nothing else, so any
    /// extra input needs a new member with its own field number.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetAccountingSystemLookupsRequest
    {
        /// <summary>
        /// A null Query is sent as no field at all; a request without a query encodes to zero bytes
        /// and the service reads Query as null.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetAccountingSystemLookupsResponse
    {
        /// <summary>
        /// Each entry is written as its own field-10 record with a length prefix: two entries of 5
        /// bytes each take 2 × (1 + 1 + 5) = 14 bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<AccountingSystemLookupDto> AccountingSystemList { get; set; }
    }
    #endregion

    #region GetAccrualStatusLookups

    /// <summary>
    /// The class name doubles as its default WCF data contract name, so renaming the class changes
    /// the XML type name peers look for.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetAccrualStatusLookupsRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetAccrualStatusLookupsResponse
    {
        /// <summary>
        /// WCF names the XML element after the property, AccrualStatusList, while protobuf-net
        /// matches by number 10; renaming breaks XML peers only, renumbering breaks protobuf peers
        /// only.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<AccrualStatusLookupDto> AccrualStatusList { get; set; }
    }
    #endregion

    #region GetActualCostStatusLookups

    /// <summary>
    /// DataContractSerializer builds this object without running a constructor, which changes
    /// nothing here because the class gives Query no starting value.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetActualCostStatusLookupsRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetActualCostStatusLookupsResponse
    {
        /// <summary>
        /// The class does not implement IExtensibleDataObject, so members it does not declare are
        /// dropped when it is read, not passed on.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<ActualCostStatusLookupDto> ActualCostStatusList { get; set; }
    }
    #endregion

    #region GetAirWaybillStatusLookups

    /// <summary>
    /// Any member added here needs a number other than 10; giving 10 to a member of another type
    /// would make existing peers misread the bytes.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetAirWaybillStatusLookupsRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetAirWaybillStatusLookupsResponse
    {
        /// <summary>
        /// Result property names differ from lookup to lookup, here AirWaybillStatuses, so callers
        /// must read each response by its own declared name.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<AirWaybillStatusLookupDto> AirWaybillStatuses { get; set; }
    }
    #endregion

    #region GetAirWaybillTextLookups

    [DataContract]
    [ProtoContract]
    public class GetAirWaybillTextLookupsRequest
    {
        /// <summary>
        /// Query travels as a nested message after a one-byte tag and a length prefix: a 12-byte
        /// filter takes 1 + 1 + 12 = 14 bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetAirWaybillTextLookupsResponse
    {
        /// <summary>
        /// The length prefix grows to two bytes once an entry exceeds 127 bytes: a 200-byte entry
        /// takes 1 + 2 + 200 = 203 bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<AirWaybillTextLookupDto> AirWaybillTextList { get; set; }
    }
    #endregion

    #region GetCdsAdditionDeductionLookups

    [DataContract]
    [ProtoContract]
    public class GetCdsAdditionDeductionLookupsRequest
    {
        /// <summary>
        /// Each member carries both [DataMember] and [ProtoMember], one per serializer; a member
        /// marked for only one of them would travel in that format alone.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsAdditionDeductionLookupsResponse
    {
        /// <summary>
        /// protobuf-net appends each field-10 record to the same list as it reads, so entries
        /// arrive in the order the sender listed them.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsAdditionDeductionLookupDto> AdditionsDeductions { get; set; }
    }
    #endregion

    #region GetCdsAiStatementCodeLookups

    [DataContract]
    [ProtoContract]
    public class GetCdsAiStatementCodeLookupsRequest
    {
        /// <summary>
        /// The DataMember has no IsRequired, so WCF accepts a message with no Query element and
        /// leaves the property null.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsAiStatementCodeLookupsResponse
    {
        /// <summary>
        /// CdsAiStatementCodeLookups is the element name WCF writes in XML; protobuf-net ignores
        /// the name and writes only field number 10.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsAiStatementCodeLookupDto> CdsAiStatementCodeLookups { get; set; }
    }
    #endregion

    #region GetCdsAuthorisationHolderTypeLookups

    [DataContract]
    [ProtoContract]
    public class GetCdsAuthorisationHolderTypeLookupsRequest
    {
        /// <summary>
        /// protobuf-net needs a parameterless constructor to build this type on reading, which the
        /// implicit default constructor provides.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsAuthorisationHolderTypeLookupsResponse
    {
        /// <summary>
        /// Three entries of 20 bytes each encode to 3 × (1 + 1 + 20) = 66 bytes; an empty list
        /// encodes to nothing.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsAuthorisationHolderTypeLookupDto> CdsAuthorisationHolderTypes { get; set; }
    }
    #endregion

    #region GetCdsCommodityAdditionalCodeLookups

    [DataContract]
    [ProtoContract]
    public class GetCdsCommodityAdditionalCodeLookupsRequest
    {
        /// <summary>
        /// Query is a reference member, so protobuf-net writes it as a length-delimited record,
        /// wire type 2, never as a varint.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsCommodityAdditionalCodeLookupsResponse
    {
        /// <summary>
        /// Declared as IList&lt;&gt;, so callers get indexing and Count but should not cast the
        /// result to a particular list class.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsCommodityAdditionalCodeLookupDto> CdsCommodityAdditionalCodes { get; set; }
    }
    #endregion

    #region GetCdsDeclarationStatusLookups

    [DataContract]
    [ProtoContract]
    public class GetCdsDeclarationStatusLookupsRequest
    {
        /// <summary>
        /// FilterCriteriaDto must itself be readable by both serializers, because its members are
        /// written inside this request's field 10.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsDeclarationStatusLookupsResponse
    {
        /// <summary>
        /// Entries keep their order in both formats: XML elements are read in sequence and protobuf
        /// records are appended as read.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsDeclarationStatusLookupDto> CdsDeclarationStatusLookups { get; set; }
    }
    #endregion

    #region GetCdsDeclarationTemplateLookup

    /// <summary>
    /// Named with the singular Lookup, unlike most types here; as its WCF contract name it stays as
    /// spelled for XML peers.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCdsDeclarationTemplateLookupRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsDeclarationTemplateLookupResponse
    {
        /// <summary>
        /// The template entries are read from the XML element CdsDeclarationTemplateLookupList or
        /// from protobuf field 10, depending on the format in use.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsDeclarationTemplateLookupDto> CdsDeclarationTemplateLookupList { get; set; }
    }
    #endregion

    #region GetCdsDeclarationTypeLookups

    [DataContract]
    [ProtoContract]
    public class GetCdsDeclarationTypeLookupsRequest
    {
        /// <summary>
        /// If the caller sets no filter, nothing for this member goes on the protobuf wire and the
        /// service reads null.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsDeclarationTypeLookupsResponse
    {
        /// <summary>
        /// A response with zero entries and one with a null list encode identically under
        /// protobuf-net, as zero bytes, so the receiver cannot tell them apart.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsDeclarationTypeLookupDto> CdsDeclarationTypeLookups { get; set; }
    }
    #endregion

    #region GetCdsDeliveryTermLookups

    [DataContract]
    [ProtoContract]
    public class GetCdsDeliveryTermLookupsRequest
    {
        /// <summary>
        /// The filter's encoded size sets the request size: a 30-byte filter gives a 1 + 1 + 30 =
        /// 32-byte request.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsDeliveryTermLookupsResponse
    {
        /// <summary>
        /// A second list in this response would need its own unused field number; 10 is taken by
        /// DeliveryTerms.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsDeliveryTermLookupDto> DeliveryTerms { get; set; }
    }
    #endregion

    #region GetCdsDocumentCodeLookups

    [DataContract]
    [ProtoContract]
    public class GetCdsDocumentCodeLookupsRequest
    {
        /// <summary>
        /// Only Query crosses the wire; the class holds no other state, so two requests with equal
        /// filters encode to the same bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsDocumentCodeLookupsResponse
    {
        /// <summary>
        /// Four entries of 8 bytes each take 4 × (1 + 1 + 8) = 40 bytes on the protobuf wire.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsDocumentCodeLookupDto> CdsDocumentCodeLookups { get; set; }
    }
    #endregion

    #region GetCdsDocumentStatusLookups

    [DataContract]
    [ProtoContract]
    public class GetCdsDocumentStatusLookupsRequest
    {
        /// <summary>
        /// The property has a public setter, which both serializers use to assign the filter after
        /// creating the object.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsDocumentStatusLookupsResponse
    {
        /// <summary>
        /// A list with one entry whose own encoding is empty still costs two bytes: the tag 82 and
        /// a zero length.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsDocumentStatusLookupDto> CdsDocumentStatusLookups { get; set; }
    }
    #endregion

    #region GetCdsFiscalReferenceRoleLookups

    [DataContract]
    [ProtoContract]
    public class GetCdsFiscalReferenceRoleLookupsRequest
    {
        /// <summary>
        /// Same single-filter request as the other lookups; the service receives exactly what
        /// FilterCriteriaDto carries and nothing from this class.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsFiscalReferenceRoleLookupsResponse
    {
        /// <summary>
        /// CdsFiscalReferenceRoleLookups is read by name in XML and by number 10 in protobuf, so
        /// both must match what the sender uses.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsFiscalReferenceRoleLookupDto> CdsFiscalReferenceRoleLookups { get; set; }
    }
    #endregion

    #region GetCdsGoodsLocationLookups

    [DataContract]
    [ProtoContract]
    public class GetCdsGoodsLocationLookupsRequest
    {
        /// <summary>
        /// A request whose Query is set but holds only default values may encode to a field with
        /// zero length, 1 + 1 + 0 = 2 bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsGoodsLocationLookupsResponse
    {
        /// <summary>
        /// GoodsLocations is the result list; null here after a protobuf read means the sender had
        /// no entries or sent none.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsGoodsLocationLookupDto> GoodsLocations { get; set; }
    }
    #endregion

    #region GetCdsGuaranteeTypeLookup

    [DataContract]
    [ProtoContract]
    public class GetCdsGuaranteeTypeLookupRequest
    {
        /// <summary>
        /// Named with the singular Lookup; the class name is the WCF contract name and is kept as
        /// spelled.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsGuaranteeTypeLookupResponse
    {
        /// <summary>
        /// GuaranteeTypes holds the results; entries are appended one record at a time, so six
        /// entries mean six field-10 records.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsGuaranteeTypeLookupDto> GuaranteeTypes { get; set; }
    }
    #endregion

    #region GetCdsInternalDeclarationTypeLookups

    [DataContract]
    [ProtoContract]
    public class GetCdsInternalDeclarationTypeLookupsRequest
    {
        /// <summary>
        /// DataMember sets no Order, which does not matter here because the request has only one
        /// member.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsInternalDeclarationTypeLookupsResponse
    {
        /// <summary>
        /// The list elements are CdsInternalDeclarationTypeLookupDto records, each encoded as a
        /// nested message inside its own field-10 record.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsInternalDeclarationTypeLookupDto> CdsInternalDeclarationTypeLookups { get; set; }
    }
    #endregion

    #region GetCdsMeasurementUnitLookups

    /// <summary>
    /// Its request counterpart is GetCdsMeasurementUnitLookupsResquest, spelled that way, so code
    /// pairing the two must use that name.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCdsMeasurementUnitLookupsResponse
    {
        /// <summary>
        /// CdsMeasurementUnits holds the results; 127 is the largest entry size that still fits a
        /// one-byte length prefix.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsMeasurementUnitLookupDto> CdsMeasurementUnits { get; set; }
    }
    #endregion

    #region GetCdsMethodOfPaymentLookups

    [DataContract]
    [ProtoContract]
    public class GetCdsMethodOfPaymentLookupsRequest
    {
        /// <summary>
        /// The filter is nested, so a change to FilterCriteriaDto's members changes this request's
        /// encoding without any edit here.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsMethodOfPaymentLookupsResponse
    {
        /// <summary>
        /// Five entries of 10 bytes each take 5 × (1 + 1 + 10) = 60 bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsMethodOfPaymentLookupDto> CdsMethodOfPaymentLookups { get; set; }
    }
    #endregion

    #region GetCdsNatureOfTransactionLookups

    [DataContract]
    [ProtoContract]
    public class GetCdsNatureOfTransactionLookupsRequest
    {
        /// <summary>
        /// Query is the only member, so an empty request object and one with a null Query look the
        /// same to the service.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsNatureOfTransactionLookupsResponse
    {
        /// <summary>
        /// Result names here end in Lookups, but each response's list name still differs, so read
        /// CdsNatureOfTransactionLookups by this exact name.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsNatureOfTransactionLookupDto> CdsNatureOfTransactionLookups { get; set; }
    }
    #endregion

    #region GetCdsPackageTypeLookups

    [DataContract]
    [ProtoContract]
    public class GetCdsPackageTypeLookupsRequest
    {
        /// <summary>
        /// WCF's default contract namespace comes from the CLR namespace, so moving this class to
        /// another namespace changes the XML its peers expect.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsPackageTypeLookupsResponse
    {
        /// <summary>
        /// CdsPackageTypes is not initialised, so code building a response must create the list
        /// before adding entries.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsPackageTypeLookupDto> CdsPackageTypes { get; set; }
    }
    #endregion

    #region GetCdsPreferenceLookups

    [DataContract]
    [ProtoContract]
    public class GetCdsPreferenceLookupsRequest
    {
        /// <summary>
        /// protobuf-net keeps field 10 whatever the property is called, so a rename here is
        /// harmless to protobuf peers but not to XML peers.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsPreferenceLookupsResponse
    {
        /// <summary>
        /// An unset list and an empty list both leave the response with no bytes for this member
        /// under protobuf-net.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsPreferenceLookupDto> CdsPreferenceLookups { get; set; }
    }
    #endregion

    #region GetCdsPreviousDocumentCategoryLookups

    [DataContract]
    [ProtoContract]
    public class GetCdsPreviousDocumentCategoryLookupsRequest
    {
        /// <summary>
        /// The request class has no constructor logic, so a fresh instance always starts with Query
        /// null.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsPreviousDocumentCategoryLookupsResponse
    {
        /// <summary>
        /// PreviousDocumentCategories is the XML element name; a peer expecting another name would
        /// read no entries and leave the list null.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsPreviousDocumentCategoryLookupDto> PreviousDocumentCategories { get; set; }
    }
    #endregion

    #region GetCdsPreviousDocumentTypeLookups

    [DataContract]
    [ProtoContract]
    public class GetCdsPreviousDocumentTypeLookupsRequest
    {
        /// <summary>
        /// Both serializers set Query through its public setter after creating the object, not
        /// through a constructor argument.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsPreviousDocumentTypeLookupsResponse
    {
        /// <summary>
        /// Ten entries of 3 bytes each take 10 × (1 + 1 + 3) = 50 bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsPreviousDocumentTypeLookupDto> CdsPreviousDocumentTypes { get; set; }
    }
    #endregion

    #region GetCdsProcedureAdditionalCodeLookups

    [DataContract]
    [ProtoContract]
    public class GetCdsProcedureAdditionalCodeLookupsRequest
    {
        /// <summary>
        /// A query encoded in 300 bytes needs a two-byte length prefix, giving 1 + 2 + 300 = 303
        /// bytes for the request.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsProcedureAdditionalCodeLookupsResponse
    {
        /// <summary>
        /// CdsProcedureAdditionalCodes, like every list here, is written as repeated nested
        /// messages, one per entry.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsProcedureAdditionalCodeLookupDto> CdsProcedureAdditionalCodes { get; set; }
    }
    #endregion

    #region GetCdsProcedureCodeLookups

    [DataContract]
    [ProtoContract]
    public class GetCdsProcedureCodeLookupsRequest
    {
        /// <summary>
        /// The same one-member request shape as the other lookups; no member carries a lookup kind,
        /// so the operation is identified by the request's type.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsProcedureCodeLookupsResponse
    {
        /// <summary>
        /// CdsProcedureCodes may be null after a WCF read if the XML had no element for it, since
        /// DataContractSerializer does not run initialisers.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsProcedureCodeLookupDto> CdsProcedureCodes { get; set; }
    }
    #endregion

    #region GetCdsRepresentationLookup

    [DataContract]
    [ProtoContract]
    public class GetCdsRepresentationLookupRequest
    {
        /// <summary>
        /// Named with the singular Lookup and kept as spelled, since the class name is its WCF
        /// contract name.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsRepresentationLookupResponse
    {
        /// <summary>
        /// The representation entries travel under the member name CdsDeclarationStatusLookups, so
        /// code reading this response uses that name, and renaming it changes the XML element peers
        /// expect.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsRepresentationLookupDto> CdsDeclarationStatusLookups { get; set; }
    }
    #endregion

    #region GetCdsSupplyChainActorRoleLookups

    [DataContract]
    [ProtoContract]
    public class GetCdsSupplyChainActorRoleLookupsRequest
    {
        /// <summary>
        /// Query is optional on both formats: WCF does not require the element and protobuf-net
        /// treats a missing field as null.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsSupplyChainActorRoleLookupsResponse
    {
        /// <summary>
        /// Entries are CdsSupplyChainActorRoleLookupDto records; their own field numbers live
        /// inside each nested record, not on this class.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsSupplyChainActorRoleLookupDto> CdsSupplyChainActorRoleLookups { get; set; }
    }
    #endregion

    #region GetCdsTaxTypeLookups

    [DataContract]
    [ProtoContract]
    public class GetCdsTaxTypeLookupsRequest
    {
        /// <summary>
        /// A request carrying a 5-byte filter is 1 + 1 + 5 = 7 bytes on the protobuf wire.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsTaxTypeLookupsResponse
    {
        /// <summary>
        /// CdsTaxTypeLookups keeps the sender's order, entry by entry.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsTaxTypeLookupDto> CdsTaxTypeLookups { get; set; }
    }
    #endregion

    #region GetCdsValuationMethodLookups

    [DataContract]
    [ProtoContract]
    public class GetCdsValuationMethodLookupsRequest
    {
        /// <summary>
        /// Unknown members in an incoming request are dropped, since the class implements neither
        /// IExtensibleDataObject nor protobuf-net's IExtensible.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsValuationMethodLookupsResponse
    {
        /// <summary>
        /// Seven entries of 4 bytes each take 7 × (1 + 1 + 4) = 42 bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsValuationMethodLookupDto> CdsValuationMethodLookups { get; set; }
    }
    #endregion

    #region GetConsignmentSecurityDeclarationStatusLookups

    /// <summary>
    /// Same request shape as the other lookups; its class name is the contract name both sides must
    /// share.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetConsignmentSecurityDeclarationStatusLookupsRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetConsignmentSecurityDeclarationStatusLookupsResponse
    {
        /// <summary>
        /// ConsignmentSecurityDeclarationStatuses is the XML element name; protobuf-net reads it
        /// from field 10 alone.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<ConsignmentSecurityDeclarationStatusLookupDto> ConsignmentSecurityDeclarationStatuses { get; set; }
    }
    #endregion

    #region GetCpcMeasureGroupLookups

    [DataContract]
    [ProtoContract]
    public class GetCpcMeasureGroupLookupsRequest
    {
        /// <summary>
        /// With Query null, the encoded request is empty, zero bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCpcMeasureGroupLookupsResponse
    {
        /// <summary>
        /// A null CpcMeasureGroups after reading means no entries reached the reader; treat it as
        /// an empty result.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CpcMeasureGroupLookupDto> CpcMeasureGroups { get; set; }
    }
    #endregion

    #region GetCpcMeasureReliefAllowedLookups

    [DataContract]
    [ProtoContract]
    public class GetCpcMeasureReliefAllowedLookupsRequest
    {
        /// <summary>
        /// Changing the property type from FilterCriteriaDto would change the nested bytes under
        /// field 10 and break peers still sending the old type.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCpcMeasureReliefAllowedLookupsResponse
    {
        /// <summary>
        /// CpcMeasureReliefAllowed is a list despite its singular-sounding name; it holds one
        /// CpcMeasureReliefAllowedLookupDto per entry.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CpcMeasureReliefAllowedLookupDto> CpcMeasureReliefAllowed { get; set; }
    }
    #endregion

    #region GetCpcMeasureTypeLookups

    [DataContract]
    [ProtoContract]
    public class GetCpcMeasureTypeLookupsRequest
    {
        /// <summary>
        /// Any added member needs an unused field number and a DataMember, and the peer must know
        /// both to read it.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCpcMeasureTypeLookupsResponse
    {
        /// <summary>
        /// An entry of exactly 128 bytes already needs the two-byte length prefix: 1 + 2 + 128 =
        /// 131 bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CpcMeasureTypeLookupDto> CpcMeasureTypes { get; set; }
    }
    #endregion

    #region GetCtcAdditionalInformationCodeLookups

    /// <summary>
    /// A response with the one-list shape; its class name is the WCF contract name and stays as
    /// spelled.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCtcAdditionalInformationCodeLookupsResponse
    {
        /// <summary>
        /// CtcAdditionalInformationCodeLookups may be null after reading if the sender had no
        /// entries.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CtcAdditionalInformationCodeLookupDto> CtcAdditionalInformationCodeLookups { get; set; }
    }
    #endregion

    #region GetCtcAdditionalReferenceTypeLookup

    [DataContract]
    [ProtoContract]
    public class GetCtcAdditionalReferenceTypeLookupRequest
    {
        /// <summary>
        /// Named with the singular Lookup; the request carries only the filter.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCtcAdditionalReferenceTypeLookupResponse
    {
        /// <summary>
        /// CtcAdditionalReferenceTypeLookup is singular in name but holds any number of entries.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CtcAdditionalReferenceTypeLookupDto> CtcAdditionalReferenceTypeLookup { get; set; }
    }
    #endregion

    #region GetCtcCountryCodeLookups

    /// <summary>
    /// Same one-list response shape; its only member is field 10.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCtcCountryCodeLookupsResponse
    {
        /// <summary>
        /// Two entries of 60 bytes each take 2 × (1 + 1 + 60) = 124 bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CtcCountryCodeLookupDto> CtcCountryCodeLookups { get; set; }
    }
    #endregion

    #region GetCtcCustomsOfficeTransitExitLookups

    [DataContract]
    [ProtoContract]
    public class GetCtcCustomsOfficeTransitExitLookupsRequest
    {
        /// <summary>
        /// The filter is written inside field 10, so its size sets the request size: 9 filter bytes
        /// make an 11-byte request.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCtcCustomsOfficeTransitExitLookupsResponse
    {
        /// <summary>
        /// CtcCustomsOfficeTransitExitLookups holds the results in the order they were written.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CtcCustomsOfficeTransitExitLookupDto> CtcCustomsOfficeTransitExitLookups { get; set; }
    }
    #endregion

    #region GetCtcCustomsOfficeTransitLookups

    [DataContract]
    [ProtoContract]
    public class GetCtcCustomsOfficeTransitLookupsRequest
    {
        /// <summary>
        /// No initialiser sets Query, so a request must have it assigned before sending if the
        /// service is to see a filter.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCtcCustomsOfficeTransitLookupsResponse
    {
        /// <summary>
        /// An empty CtcCustomsOfficeTransitLookups list and a null one both encode to zero bytes
        /// under protobuf-net.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CtcCustomsOfficeTransitLookupDto> CtcCustomsOfficeTransitLookups { get; set; }
    }
    #endregion

    #region GetCtcDeclarationTypeLookups

    [DataContract]
    [ProtoContract]
    public class GetCtcDeclarationTypeLookupsRequest
    {
        /// <summary>
        /// Query is read by the element name Query in XML and by number 10 in protobuf.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCtcDeclarationTypeLookupsResponse
    {
        /// <summary>
        /// Each CtcDeclarationTypeLookupDto is encoded as its own nested message; three of 15 bytes
        /// take 3 × 17 = 51 bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CtcDeclarationTypeLookupDto> CtcDeclarationTypeLookups { get; set; }
    }
    #endregion

    #region GetCtcDeclarationTypeSecurityLookups

    [DataContract]
    [ProtoContract]
    public class GetCtcDeclarationTypeSecurityLookupsRequest
    {
        /// <summary>
        /// Identical request shape; only the class name distinguishes this lookup's message from
        /// the others.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCtcDeclarationTypeSecurityLookupsResponse
    {
        /// <summary>
        /// CtcDeclarationTypeSecurityLookups is not initialised, so code filling a response creates
        /// the list first.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CtcDeclarationTypeSecurityLookupDto> CtcDeclarationTypeSecurityLookups { get; set; }
    }
    #endregion

    #region GetCtcNotificationTypeLookups

    [DataContract]
    [ProtoContract]
    public class GetCtcNotificationTypeLookupsRequest
    {
        /// <summary>
        /// A request whose Query encodes to 127 bytes still has a one-byte length prefix: 1 + 1 +
        /// 127 = 129 bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCtcNotificationTypeLookupsResponse
    {
        /// <summary>
        /// Entries keep their sender order; duplicates are carried as separate entries, nothing
        /// merges them.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CtcNotificationTypeLookupDto> CtcNotificationTypeLookups { get; set; }
    }
    #endregion

    #region GetCtcPreviousDocumentExportTypeLookups

    [DataContract]
    [ProtoContract]
    public class GetCtcPreviousDocumentExportTypeLookupsRequest
    {
        /// <summary>
        /// The public setter lets both serializers assign Query after construction.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCtcPreviousDocumentExportTypeLookupsResponse
    {
        /// <summary>
        /// CtcPreviousDocumentExportTypeLookups is the exact element name WCF peers must use.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CtcPreviousDocumentExportTypeLookupDto> CtcPreviousDocumentExportTypeLookups { get; set; }
    }
    #endregion

    #region GetCtcSpecificCircumstanceIndicatorCodeLookups

    [DataContract]
    [ProtoContract]
    public class GetCtcSpecificCircumstanceIndicatorCodeLookupsRequest
    {
        /// <summary>
        /// Same single-filter request; its data contract name is the class name.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCtcSpecificCircumstanceIndicatorCodeLookupsResponse
    {
        /// <summary>
        /// Twelve entries of 6 bytes each take 12 × (1 + 1 + 6) = 96 bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CtcSpecificCircumstanceIndicatorCodeLookupDto> CtcSpecificCircumstanceIndicatorCodeLookups { get; set; }
    }
    #endregion

    #region GetCtcStatusLookups

    [DataContract]
    [ProtoContract]
    public class GetCtcStatusLookupsRequest
    {
        /// <summary>
        /// protobuf-net writes nothing for a null Query, so the service cannot tell a null filter
        /// from a request that omitted it.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCtcStatusLookupsResponse
    {
        /// <summary>
        /// CtcStatusLookups may be null after reading, so callers check it before iterating.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CtcStatusLookupDto> CtcStatusLookups { get; set; }
    }
    #endregion

    #region GetCtcTransportChargesMethodOfPaymentLookups

    [DataContract]
    [ProtoContract]
    public class GetCtcTransportChargesMethodOfPaymentLookupsRequest
    {
        /// <summary>
        /// Query is a nested message under wire type 2, so its tag byte is 82 like every list entry
        /// here.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCtcTransportChargesMethodOfPaymentLookupsResponse
    {
        /// <summary>
        /// A response with one 1-byte entry takes 1 + 1 + 1 = 3 bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CtcTransportChargesMethodOfPaymentLookupDto> CtcTransportChargesMethodOfPaymentLookups { get; set; }
    }
    #endregion

    #region GetCtcTransportModeCodeLookups

    [DataContract]
    [ProtoContract]
    public class GetCtcTransportModeCodeLookupsRequest
    {
        /// <summary>
        /// DataMember without IsRequired leaves Query optional in XML.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCtcTransportModeCodeLookupsResponse
    {
        /// <summary>
        /// TransportModeCodes is the member name for this lookup's results; it does not follow the
        /// Ctc prefix of the class name.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CtcTransportModeCodeLookupDto> TransportModeCodes { get; set; }
    }
    #endregion

    #region GetCustomsOfficeLookups

    [DataContract]
    [ProtoContract]
    public class GetCustomsOfficeLookupsRequest
    {
        /// <summary>
        /// The class has a single member, so member order, which WCF otherwise sorts by name, never
        /// matters here.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCustomsOfficeLookupsResponse
    {
        /// <summary>
        /// CustomsOffices holds one CustomsOfficeLookupDto per field-10 record.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CustomsOfficeLookupDto> CustomsOffices { get; set; }
    }
    #endregion

    #region GetDanPrefixLookups

    [DataContract]
    [ProtoContract]
    public class GetDanPrefixLookupsRequest
    {
        /// <summary>
        /// Unknown members in an incoming request are not kept, since no extension-data interface
        /// is implemented.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetDanPrefixLookupsResponse
    {
        /// <summary>
        /// Eight entries of 25 bytes each take 8 × (1 + 1 + 25) = 216 bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<DanPrefixLookupDto> DanPrefixRecords { get; set; }
    }
    #endregion

    #region GetDepStateLookups

    [DataContract]
    [ProtoContract]
    public class GetDepStateLookupsRequest
    {
        /// <summary>
        /// Same request shape; the class name identifies the lookup to WCF.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetDepStateLookupsResponse
    {
        /// <summary>
        /// DepStateLookups is read by name in XML and by field number in protobuf.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<DepStateLookupDto> DepStateLookups { get; set; }
    }
    #endregion

    #region GetDestinationCountryLookups

    /// <summary>
    /// Same one-list response shape; its field 10 tag byte is 82.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetDestinationCountryLookupsResponse
    {
        /// <summary>
        /// A null DestinationCountryLookups after reading means no entries were sent.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<DestinationCountryLookupDto> DestinationCountryLookups { get; set; }
    }
    #endregion

    #region GetDistributedClientSettingLookup

    [DataContract]
    [ProtoContract]
    public class GetDistributedClientSettingLookupRequest
    {
        /// <summary>
        /// Named with the singular Lookup and kept as spelled, since the class name is the contract
        /// name.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetDistributedClientSettingLookupResponse
    {
        /// <summary>
        /// DistributedClientSettings holds one DistributedClientSettingLookupDto per entry, in the
        /// order written.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<DistributedClientSettingLookupDto> DistributedClientSettings { get; set; }
    }
    #endregion

    #region GetExemptionCodeLookups

    [DataContract]
    [ProtoContract]
    public class GetExemptionCodeLookupsRequest
    {
        /// <summary>
        /// A filter of 2 bytes gives a 1 + 1 + 2 = 4-byte request.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetExemptionCodeLookupsResponse
    {
        /// <summary>
        /// The entries are CsdExemptionCodeLookupDto records, and each one's own members are
        /// encoded inside its field-10 record.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CsdExemptionCodeLookupDto> ExemptionCodes { get; set; }
    }
    #endregion

    #region GetFecInstructionLookups

    [DataContract]
    [ProtoContract]
    public class GetFecInstructionLookupsRequest
    {
        /// <summary>
        /// A fresh instance starts with Query null, since nothing assigns it.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetFecInstructionLookupsResponse
    {
        /// <summary>
        /// FecInstructionRecords may arrive null if the sender had none.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<FecInstructionLookupDto> FecInstructionRecords { get; set; }
    }
    #endregion

    #region GetFwbStatusLookups

    [DataContract]
    [ProtoContract]
    public class GetFwbStatusLookupsRequest
    {
        /// <summary>
        /// Query is optional on both formats, so the service reads null when it is absent.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetFwbStatusLookupsResponse
    {
        /// <summary>
        /// Two entries of 300 bytes each take 2 × (1 + 2 + 300) = 606 bytes, each needing a
        /// two-byte length prefix.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<FwbStatusLookupDto> FwbStatuses { get; set; }
    }
    #endregion

    #region GetHeliosCountryGroupLookups

    [DataContract]
    [ProtoContract]
    public class GetHeliosCountryGroupLookupsRequest
    {
        /// <summary>
        /// Same request shape; renaming the class changes its WCF contract name.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetHeliosCountryGroupLookupsResponse
    {
        /// <summary>
        /// HeliosCountryGroups keeps the sender's order.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<HeliosCountryGroupLookupDto> HeliosCountryGroups { get; set; }
    }
    #endregion

    #region GetHeliosCurrencyCodeLookups

    [DataContract]
    [ProtoContract]
    public class GetHeliosCurrencyCodeLookupsRequest
    {
        /// <summary>
        /// The request carries no state beyond Query, so equal filters give equal encodings.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetHeliosCurrencyCodeLookupsResponse
    {
        /// <summary>
        /// An empty HeliosCurrencyCodeLookups list encodes to nothing and may read back as null.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<HeliosCurrencyCodeLookupDto> HeliosCurrencyCodeLookups { get; set; }
    }
    #endregion

    #region GetIataOtherChargeCodeLookups

    [DataContract]
    [ProtoContract]
    public class GetIataOtherChargeCodeLookupsRequest
    {
        /// <summary>
        /// Query is set through its public setter by both serializers.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetIataOtherChargeCodeLookupsResponse
    {
        /// <summary>
        /// IataOtherChargeCodes is the exact XML element name for this lookup's results.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IataOtherChargeCodeLookupDto> IataOtherChargeCodes { get; set; }
    }
    #endregion

    #region GetIataSpecialHandlingCodeLookups

    [DataContract]
    [ProtoContract]
    public class GetIataSpecialHandlingCodeLookupsRequest
    {
        /// <summary>
        /// Same single-filter request; field 10 is its only protobuf field.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetIataSpecialHandlingCodeLookupsResponse
    {
        /// <summary>
        /// Nine entries of 11 bytes each take 9 × (1 + 1 + 11) = 117 bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IataSpecialHandlingCodeLookupDto> IataSpecialHandlingCodes { get; set; }
    }
    #endregion

    #region GetIcsAdditionalInformationCodeLookups

    [DataContract]
    [ProtoContract]
    public class GetIcsAdditionalInformationCodeLookupsRequest
    {
        /// <summary>
        /// A null Query is simply left off the wire.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetIcsAdditionalInformationCodeLookupsResponse
    {
        /// <summary>
        /// IcsAdditionalInformationCodeLookups is not initialised, so a response builder creates it
        /// first.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsAdditionalInformationCodeLookupDto> IcsAdditionalInformationCodeLookups { get; set; }
    }
    #endregion

    #region GetIcsAdditionalInformationCodeSubsetLookups

    [DataContract]
    [ProtoContract]
    public class GetIcsAdditionalInformationCodeSubsetLookupsRequest
    {
        /// <summary>
        /// Same request shape as the other lookups; its class name is its contract name.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetIcsAdditionalInformationCodeSubsetLookupsResponse
    {
        /// <summary>
        /// Each IcsAdditionalInformationCodeSubsetLookupDto is a nested message under field 10.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsAdditionalInformationCodeSubsetLookupDto> IcsAdditionalInformationCodeSubsetLookups { get; set; }
    }
    #endregion

    #region GetIcsAdditionalSupplyChainActorRoleCodeLookups

    [DataContract]
    [ProtoContract]
    public class GetIcsAdditionalSupplyChainActorRoleCodeLookupsRequest
    {
        /// <summary>
        /// Query has no IsRequired, so WCF accepts a request without it.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetIcsAdditionalSupplyChainActorRoleCodeLookupsResponse
    {
        /// <summary>
        /// IcsAdditionalSupplyChainActorRoleCodeLookups keeps entries in sender order.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsAdditionalSupplyChainActorRoleCodeLookupDto> IcsAdditionalSupplyChainActorRoleCodeLookups { get; set; }
    }
    #endregion

    #region GetIcsCodeLookups

    [DataContract]
    [ProtoContract]
    public class GetIcsCodeLookupsRequest
    {
        /// <summary>
        /// A 40-byte filter gives a 1 + 1 + 40 = 42-byte request.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetIcsCodeLookupsResponse
    {
        /// <summary>
        /// A null IcsCodeLookups after reading means the sender wrote no entries.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsCodeLookupDto> IcsCodeLookups { get; set; }
    }
    #endregion

    #region GetIcsContainerPackedStatusLookups

    [DataContract]
    [ProtoContract]
    public class GetIcsContainerPackedStatusLookupsRequest
    {
        /// <summary>
        /// Unknown members in incoming data are dropped on reading.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetIcsContainerPackedStatusLookupsResponse
    {
        /// <summary>
        /// IcsContainerPackedStatusLookups is read by name in XML and by number 10 in protobuf.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsContainerPackedStatusLookupDto> IcsContainerPackedStatusLookups { get; set; }
    }
    #endregion

    #region GetIcsContainerSizeAndTypeIdentificationLookups

    [DataContract]
    [ProtoContract]
    public class GetIcsContainerSizeAndTypeIdentificationLookupsRequest
    {
        /// <summary>
        /// Same single-filter request; the filter's members travel nested inside field 10.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetIcsContainerSizeAndTypeIdentificationLookupsResponse
    {
        /// <summary>
        /// Three entries of 130 bytes each take 3 × (1 + 2 + 130) = 399 bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsContainerSizeAndTypeIdentificationLookupDto> IcsContainerSizeAndTypeIdentificationLookups { get; set; }
    }
    #endregion

    #region GetIcsContainerSupplierTypeCodeLookups

    [DataContract]
    [ProtoContract]
    public class GetIcsContainerSupplierTypeCodeLookupsRequest
    {
        /// <summary>
        /// A fresh request has Query null until it is assigned.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetIcsContainerSupplierTypeCodeLookupsResponse
    {
        /// <summary>
        /// IcsContainerSupplierTypeCodeLookups may be null after reading; callers treat null as
        /// empty.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsContainerSupplierTypeCodeLookupDto> IcsContainerSupplierTypeCodeLookups { get; set; }
    }
    #endregion

    #region GetIcsCustomsOfficeOfFirstEntryLookups

    [DataContract]
    [ProtoContract]
    public class GetIcsCustomsOfficeOfFirstEntryLookupsRequest
    {
        /// <summary>
        /// Renaming the class would change its WCF contract name and break XML peers.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetIcsCustomsOfficeOfFirstEntryLookupsResponse
    {
        /// <summary>
        /// Entries are appended in order; duplicates stay as separate entries.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsCustomsOfficeOfFirstEntryLookupDto> IcsCustomsOfficeOfFirstEntryLookups { get; set; }
    }
    #endregion

    #region GetIcsDeclarationStatusLookups

    [DataContract]
    [ProtoContract]
    public class GetIcsDeclarationStatusLookupsRequest
    {
        /// <summary>
        /// Same request shape; only the class name sets it apart.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetIcsDeclarationStatusLookupsResponse
    {
        /// <summary>
        /// IcsDeclarationStatusLookups is the exact XML element name for this lookup.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsDeclarationStatusLookupDto> IcsDeclarationStatusLookups { get; set; }
    }
    #endregion

    #region GetIcsDeclarationTemplateLookup

    [DataContract]
    [ProtoContract]
    public class GetIcsDeclarationTemplateLookupRequest
    {
        /// <summary>
        /// Named with the singular Lookup, kept as spelled for its contract name.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetIcsDeclarationTemplateLookupResponse
    {
        /// <summary>
        /// IcsDeclarationTemplateLookupList holds one IcsDeclarationTemplateLookupDto per entry.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsDeclarationTemplateLookupDto> IcsDeclarationTemplateLookupList { get; set; }
    }
    #endregion

    #region GetIcsDeclarationValidationRuleLookups

    [DataContract]
    [ProtoContract]
    public class GetIcsDeclarationValidationRuleLookupsRequest
    {
        /// <summary>
        /// A null Query encodes to zero bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetIcsDeclarationValidationRuleLookupsResponse
    {
        /// <summary>
        /// The list name IcsDeclarationValidationRules differs from its element type name,
        /// IcsDeclarationValidationRulesLookupDto; callers use both as declared.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsDeclarationValidationRulesLookupDto> IcsDeclarationValidationRules { get; set; }
    }
    #endregion

    #region GetIcsDocumentTypeCommonLookups

    [DataContract]
    [ProtoContract]
    public class GetIcsDocumentTypeCommonLookupsRequest
    {
        /// <summary>
        /// Query is assigned through its public setter.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetIcsDocumentTypeCommonLookupsResponse
    {
        /// <summary>
        /// Six entries of 7 bytes each take 6 × (1 + 1 + 7) = 54 bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsDocumentTypeCommonLookupDto> IcsDocumentTypeCommonLookups { get; set; }
    }
    #endregion

    #region GetIcsKindOfPackagesLookups

    [DataContract]
    [ProtoContract]
    public class GetIcsKindOfPackagesLookupsRequest
    {
        /// <summary>
        /// Same single-filter request; field 10 carries the whole filter.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetIcsKindOfPackagesLookupsResponse
    {
        /// <summary>
        /// IcsKindOfPackagesLookups may arrive null if empty.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsKindOfPackagesLookupDto> IcsKindOfPackagesLookups { get; set; }
    }
    #endregion

    #region GetIcsRepresentativeStatusCodeLookups

    [DataContract]
    [ProtoContract]
    public class GetIcsRepresentativeStatusCodeLookupsRequest
    {
        /// <summary>
        /// Query is optional in both formats.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetIcsRepresentativeStatusCodeLookupsResponse
    {
        /// <summary>
        /// IcsRepresentativeStatusCodeLookups keeps sender order.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsRepresentativeStatusCodeLookupDto> IcsRepresentativeStatusCodeLookups { get; set; }
    }
    #endregion

    #region GetIcsSpecificCircumstanceIndicatorLookups

    [DataContract]
    [ProtoContract]
    public class GetIcsSpecificCircumstanceIndicatorLookupsRequest
    {
        /// <summary>
        /// A filter of 128 bytes needs a two-byte prefix: 1 + 2 + 128 = 131 bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetIcsSpecificCircumstanceIndicatorLookupsResponse
    {
        /// <summary>
        /// Each IcsSpecificCircumstanceIndicatorLookupDto is its own nested field-10 record.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsSpecificCircumstanceIndicatorLookupDto> IcsSpecificCircumstanceIndicatorLookups { get; set; }
    }
    #endregion

    #region GetIcsTransportChargesMethodOfPaymentLookups

    [DataContract]
    [ProtoContract]
    public class GetIcsTransportChargesMethodOfPaymentLookupsRequest
    {
        /// <summary>
        /// Same request shape; the class name is the contract name.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetIcsTransportChargesMethodOfPaymentLookupsResponse
    {
        /// <summary>
        /// IcsTransportChargesMethodOfPaymentLookups is not initialised by the class.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsTransportChargesMethodOfPaymentLookupDto> IcsTransportChargesMethodOfPaymentLookups { get; set; }
    }
    #endregion

    #region GetIcsTransportDocumentTypeLookups

    [DataContract]
    [ProtoContract]
    public class GetIcsTransportDocumentTypeLookupsRequest
    {
        /// <summary>
        /// A fresh request has no filter until Query is set.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetIcsTransportDocumentTypeLookupsResponse
    {
        /// <summary>
        /// Four entries of 50 bytes each take 4 × (1 + 1 + 50) = 208 bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsTransportDocumentTypeLookupDto> IcsTransportDocumentTypeLookups { get; set; }
    }
    #endregion

    #region GetIcsTransportModeLookups

    [DataContract]
    [ProtoContract]
    public class GetIcsTransportModeLookupsRequest
    {
        /// <summary>
        /// Unknown members in incoming data are not kept.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetIcsTransportModeLookupsResponse
    {
        /// <summary>
        /// IcsTransportModeLookups is read by name in XML and by number in protobuf.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsTransportModeLookupDto> IcsTransportModeLookups { get; set; }
    }
    #endregion

    #region GetIcsTypeOfIdentificationOfMeansOfTransportLookups

    [DataContract]
    [ProtoContract]
    public class GetIcsTypeOfIdentificationOfMeansOfTransportLookupsRequest
    {
        /// <summary>
        /// Same single-filter request; renaming the class changes the XML type name.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetIcsTypeOfIdentificationOfMeansOfTransportLookupsResponse
    {
        /// <summary>
        /// IcsTypeOfIdentificationOfMeansOfTransportLookups may be null after reading.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsTypeOfIdentificationOfMeansOfTransportLookupDto> IcsTypeOfIdentificationOfMeansOfTransportLookups { get; set; }
    }
    #endregion

    #region GetIcsTypeOfMeansOfTransportLookups

    [DataContract]
    [ProtoContract]
    public class GetIcsTypeOfMeansOfTransportLookupsRequest
    {
        /// <summary>
        /// A 20-byte filter gives a 22-byte request.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetIcsTypeOfMeansOfTransportLookupsResponse
    {
        /// <summary>
        /// IcsTypeOfMeansOfTransportLookups keeps entries in the order written.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsTypeOfMeansOfTransportLookupDto> IcsTypeOfMeansOfTransportLookups { get; set; }
    }
    #endregion

    #region GetIcsUnDangerousGoodsCodeLookups

    [DataContract]
    [ProtoContract]
    public class GetIcsUnDangerousGoodsCodeLookupsRequest
    {
        /// <summary>
        /// Query is optional; the service sees null when it is absent.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetIcsUnDangerousGoodsCodeLookupsResponse
    {
        /// <summary>
        /// Each IcsUnDangerousGoodsCodeLookupDto is a nested message under field 10.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsUnDangerousGoodsCodeLookupDto> IcsUnDangerousGoodsCodeLookups { get; set; }
    }
    #endregion

    #region GetIcsUnLocodeLookups

    [DataContract]
    [ProtoContract]
    public class GetIcsUnLocodeLookupsRequest
    {
        /// <summary>
        /// Same request shape; its only field number is 10.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetIcsUnLocodeLookupsResponse
    {
        /// <summary>
        /// Fifteen entries of 9 bytes each take 15 × (1 + 1 + 9) = 165 bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<IcsUnLocodeLookupDto> IcsUnLocodeLookups { get; set; }
    }
    #endregion

    #region GetInventoryLinkedExportQuasalixErrorCodeLookups

    [DataContract]
    [ProtoContract]
    public class GetInventoryLinkedExportQuasalixErrorCodeLookupsRequest
    {
        /// <summary>
        /// A null Query is left off the wire.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetInventoryLinkedExportQuasalixErrorCodeLookupsResponse
    {
        /// <summary>
        /// InventoryLinkedExportQuasalixErrorCodes is the exact element name for this lookup.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<InventoryLinkedExportQuasalixErrorCodeLookupDto> InventoryLinkedExportQuasalixErrorCodes { get; set; }
    }
    #endregion

    #region GetJobCostingChargeCodeLookups

    [DataContract]
    [ProtoContract]
    public class GetJobCostingChargeCodeLookupsRequest
    {
        /// <summary>
        /// Query is set through its public setter by both serializers.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetJobCostingChargeCodeLookupsResponse
    {
        /// <summary>
        /// JobCostingChargeCodeList may arrive null when empty.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<JobCostingChargeCodeLookupDto> JobCostingChargeCodeList { get; set; }
    }
    #endregion

    #region GetJobCostingExchangeRateLookup

    [DataContract]
    [ProtoContract]
    public class GetJobCostingExchangeRateLookupRequest
    {
        /// <summary>
        /// Named with the singular Lookup, kept as spelled for its contract name.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetJobCostingExchangeRateLookupResponse
    {
        /// <summary>
        /// ExchangeRates holds one JobCostingExchangeRateLookupDto per entry, in sender order.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<JobCostingExchangeRateLookupDto> ExchangeRates { get; set; }
    }
    #endregion

    #region GetJobCostingSalesInvoiceStatusLookups

    [DataContract]
    [ProtoContract]
    public class GetJobCostingSalesInvoiceStatusLookupsRequest
    {
        /// <summary>
        /// Same single-filter request shape.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetJobCostingSalesInvoiceStatusLookupsResponse
    {
        /// <summary>
        /// JobCostingSalesInvoiceStatusList is not initialised by the class.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<JobCostingSalesInvoiceStatusLookupDto> JobCostingSalesInvoiceStatusList { get; set; }
    }
    #endregion

    #region GetJobCostingStatusLookups

    [DataContract]
    [ProtoContract]
    public class GetJobCostingStatusLookupsRequest
    {
        /// <summary>
        /// A fresh request starts with Query null.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetJobCostingStatusLookupsResponse
    {
        /// <summary>
        /// Two entries of 1 byte each take 2 × (1 + 1 + 1) = 6 bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<JobCostingStatusLookupDto> JobCostingStatusList { get; set; }
    }
    #endregion

    #region GetJobCostingTermsOfPaymentLookups

    [DataContract]
    [ProtoContract]
    public class GetJobCostingTermsOfPaymentLookupsRequest
    {
        /// <summary>
        /// Unknown members in incoming data are dropped.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetJobCostingTermsOfPaymentLookupsResponse
    {
        /// <summary>
        /// JobCostingTermsOfPaymentList is read by name in XML and by number in protobuf.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<JobCostingTermsOfPaymentLookupDto> JobCostingTermsOfPaymentList { get; set; }
    }
    #endregion

    #region GetJobCostingVatCodeLookups

    [DataContract]
    [ProtoContract]
    public class GetJobCostingVatCodeLookupsRequest
    {
        /// <summary>
        /// Query is optional in both formats.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetJobCostingVatCodeLookupsResponse
    {
        /// <summary>
        /// VatCodes may be null after reading.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<JobCostingVatCodeLookupDto> VatCodes { get; set; }
    }
    #endregion

    #region GetMeansOfTransportTypeLookups

    [DataContract]
    [ProtoContract]
    public class GetMeansOfTransportTypeLookupsRequest
    {
        /// <summary>
        /// Same request shape; the class name identifies the lookup to WCF.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetMeansOfTransportTypeLookupsResponse
    {
        /// <summary>
        /// MeansOfTransportTypeLookups keeps sender order.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<MeansOfTransportTypeLookupDto> MeansOfTransportTypeLookups { get; set; }
    }
    #endregion

    #region GetMeasureProcessCodeLookups

    [DataContract]
    [ProtoContract]
    public class GetMeasureProcessCodeLookupsRequest
    {
        /// <summary>
        /// A 70-byte filter gives a 1 + 1 + 70 = 72-byte request.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetMeasureProcessCodeLookupsResponse
    {
        /// <summary>
        /// MeasureProcessCode is singular in name but holds a list of MeasureProcessCodeLookupDto
        /// entries.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<MeasureProcessCodeLookupDto> MeasureProcessCode { get; set; }
    }
    #endregion

    #region GetMessagingBadgeLookups

    [DataContract]
    [ProtoContract]
    public class GetMessagingBadgeLookupsRequest
    {
        /// <summary>
        /// A null Query encodes to nothing.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetMessagingBadgeLookupsResponse
    {
        /// <summary>
        /// Badges holds one MessagingBadgeLookupDto per field-10 record.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<MessagingBadgeLookupDto> Badges { get; set; }
    }
    #endregion

    #region GetMovementGuaranteeStatusLookup

    [DataContract]
    [ProtoContract]
    public class GetMovementGuaranteeStatusLookupRequest
    {
        /// <summary>
        /// Named with the singular Lookup, kept as spelled.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetMovementGuaranteeStatusLookupResponse
    {
        /// <summary>
        /// MovementGuaranteeStatusList may arrive null when empty.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<MovementGuaranteeStatusLookupDto> MovementGuaranteeStatusList { get; set; }
    }
    #endregion

    #region GetNctsArrivalStatusLookup

    [DataContract]
    [ProtoContract]
    public class GetNctsArrivalStatusLookupRequest
    {
        /// <summary>
        /// Named with the singular Lookup; its only member is the filter.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetNctsArrivalStatusLookupResponse
    {
        /// <summary>
        /// Five entries of 200 bytes each take 5 × (1 + 2 + 200) = 1015 bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<NctsArrivalStatusLookupDto> NctsArrivalStatusList { get; set; }
    }
    #endregion

    #region GetNctsControlResultCodeLookups

    [DataContract]
    [ProtoContract]
    public class GetNctsControlResultCodeLookupsRequest
    {
        /// <summary>
        /// Same single-filter request shape.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetNctsControlResultCodeLookupsResponse
    {
        /// <summary>
        /// NctsControlResultCodes keeps sender order.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<NctsControlResultCodeLookupDto> NctsControlResultCodes { get; set; }
    }
    #endregion

    #region GetNctsDeclarationTypeLookups

    [DataContract]
    [ProtoContract]
    public class GetNctsDeclarationTypeLookupsRequest
    {
        /// <summary>
        /// Query is assigned through its public setter.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetNctsDeclarationTypeLookupsResponse
    {
        /// <summary>
        /// NctsDeclarationTypes is read by name in XML and by number 10 in protobuf.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<NctsDeclarationTypeLookupDto> NctsDeclarationTypes { get; set; }
    }
    #endregion

    #region GetNctsGuaranteeTypeLookups

    [DataContract]
    [ProtoContract]
    public class GetNctsGuaranteeTypeLookupsRequest
    {
        /// <summary>
        /// A fresh request has Query null.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetNctsGuaranteeTypeLookupsResponse
    {
        /// <summary>
        /// NctsGuaranteeTypes is not initialised by the class.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<NctsGuaranteeTypeLookupDto> NctsGuaranteeTypes { get; set; }
    }
    #endregion

    #region GetNctsPreviousDocumentTypeLookups

    [DataContract]
    [ProtoContract]
    public class GetNctsPreviousDocumentTypeLookupsRequest
    {
        /// <summary>
        /// Query is optional in both formats.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetNctsPreviousDocumentTypeLookupsResponse
    {
        /// <summary>
        /// Each NctsPreviousDocumentTypeLookupDto is its own nested record.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<NctsPreviousDocumentTypeLookupDto> NctsPreviousDocumentTypes { get; set; }
    }
    #endregion

    #region GetNctsProcedureTypeLookups

    [DataContract]
    [ProtoContract]
    public class GetNctsProcedureTypeLookupsRequest
    {
        /// <summary>
        /// Same request shape; the class name is its contract name.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetNctsProcedureTypeLookupsResponse
    {
        /// <summary>
        /// NctsProcedureTypes may be null after reading.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<NctsProcedureTypeLookupDto> NctsProcedureTypes { get; set; }
    }
    #endregion

    #region GetNctsProducedDocumentCodeLookups

    [DataContract]
    [ProtoContract]
    public class GetNctsProducedDocumentCodeLookupsRequest
    {
        /// <summary>
        /// A 3-byte filter gives a 5-byte request.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetNctsProducedDocumentCodeLookupsResponse
    {
        /// <summary>
        /// NctsProducedDocumentCodes keeps entries in the order written.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<NctsProducedDocumentCodeLookupDto> NctsProducedDocumentCodes { get; set; }
    }
    #endregion

    #region GetNctsSpecialMentionCodeLookups

    [DataContract]
    [ProtoContract]
    public class GetNctsSpecialMentionCodeLookupsRequest
    {
        /// <summary>
        /// Unknown members in incoming data are not kept.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetNctsSpecialMentionCodeLookupsResponse
    {
        /// <summary>
        /// Eleven entries of 12 bytes each take 11 × (1 + 1 + 12) = 154 bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<NctsSpecialMentionCodeLookupDto> NctsSpecialMentionCodes { get; set; }
    }
    #endregion

    #region GetNctsSpecificCircumstanceIndicatorLookups

    [DataContract]
    [ProtoContract]
    public class GetNctsSpecificCircumstanceIndicatorLookupsRequest
    {
        /// <summary>
        /// Same single-filter request.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetNctsSpecificCircumstanceIndicatorLookupsResponse
    {
        /// <summary>
        /// NctsSpecificCircumstanceIndicators is the exact XML element name.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<NctsSpecificCircumstanceIndicatorLookupDto> NctsSpecificCircumstanceIndicators { get; set; }
    }
    #endregion

    #region GetNctsStatusLookup

    [DataContract]
    [ProtoContract]
    public class GetNctsStatusLookupRequest
    {
        /// <summary>
        /// Named with the singular Lookup, kept as spelled.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetNctsStatusLookupResponse
    {
        /// <summary>
        /// NctsStatusList may arrive null when empty.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<NctsStatusLookupDto> NctsStatusList { get; set; }
    }
    #endregion

    #region GetOfficeOfDestinationLookups

    [DataContract]
    [ProtoContract]
    public class GetOfficeOfDestinationLookupsRequest
    {
        /// <summary>
        /// A null Query is left off the wire.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetOfficeOfDestinationLookupsResponse
    {
        /// <summary>
        /// OfficeOfDestinationLookups holds one OfficeOfDestinationLookupDto per entry.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<OfficeOfDestinationLookupDto> OfficeOfDestinationLookups { get; set; }
    }
    #endregion

    #region GetPurchaseInvoiceStatusLookups

    [DataContract]
    [ProtoContract]
    public class GetPurchaseInvoiceStatusLookupsRequest
    {
        /// <summary>
        /// Same request shape.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetPurchaseInvoiceStatusLookupsResponse
    {
        /// <summary>
        /// PurchaseInvoiceStatusList keeps sender order.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<PurchaseInvoiceStatusLookupDto> PurchaseInvoiceStatusList { get; set; }
    }
    #endregion

    #region GetQuasalixSupervisingOfficeLookups

    [DataContract]
    [ProtoContract]
    public class GetQuasalixSupervisingOfficeLookupsRequest
    {
        /// <summary>
        /// Query is optional in both formats.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetQuasalixSupervisingOfficeLookupsResponse
    {
        /// <summary>
        /// QuasalixSupervisingOfficeRecords is read by name in XML and by number in protobuf.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<QuasalixSupervisingOfficeLookupDto> QuasalixSupervisingOfficeRecords { get; set; }
    }
    #endregion

    #region GetRegulatedEntityCategoryLookups

    [DataContract]
    [ProtoContract]
    public class GetRegulatedEntityCategoryLookupsRequest
    {
        /// <summary>
        /// A fresh request starts with Query null.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetRegulatedEntityCategoryLookupsResponse
    {
        /// <summary>
        /// The entries are CsdRegulatedEntityCategoryLookupDto records under the name
        /// RegulatedEntityCategories.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CsdRegulatedEntityCategoryLookupDto> RegulatedEntityCategories { get; set; }
    }
    #endregion

    #region GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookups

    /// <summary>
    /// Same one-list response shape; its single field is number 10.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookupsResponse
    {
        /// <summary>
        /// CustomsOfficesOfFirstArrival may be null after reading; callers treat that as empty.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<SafetyAndSecurityCustomsOfficeOfFirstArrivalLookupDto> CustomsOfficesOfFirstArrival { get; set; }
    }
    #endregion

    #region GetSafetyAndSecurityDeclarationValidationRuleLookups

    /// <summary>
    /// Same single-filter request; the class name is its WCF contract name.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetSafetyAndSecurityDeclarationValidationRuleLookupsRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }
    #endregion

    #region GetSafetyAndSecurityDocumentCertificateLookups

    /// <summary>
    /// Same request shape; renaming it changes its XML type name.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetSafetyAndSecurityDocumentCertificateLookupsRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }
    #endregion

    #region GetSafetyAndSecuritySpecialMentionsLookups

    /// <summary>
    /// Same request shape; Query is its only member and field 10 its only number.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetSafetyAndSecuritySpecialMentionsLookupsRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }
    #endregion

    #region GetSaleStatusLookups

    [DataContract]
    [ProtoContract]
    public class GetSaleStatusLookupsRequest
    {
        /// <summary>
        /// A 14-byte filter gives a 16-byte request.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetSaleStatusLookupsResponse
    {
        /// <summary>
        /// SaleStatusList keeps sender order.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<SaleStatusLookupDto> SaleStatusList { get; set; }
    }
    #endregion

    #region GetScreeningMethodLookups

    [DataContract]
    [ProtoContract]
    public class GetScreeningMethodLookupsRequest
    {
        /// <summary>
        /// Query is set through its public setter.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetScreeningMethodLookupsResponse
    {
        /// <summary>
        /// ScreeningMethods holds CsdScreeningMethodLookupDto entries, one per field-10 record.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CsdScreeningMethodLookupDto> ScreeningMethods { get; set; }
    }
    #endregion

    #region GetStockRemovalStateLookups

    [DataContract]
    [ProtoContract]
    public class GetStockRemovalStateLookupsRequest
    {
        /// <summary>
        /// Unknown members in incoming data are dropped.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetStockRemovalStateLookupsResponse
    {
        /// <summary>
        /// StockRemovalStates may arrive null when empty.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<StockRemovalStateLookupDto> StockRemovalStates { get; set; }
    }
    #endregion

    #region GetTransferBatchStatusLookups

    [DataContract]
    [ProtoContract]
    public class GetTransferBatchStatusLookupsRequest
    {
        /// <summary>
        /// Same single-filter request.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetTransferBatchStatusLookupsResponse
    {
        /// <summary>
        /// Three entries of 2 bytes each take 3 × (1 + 1 + 2) = 12 bytes.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<TransferBatchStatusLookupDto> TransferBatchStatusList { get; set; }
    }
    #endregion

    #region GetVehicleRegistrationLookup

    /// <summary>
    /// Named with the singular Lookup, kept as spelled for its contract name.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetVehicleRegistrationLookupRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetVehicleRegistrationLookupResponse
    {
        /// <summary>
        /// VehicleRegistrationList is read by name in XML and by number 10 in protobuf.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<VehicleRegistrationLookupDto> VehicleRegistrationList { get; set; }
    }
    #endregion

    #region GetCdsMeasurementUnitLookups (the request spelled as ILookupService and its callers spell it)
    /// <summary>
    /// The class name, spelled Resquest, is its WCF data contract name and the name
    /// GetCdsMeasurementUnitLookupsResponse is paired with, so it stays as spelled.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCdsMeasurementUnitLookupsResquest
    {
        /// <summary>
        /// Query is optional; a null filter is sent as no field.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }
    #endregion

    #region GetCdsDeclarationValidationRules
    /// <summary>
    /// Named without the Lookup suffix the other types use; the class name is still its contract
    /// name and stays as spelled.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCdsDeclarationValidationRulesRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public FilterCriteriaDto Query { get; set; }
    }

    [DataContract]
    [ProtoContract]
    public class GetCdsDeclarationValidationRulesResponse
    {
        /// <summary>
        /// CdsDeclarationValidationRules holds CdsDeclarationValidationRulesLookupDto entries in
        /// sender order and may be null after reading.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsDeclarationValidationRulesLookupDto> CdsDeclarationValidationRules { get; set; }
    }
    #endregion
}
