/*
 * Defines the serializable data shapes for import control declarations: a full declaration record,
 * a lighter search-result record, the party, place, package, transport and consignment types they
 * nest, and small response records named by message code. Every class carries both
 * DataContract/DataMember and ProtoContract/ProtoMember attributes. The same object can therefore
 * go through the data-contract serializer, which matches members by name, or through protobuf-net,
 * which matches them by integer tag. No class holds logic; data moves only by nesting objects and
 * lists. Every collection property starts as an empty list, so builders can add items without a
 * null check.
 */
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto {
    using System.Runtime.Serialization;
    using System;
    using System.Collections.Generic;
    using ProtoBuf;
    
    
    /// <summary>
    /// This Declaration XML is being implemented for the Import import control system for safety and
    /// security declarations.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    [ProtoContract]
    public class IcsDeclarationDto : object {
        
        /// <summary>
        /// Non-nullable, so a declaration built without assigning an id still carries a Guid value
        /// rather than null; nothing here can signal "no id yet" through this property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(50)]
        public System.Guid IcsDeclarationId {get;set;}
        
        /// <summary>
        /// The identifier type comes from the events contracts. IcsFindResultDto.Parent uses the
        /// same type, so a search result and a full declaration refer to their parent in the same
        /// shape.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(60)]
        public CYRETIX.Sequoia.Service.Contracts.Events.Dto.EntityIdentifierDto Parent {get;set;}
        
        /// <summary>
        /// The unique conveyance reference of the declaration
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(75)]
        public string UniqueConsignmentReference {get;set;}
        
        /// <summary>
        /// The local reference number of the declaration
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(100)]
        public string LocalReferenceNumber {get;set;}
        
        /// <summary>
        /// protobuf-net writes each field behind a key of (tag &lt;&lt; 3) | wire type. A string
        /// uses wire type 2, so tag 200 gives the key 1602, which takes two varint bytes. Gaps
        /// between tags cost nothing on the wire. Renumbering a tag stops existing protobuf data
        /// from mapping back onto this member.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(200)]
        public string MovementReferenceNumber {get;set;}
        
        /// <summary>
        /// When null, this property is left out of the protobuf stream and is written as a nil
        /// element by the data-contract serializer, so readers in both formats get null back rather
        /// than a default date. The Utc suffix is not enforced, because DateTime keeps its own Kind
        /// and nothing here converts it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(400)]
        public System.Nullable<System.DateTime> AcceptanceDateUtc {get;set;}
        
        /// <summary>
        /// Holds the numeric status, while the text form sits in DeclarationStatusDescription. The
        /// two are set independently and nothing keeps them consistent, so code that changes one
        /// must also update the other.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(500)]
        public System.Nullable<int> DeclarationStatus {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(600)]
        public string DeclarationStatusDescription {get;set;}
        
        /// <summary>
        /// Nullable like the status it accompanies. A status can be present with no date, or the
        /// other way round, since no code ties the two together.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(700)]
        public System.Nullable<System.DateTime> StatusDateTimeUtc {get;set;}
        
        /// <summary>
        /// This element indicates whether or not the declaration applies to a commercial, postal or
        /// international diplomatic and representation shipment
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(800)]
        public string SpecificCircumstanceIndicator {get;set;}
        
        /// <summary>
        /// This element indicates whether or not the goods on the consignment shipment are re-entering
        /// the European Union
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(900)]
        public System.Nullable<int> ReEntryIndicator {get;set;}
        
        /// <summary>
        /// This Information identifies the name / identification and address of the representative of
        /// the carrier, where they are not the carrier
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(1000)]
        public IcsPartyDto Representative {get;set;}
        
        /// <summary>
        /// Paired with Representative at tag 1000, but both are optional on their own. A
        /// representation status can arrive with a null Representative.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(1100)]
        public System.Nullable<int> RepresentationStatus {get;set;}
        
        /// <summary>
        /// A single object, unlike the passive transport means, which IcsGoodsShipmentDto and
        /// IcsHouseConsignmentItemDto hold as lists.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(1200)]
        public IcsActiveBorderTransportMeansDto ActiveBorderTransportMeans {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(1400)]
        public IcsDeclarationConsignmentDto Consignment {get;set;}
        
        /// <summary>
        /// Uses the same IcsPartyDto shape as Representative, Buyer and Seller. A change to
        /// IcsPartyDto changes all four roles at once.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(1500)]
        public IcsPartyDto Declarant {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(1600)]
        public string CustomsOfficeOfFirstEntryReferenceNumber {get;set;}
        
        /// <summary>
        /// The same name appears on IcsMessageSummaryDto under tag 45. Tags are scoped to their
        /// class, so the two never clash, and each copy has to be filled separately.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(1675)]
        public string LocalReferenceNumberSuffix {get;set;}
        
        /// <summary>
        /// The audit fields keep the user as text in CreatedBy and ModifiedBy. Only the modifier
        /// also gets a Guid, ModifiedByUserId; nothing derives one of these from the other.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(1700)]
        public string CreatedBy {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(1800)]
        public System.Nullable<System.DateTime> CreatedOn {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(1900)]
        public string ModifiedBy {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(2000)]
        public System.Nullable<System.DateTime> ModifiedOn {get;set;}
        
        /// <summary>
        /// Non-nullable, unlike the nullable ModifiedOn beside it. A record that was never modified
        /// still carries a Guid value here while ModifiedOn can be null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(2100)]
        public System.Guid ModifiedByUserId {get;set;}
        
        /// <summary>
        /// Tag 1650 falls between 1600 and 1675 even though the member is declared last.
        /// Declaration order has no effect: protobuf-net matches by tag and the data-contract
        /// serializer matches by name. protobuf-net runs the initializer and appends incoming
        /// entries to this list. The data-contract serializer skips constructors and initializers,
        /// so after data-contract deserialization the list can be null when the element is absent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(1650)]
        public List<IcsMessageSummaryDto> MessageSummary {get;set;} = new List<IcsMessageSummaryDto>();
    }
    
    /// <summary>
    /// A flattened subset of a declaration for search results. The status is a single string rather
    /// than a number plus description, and the consignment reference is named ReferenceUcr. The
    /// tags run 10 to 110 in steps of 10 and are numbered on their own. LocalReferenceNumber, for
    /// example, is tag 30 here but tag 100 on IcsDeclarationDto, so protobuf data from one class
    /// cannot be read as the other.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    [ProtoContract]
    public class IcsFindResultDto : object {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(10)]
        public CYRETIX.Sequoia.Service.Contracts.Events.Dto.EntityIdentifierDto Parent {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(20)]
        public System.Guid IcsDeclarationId {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(30)]
        public string LocalReferenceNumber {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(40)]
        public string MovementReferenceNumber {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(50)]
        public string ReferenceUcr {get;set;}
        
        /// <summary>
        /// Text only, with no numeric code alongside. Code that fills it from IcsDeclarationDto has
        /// to choose which of DeclarationStatus or DeclarationStatusDescription to turn into this
        /// string.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(60)]
        public string Status {get;set;}
        
        /// <summary>
        /// Unlike StatusDateTimeUtc on the full declaration, the name carries no Utc suffix. No
        /// conversion happens here, so the Kind of the value is whatever the caller set.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(70)]
        public System.Nullable<System.DateTime> StatusDate {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(80)]
        public string CreatedBy {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(90)]
        public System.Nullable<System.DateTime> CreatedOn {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(100)]
        public string ModifiedBy {get;set;}
        
        /// <summary>
        /// No ModifiedByUserId appears in this shape, so a search result identifies the modifier
        /// only by the ModifiedBy text.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(110)]
        public System.Nullable<System.DateTime> ModifiedOn {get;set;}
    }
    
    /// <summary>
    /// Groups the buyer and seller parties, the routing countries, the transport documents and
    /// equipment, and passive transport means. It is nested once, through
    /// IcsHouseConsignmentDto.GoodsShipment.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    [ProtoContract]
    public class IcsGoodsShipmentDto : object {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(100)]
        public IcsPartyDto Buyer {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(200)]
        public IcsPartyDto Seller {get;set;}
        
        /// <summary>
        /// Both serializers keep list order, so the routing countries come back in the order they
        /// were added. An example: adding entries A then B comes back as A then B.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(300)]
        public List<IcsRoutingCountryDto> RoutingCountries {get;set;} = new List<IcsRoutingCountryDto>();
        
        /// <summary>
        /// The same list type also sits on IcsHouseConsignmentItemDto. Passive transport means can
        /// be given at shipment level and at item level, and nothing here merges or checks the two.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(400)]
        public List<IcsPassiveBorderTransportMeansDto> PassiveBorderTransportMeans {get;set;} = new List<IcsPassiveBorderTransportMeansDto>();
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(500)]
        public string TransportDocumentReferenceNumber {get;set;}
        
        /// <summary>
        /// A string kept separate from TransportDocumentReferenceNumber. The pair is only
        /// meaningful together, but either one can be set without the other.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(600)]
        public string TransportDocumentType {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(700)]
        public List<IcsTransportEquipmentDto> TransportEquipment {get;set;} = new List<IcsTransportEquipmentDto>();
        
        /// <summary>
        /// The same name as IcsDeclarationDto.UniqueConsignmentReference at tag 75. The two are
        /// independent properties and are not copied between levels.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(800)]
        public string UniqueConsignmentReference {get;set;}
    }
    
    /// <summary>
    /// Holds a consignment's items, places, lists of documents, information and actors, plus one
    /// nested goods shipment. TotalGrossMass is stored apart from each item's GrossMass and nothing
    /// sums them. With two items weighing 10.5 and 4.5, for example, the total stays whatever the
    /// caller set, not 15.0.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    [ProtoContract]
    public class IcsHouseConsignmentDto : object {
        
        /// <summary>
        /// Uniquely identifies the Consignment Group in combination with the UCR
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(100)]
        public System.Nullable<int> HouseNumber {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(200)]
        public System.Nullable<decimal> TotalGrossMass {get;set;}
        
        /// <summary>
        /// Shares the IcsPlaceDto shape with PlaceOfDelivery at tag 900. Each is optional and may
        /// be null on its own.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(300)]
        public IcsPlaceDto PlaceOfAcceptance {get;set;}
        
        /// <summary>
        /// The supporting documents, additional information and supply chain actor lists use the
        /// same element types on IcsHouseConsignmentItemDto. Entries can be given per consignment,
        /// per item or both.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(400)]
        public List<IcsSupportingDocumentDto> SupportingDocuments {get;set;} = new List<IcsSupportingDocumentDto>();
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(500)]
        public List<IcsAdditionalInformationDto> AdditionalInformation {get;set;} = new List<IcsAdditionalInformationDto>();
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(600)]
        public List<IcsAdditionalSupplyChainActorDto> AdditionalSupplyChainActors {get;set;} = new List<IcsAdditionalSupplyChainActorDto>();
        
        /// <summary>
        /// Each item carries its own GoodsItemNumber. The list neither orders items by that number
        /// nor rejects duplicates.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(700)]
        public List<IcsHouseConsignmentItemDto> Items {get;set;} = new List<IcsHouseConsignmentItemDto>();
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(800)]
        public string TransportChargesMethodOfPayment {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(900)]
        public IcsPlaceDto PlaceOfDelivery {get;set;}
        
        /// <summary>
        /// The only nested shipment on a consignment, tag 1000. Because it is a single reference, a
        /// consignment holds at most one goods shipment.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(1000)]
        public IcsGoodsShipmentDto GoodsShipment {get;set;}
    }
    
    /// <summary>
    /// One goods line within a house consignment. It repeats the consignment's list types and adds
    /// the goods description, codes, mass, packages and dangerous goods.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    [ProtoContract]
    public class IcsHouseConsignmentItemDto : object {
        
        /// <summary>
        /// Non-nullable int. An item added without setting it reads as 0, and nothing here checks
        /// for gaps or repeats across the Items list.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(100)]
        public int GoodsItemNumber {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(200)]
        public List<IcsSupportingDocumentDto> SupportingDocuments {get;set;} = new List<IcsSupportingDocumentDto>();
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(300)]
        public List<IcsAdditionalInformationDto> AdditionalInformation {get;set;} = new List<IcsAdditionalInformationDto>();
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(400)]
        public List<IcsAdditionalSupplyChainActorDto> AdditionalSupplyChainActors {get;set;} = new List<IcsAdditionalSupplyChainActorDto>();
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(500)]
        public string DescriptionOfGoods {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(600)]
        public string CommodityCode {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(700)]
        public List<IcsDangerousGoodsDto> DangerousGoods {get;set;} = new List<IcsDangerousGoodsDto>();
        
        /// <summary>
        /// Per-item mass, nullable and independent of IcsHouseConsignmentDto.TotalGrossMass.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(800)]
        public System.Nullable<decimal> GrossMass {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(900)]
        public List<IcsPackageDto> Packages {get;set;} = new List<IcsPackageDto>();
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(1000)]
        public List<IcsPassiveBorderTransportMeansDto> PassiveBorderTransportMeans {get;set;} = new List<IcsPassiveBorderTransportMeansDto>();
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(1100)]
        public List<IcsTransportEquipmentDto> TransportEquipment {get;set;} = new List<IcsTransportEquipmentDto>();
        
        /// <summary>
        /// Tag 1200 is the highest in this class. A new member needs a tag unused within this
        /// class; tags on other classes do not matter.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(1200)]
        public string CusCode {get;set;}
    }
    
    /// <summary>
    /// One row per exchanged message for a declaration, listed through
    /// IcsDeclarationDto.MessageSummary. The status is an int plus text that are kept apart. Both
    /// dates are non-nullable, so a summary built without them reads as DateTime.MinValue rather
    /// than null.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    [ProtoContract]
    public class IcsMessageSummaryDto : object {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(10)]
        public string LocalReferenceNumber {get;set;}
        
        /// <summary>
        /// Non-nullable Guid, like the declaration id. A summary always carries a value here even
        /// before one is assigned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(20)]
        public System.Guid MessageId {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(30)]
        public string MessageName {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(40)]
        public string Direction {get;set;}
        
        /// <summary>
        /// Tag 45 sits between 40 and 50, so this member's tag does not follow the steps of 10 used
        /// by the others in the class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(45)]
        public string LocalReferenceNumberSuffix {get;set;}
        
        /// <summary>
        /// Non-nullable int with its text form in MessageSendStatusDescription. As with the
        /// declaration status, the two are set independently.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(50)]
        public int MessageSendStatus {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(60)]
        public string MessageSendStatusDescription {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(70)]
        public System.DateTime MessageStatusDateTime {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(80)]
        public string SubmittedBy {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(90)]
        public System.DateTime DateSent {get;set;}
    }
    
    /// <summary>
    /// The package count is nullable, so a package entry can give marks and a type with no count at
    /// all.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    [ProtoContract]
    public class IcsPackageDto : object {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(100)]
        public string ShippingMarks {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(200)]
        public System.Nullable<int> NumberOfPackages {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(300)]
        public string TypeOfPackages {get;set;}
    }
    
    /// <summary>
    /// A pair of strings, Identifier and Type, that are only meaningful together. Neither is
    /// validated here.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    [ProtoContract]
    public class IcsPartyCommunicationDto : object {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(100)]
        public string Identifier {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(200)]
        public string Type {get;set;}
    }
    
    /// <summary>
    /// The shared party shape for the representative, declarant, buyer and seller. Address parts
    /// are separate strings and nothing here assembles them into one address.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    [ProtoContract]
    public class IcsPartyDto : object {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(100)]
        public string Name {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(200)]
        public string IdentificationNumber {get;set;}
        
        /// <summary>
        /// Nullable int with no text counterpart in this class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(300)]
        public System.Nullable<int> TypeOfPerson {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(400)]
        public string City {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(500)]
        public string Country {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(600)]
        public string SubDivision {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(700)]
        public string Street {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(800)]
        public string PostCode {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(900)]
        public string StreetAdditionalLine {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(1000)]
        public string Number {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(1100)]
        public string PoBox {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(1200)]
        public string ShortCode {get;set;}
        
        /// <summary>
        /// Starts empty, so a party with no communication entries serializes as an empty list
        /// rather than null when built through this class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(1300)]
        public List<IcsPartyCommunicationDto> Communication {get;set;} = new List<IcsPartyCommunicationDto>();
        
        /// <summary>
        /// The only nullable Guid in these shapes, so a party can exist with no linked account.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(1400)]
        public System.Nullable<System.Guid> AssociatedAccountId {get;set;}
    }
    
    [System.Runtime.Serialization.DataContractAttribute]
    [ProtoContract]
    public class IcsPassiveBorderTransportMeansDto : object {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(100)]
        public string IdentificationNumber {get;set;}
        
        /// <summary>
        /// Nullable int, while the other fields of this class are strings.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(200)]
        public System.Nullable<int> TypeOfIdentification {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(300)]
        public string TypeOfMeansOfTransport {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(400)]
        public string Nationality {get;set;}
    }
    
    /// <summary>
    /// Used for both PlaceOfAcceptance and PlaceOfDelivery on a house consignment. Location,
    /// UnLocode and Country are independent strings.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    [ProtoContract]
    public class IcsPlaceDto : object {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(100)]
        public string Location {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(200)]
        public string UnLocode {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(300)]
        public string Country {get;set;}
    }
    
    /// <summary>
    /// Arrival notification for control or presentation request message.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    [ProtoContract]
    public class IcsResponseIE3N03Dto : object {
        
        /// <summary>
        /// Has the same single-date shape as IcsResponseIE3R07Dto. They stay distinct classes, so
        /// the target type decides which message a payload is read as.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(100)]
        public System.Nullable<System.DateTime> CompletionDateAndTime {get;set;}
    }
    
    /// <summary>
    /// Control request message.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    [ProtoContract]
    public class IcsResponseIE3N09Dto : object {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(100)]
        public System.Nullable<System.DateTime> NotificationDateAndTime {get;set;}
        
        /// <summary>
        /// Both dates are nullable and independent, so a control request can carry a notification
        /// time without a scheduled time.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(200)]
        public System.Nullable<System.DateTime> ScheduledControlDateAndTime {get;set;}
    }
    
    /// <summary>
    /// IE3N10 Acceptance request (E) message.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    [ProtoContract]
    public class IcsResponseIE3N10Dto : object {
        
        /// <summary>
        /// Same shape and tag as IcsResponseIE3R01Dto.RegistrationDateAndTime. A payload of one can
        /// be read into the other, so callers have to pick the type deliberately.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(100)]
        public System.Nullable<System.DateTime> RegistrationDateAndTime {get;set;}
    }
    
    /// <summary>
    /// Information provision request message.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    [ProtoContract]
    public class IcsResponseIE3Q02Dto : object {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(100)]
        public string ResponsibleMemberState {get;set;}
        
        /// <summary>
        /// Non-nullable, unlike every other date in the response classes. If it is unset, it reads
        /// as DateTime.MinValue.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(200)]
        public System.DateTime DocumentIssueDate {get;set;}
        
        /// <summary>
        /// The amendment, clarification and document request lists use three separate classes with
        /// identical fields. Each entry has a Reference and its own list of requested information.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(300)]
        public List<IcsResponseIE3Q02DtoAmendmentRequestDto> AmendmentRequests {get;set;} = new List<IcsResponseIE3Q02DtoAmendmentRequestDto>();
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(400)]
        public List<IcsResponseIE3Q02DtoClarificationRequestDto> ClarificationRequests {get;set;} = new List<IcsResponseIE3Q02DtoClarificationRequestDto>();
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(500)]
        public List<IcsResponseIE3Q02DtoDocumentRequestDto> DocumentRequests {get;set;} = new List<IcsResponseIE3Q02DtoDocumentRequestDto>();
    }
    
    /// <summary>
    /// Same fields and tags as the clarification and document additional-information classes. Only
    /// the class type tells them apart.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    [ProtoContract]
    public class IcsResponseIE3Q02DtoAmendmentAdditionalInformationDto : object {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(100)]
        public string RequestedInformation {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(200)]
        public string AdditionalText {get;set;}
    }
    
    /// <summary>
    /// Information provision request message.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    [ProtoContract]
    public class IcsResponseIE3Q02DtoAmendmentRequestDto : object {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(100)]
        public string Reference {get;set;}
        
        /// <summary>
        /// Starts empty, so an amendment request with no details still yields a usable list when
        /// built in code.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(200)]
        public List<IcsResponseIE3Q02DtoAmendmentAdditionalInformationDto> AdditionalInformation {get;set;} = new List<IcsResponseIE3Q02DtoAmendmentAdditionalInformationDto>();
    }
    
    [System.Runtime.Serialization.DataContractAttribute]
    [ProtoContract]
    public class IcsResponseIE3Q02DtoClarificationAdditionalInformationDto : object {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(100)]
        public string RequestedInformation {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(200)]
        public string AdditionalText {get;set;}
    }
    
    /// <summary>
    /// Information provision request message.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    [ProtoContract]
    public class IcsResponseIE3Q02DtoClarificationRequestDto : object {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(100)]
        public string Reference {get;set;}
        
        /// <summary>
        /// Mirrors the amendment list: one entry per piece of requested information with optional
        /// extra text.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(200)]
        public List<IcsResponseIE3Q02DtoClarificationAdditionalInformationDto> AdditionalInformation {get;set;} = new List<IcsResponseIE3Q02DtoClarificationAdditionalInformationDto>();
    }
    
    [System.Runtime.Serialization.DataContractAttribute]
    [ProtoContract]
    public class IcsResponseIE3Q02DtoDocumentAdditionalInformationDto : object {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(100)]
        public string RequestedInformation {get;set;}
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(200)]
        public string AdditionalText {get;set;}
    }
    
    /// <summary>
    /// Information provision request message.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    [ProtoContract]
    public class IcsResponseIE3Q02DtoDocumentRequestDto : object {
        
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(100)]
        public string Reference {get;set;}
        
        /// <summary>
        /// Same structure as the amendment and clarification lists. Changing one class does not
        /// change the other two.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(200)]
        public List<IcsResponseIE3Q02DtoDocumentAdditionalInformationDto> AdditionalInformation {get;set;} = new List<IcsResponseIE3Q02DtoDocumentAdditionalInformationDto>();
    }
    
    /// <summary>
    /// E-transit registration reject message.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    [ProtoContract]
    public class IcsResponseIE3R01Dto : object {
        
        /// <summary>
        /// Tag 100 matches IcsResponseIE3N10Dto. Only the class chosen at deserialization separates
        /// the two messages.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(100)]
        public System.Nullable<System.DateTime> RegistrationDateAndTime {get;set;}
    }
    
    /// <summary>
    /// Arrival notification for control or presentation request message.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    [ProtoContract]
    public class IcsResponseIE3R07Dto : object {
        
        /// <summary>
        /// Identical in shape and tag to IcsResponseIE3N03Dto.CompletionDateAndTime.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        [ProtoMember(100)]
        public System.Nullable<System.DateTime> CompletionDateAndTime {get;set;}
    }
}
