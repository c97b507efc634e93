/*
 * Declares the wire contracts of a paged list service: two row types whose instances make up list
 * pages, request and response classes for fetching pages of several lists, and a pair for removing
 * one record from a cache. Every class carries both the WCF DataContract attribute and the
 * protobuf-net ProtoContract attribute. DataContractSerializer matches members by property name,
 * and protobuf-net matches them only by the integer tag in ProtoMember. Each list request pairs a
 * FilterCriteriaDto with a page number and a cache flag. Each list response returns a list of row
 * DTOs with IsLastPage and CurrentPageNumber. The only logic is in the PrimaryKey getters, which
 * expose each row's Guid through IRecordIdentifier.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ListService.Dto {
    /// <summary>Represents a NCTS list item</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class NctsListItemDto : global::CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts.IRecordIdentifier {
        
        /// <summary>
        /// Row identity: PrimaryKey returns this value, so it is what IRecordIdentifier consumers
        /// see. A Guid cannot be null, so a row that was never assigned one carries Guid.Empty
        /// rather than failing. Tag 1 is how protobuf-net finds this member on the wire. Tags in
        /// this class run from 1 to 26 without gaps and must stay fixed. A reader with a different
        /// numbering would put data into the wrong member or drop it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(1)]
        public System.Guid MovementID {
            get;
            set;
        }
        
        /// <summary>
        /// Reference values are unvalidated strings, and any value, including null or empty, passes
        /// through unchanged. Under protobuf-net a null string is not written and reads back as
        /// null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(2)]
        public string MovementReference {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(3)]
        public string LocalReference {
            get;
            set;
        }
        
        /// <summary>
        /// Transport data comes in code and text pairs: TransportCountryCode with
        /// TransportCountryName, and TransportModeCode with TransportModeDescription. Nothing in
        /// this class keeps the two halves of a pair in step, so whoever fills a row sets both.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(4)]
        public string TransportIdentity {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(5)]
        public string TransportCountryCode {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(6)]
        public string TransportCountryName {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(7)]
        public string TransportModeCode {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(8)]
        public string TransportModeDescription {
            get;
            set;
        }
        
        /// <summary>
        /// Consignor and Consignee are single strings, not structured party records. Any split into
        /// name, address or identifier has to happen outside this type.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(9)]
        public string Consignor {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(10)]
        public string Consignee {
            get;
            set;
        }
        
        /// <summary>
        /// A nullable Guid, so a row can carry no status id at all. Null here is a different value
        /// from Guid.Empty, and code testing for "no status" has to check HasValue rather than
        /// compare with Guid.Empty.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(11)]
        public System.Nullable<System.Guid> StatusID {
            get;
            set;
        }
        
        /// <summary>
        /// Status text travels beside StatusID and StatusDateTime as an independent member. A row
        /// can hold any combination of the three being set or unset.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(12)]
        public string Status {
            get;
            set;
        }
        
        /// <summary>
        /// StatusDateTime, WriteOffDate, IntoTransitDate and ModifiedOn are nullable, so an unset
        /// value stays null. CreatedOn is not nullable, and an unset CreatedOn carries
        /// DateTime.MinValue instead.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(13)]
        public System.Nullable<System.DateTime> StatusDateTime {
            get;
            set;
        }
        
        /// <summary>
        /// Dispatch and destination countries also come as code and name pairs (tags 14 to 17). As
        /// with the transport pairs, the code and name are stored independently.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(14)]
        public string DispatchCountryCode {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(15)]
        public string DispatchCountryName {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(16)]
        public string DestinationCountryCode {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(17)]
        public string DestinationCountryName {
            get;
            set;
        }
        
        /// <summary>
        /// A plain flag on the row, so this type does not stop a deleted record from being carried.
        /// Readers that must hide deleted rows have to test it. The default false is not written by
        /// protobuf-net and reads back as false, so leaving it unset and setting false look the
        /// same.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(18)]
        public bool IsDeleted {
            get;
            set;
        }
        
        /// <summary>
        /// Audit members use tags 19 to 22 here, in a different order from WorksheetListItemDto's
        /// 15 to 18. Tags are scoped to their class, so the two numberings never collide. Mapping
        /// code cannot assume the same tag means the same member across row types.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(19)]
        public string CreatedBy {
            get;
            set;
        }
        
        /// <summary>
        /// Non-nullable, so every serialized row carries a creation time, and DateTime.MinValue
        /// shows up when none was set.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(20)]
        public System.DateTime CreatedOn {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(21)]
        public string ModifiedBy {
            get;
            set;
        }
        
        /// <summary>
        /// Nullable in this row type, but WorksheetListItemDto.ModifiedOn is a plain DateTime. Code
        /// handling both rows generically has to allow for null here and DateTime.MinValue there.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(22)]
        public System.Nullable<System.DateTime> ModifiedOn {
            get;
            set;
        }
        
        /// <summary>
        /// A bare int with no enum attached, so no set of valid values is enforced here. Any int is
        /// accepted, and 0 is what an unset row carries.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(23)]
        public int MovementType {
            get;
            set;
        }
        
        /// <summary>
        /// WriteOffDate and IntoTransitDate are nullable dates. Null means no value was supplied,
        /// which is distinct from any real date including DateTime.MinValue.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(24)]
        public System.Nullable<System.DateTime> WriteOffDate {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(25)]
        public System.Nullable<System.DateTime> IntoTransitDate {
            get;
            set;
        }
        
        /// <summary>
        /// Nullable decimal, so "no amount" (null) and an amount of 0m are different values. Totals
        /// built from this member need to decide how to treat null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(26)]
        public System.Nullable<decimal> PotentialGuaranteeAmount {
            get;
            set;
        }

        /// <summary>
        /// Implements IRecordIdentifier by returning MovementID on every read. It has neither
        /// DataMember nor ProtoMember and no setter, so neither serializer writes it. After
        /// deserialization it follows whatever MovementID came across. For example, a row received
        /// with MovementID equal to Guid.Empty reports a PrimaryKey of Guid.Empty.
        /// </summary>
        public System.Guid PrimaryKey {
            get {
                return this.MovementID;
            }
        }
    }
    
    /// <summary>Represents a Worksheet List Item Dto</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class WorksheetListItemDto : global::CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts.IRecordIdentifier {
        
        /// <summary>
        /// Row identity for worksheet rows, returned by PrimaryKey. Tags in this class run from 1
        /// to 22 without gaps and must not be renumbered or reused once data has been exchanged.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(1)]
        public System.Guid WorksheetHeaderID {
            get;
            set;
        }
        
        /// <summary>
        /// WorksheetType is a free string, unlike WorksheetStatus, which is an int. Neither is tied
        /// to an enum in this class.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(2)]
        public string WorksheetType {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(3)]
        public string WorksheetReference {
            get;
            set;
        }
        
        /// <summary>
        /// Customer short code and name are separate strings, and nothing here checks that they
        /// refer to the same customer.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(4)]
        public string CustomerShortCode {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(5)]
        public string CustomerName {
            get;
            set;
        }
        
        /// <summary>
        /// InvoiceNumber and PurchaseOrderNumber are strings, so leading zeros and non-numeric
        /// characters survive intact. Any numeric sort or comparison has to be done by the
        /// consumer.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(6)]
        public string InvoiceNumber {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(7)]
        public string PurchaseOrderNumber {
            get;
            set;
        }
        
        /// <summary>
        /// Nullable, so a worksheet can exist with no shipment date yet.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(8)]
        public System.Nullable<System.DateTime> ShipmentDate {
            get;
            set;
        }
        
        /// <summary>
        /// ShipmentMaster and ShipmentHouse are two independent strings, so either can be set
        /// without the other.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(9)]
        public string ShipmentMaster {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(10)]
        public string ShipmentHouse {
            get;
            set;
        }
        
        /// <summary>
        /// Same plain flag as on NCTS rows. Deleted worksheets are not filtered by the type itself,
        /// and an unset flag reads back as false.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(11)]
        public bool IsDeleted {
            get;
            set;
        }
        
        /// <summary>
        /// A nullable DateTime rather than a bool. A row carries either no value or a point in
        /// time, so code that only needs yes or no tests HasValue.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(12)]
        public System.Nullable<System.DateTime> Finalised {
            get;
            set;
        }
        
        /// <summary>
        /// Named TransportIdentifier here but TransportIdentity on NctsListItemDto. Name-based
        /// mapping between the two row types will not pair them automatically.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(13)]
        public string TransportIdentifier {
            get;
            set;
        }
        
        /// <summary>
        /// A free string with no format enforced by this class.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(14)]
        public string SourceDataLocation {
            get;
            set;
        }
        
        /// <summary>
        /// CreatedBy and ModifiedBy are strings with no format enforced here. Unset values travel
        /// as null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(15)]
        public string CreatedBy {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(16)]
        public string ModifiedBy {
            get;
            set;
        }
        
        /// <summary>
        /// Unset CreatedOn carries DateTime.MinValue, because the member is not nullable.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(17)]
        public System.DateTime CreatedOn {
            get;
            set;
        }
        
        /// <summary>
        /// Non-nullable here, unlike on NctsListItemDto. A worksheet that was never modified, or
        /// never had this set, reports DateTime.MinValue rather than null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(18)]
        public System.DateTime ModifiedOn {
            get;
            set;
        }
        
        /// <summary>
        /// A bare int, like MovementType on NCTS rows. The class enforces no range, and 0 is the
        /// unset value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(19)]
        public int WorksheetStatus {
            get;
            set;
        }
        
        /// <summary>
        /// IncoTerm and IncoTermLocation are independent strings, so a term can be present without
        /// a location and the reverse.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(20)]
        public string IncoTerm {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(21)]
        public string IncoTermLocation {
            get;
            set;
        }
        
        /// <summary>
        /// Defaults to false, which protobuf-net leaves unwritten and reads back as false.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(22)]
        public bool Used {
            get;
            set;
        }

        /// <summary>
        /// Returns WorksheetHeaderID for IRecordIdentifier. It is not a data member, so it is never
        /// serialized and always reflects the current WorksheetHeaderID.
        /// </summary>
        public System.Guid PrimaryKey {
            get {
                return this.WorksheetHeaderID;
            }
        }
    }
}

namespace CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts {
    /// <summary>This class represents a request for the SalesInvoiceList service</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class GetSalesInvoiceListRequest {
        
        /// <summary>
        /// Filter for the list, carried nested under tag 10. No default is supplied, so a request
        /// built without one sends null. Tags 10, 20 and 30 leave gaps, which protobuf permits
        /// because tags only need to be unique within a class. The gaps leave room to insert
        /// members without renumbering.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(10)]
        public CYRETIX.Sequoia.Service.Contracts.CommonDto.FilterCriteriaDto SequoiaQuery {
            get;
            set;
        }
        
        /// <summary>
        /// An int with default 0, and nothing here states whether pages count from 0 or 1.
        /// protobuf-net does not write 0, so an unset PageNumber and an explicit 0 arrive
        /// identically.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(20)]
        public int PageNumber {
            get;
            set;
        }
        
        /// <summary>
        /// Defaults to false. On the protobuf wire an omitted flag and an explicit false are
        /// indistinguishable.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(30)]
        public bool CheckRecentChangeCacheOnly {
            get;
            set;
        }
    }
    
    /// <summary>This class represents a response for the SalesInvoiceList service</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class GetSalesInvoiceListResponse {
        
        /// <summary>
        /// An IList with no initializer, so it is null unless the sender assigns it. protobuf-net
        /// writes nothing for an empty list and leaves an uninitialized list property null on read.
        /// After a protobuf round trip, an empty page therefore arrives as null, and readers must
        /// treat null as zero rows.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(10)]
        public System.Collections.Generic.IList<CYRETIX.Sequoia.Service.Contracts.ListService.Dto.SalesInvoiceListItemDto> SalesInvoiceList {
            get;
            set;
        }
        
        /// <summary>
        /// Defaults to false when the sender never sets it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(20)]
        public bool IsLastPage {
            get;
            set;
        }
        
        /// <summary>
        /// Returned alongside the list so the caller can see which page the rows belong to. 0 when
        /// unset, and not written by protobuf-net in that case.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(30)]
        public int CurrentPageNumber {
            get;
            set;
        }
    }
    
    /// <summary>This class represents a request for the OutstandingAccruals Service</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class GetOutstandingAccrualListRequest {
        
        /// <summary>
        /// Same members and tags as the sales invoice request, but a separate type. Each
        /// operation's contract can change alone, and a change meant for every list request has to
        /// be repeated in each class.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(10)]
        public CYRETIX.Sequoia.Service.Contracts.CommonDto.FilterCriteriaDto SequoiaQuery {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(20)]
        public int PageNumber {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(30)]
        public bool CheckRecentChangeCacheOnly {
            get;
            set;
        }
    }
    
    /// <summary>This class represents a response for the OutstandingAccrualList Service</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class GetOutstandingAccrualListResponse {
        
        /// <summary>
        /// Property name is singular (OutstandingAccrualList) while the item type is plural
        /// (OutstandingAccrualsListItemDto). The DataContract name is the property name, so
        /// renaming it changes the XML contract.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(10)]
        public System.Collections.Generic.IList<CYRETIX.Sequoia.Service.Contracts.ListService.Dto.OutstandingAccrualsListItemDto> OutstandingAccrualList {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(20)]
        public bool IsLastPage {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(30)]
        public int CurrentPageNumber {
            get;
            set;
        }
    }
    
    /// <summary>This class represents a response for the OutstandingSaleList Service</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class GetOutstandingSaleListResponse {
        
        /// <summary>
        /// Declared before its request class. Declaration order has no effect on either serializer.
        /// The list follows the same null-versus-empty rule as the other responses.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(10)]
        public System.Collections.Generic.IList<CYRETIX.Sequoia.Service.Contracts.ListService.Dto.OutstandingSalesListItemDto> OutstandingSalesList {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(20)]
        public bool IsLastPage {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(30)]
        public int CurrentPageNumber {
            get;
            set;
        }
    }
    
    /// <summary>This class represents a request for the OutstandingSaleList Service</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class GetOutstandingSaleListRequest {
        
        /// <summary>
        /// Filter, page and cache-flag members with tags 10, 20 and 30, matching the other list
        /// requests that use that numbering.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(10)]
        public CYRETIX.Sequoia.Service.Contracts.CommonDto.FilterCriteriaDto SequoiaQuery {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(20)]
        public int PageNumber {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(30)]
        public bool CheckRecentChangeCacheOnly {
            get;
            set;
        }
    }
    
    /// <summary>This class represents a request for the TransferBatchList service</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class GetTransferBatchListRequest {
        
        /// <summary>
        /// Same request shape as the other list requests. SequoiaQuery may be null if the caller
        /// does not set it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(10)]
        public CYRETIX.Sequoia.Service.Contracts.CommonDto.FilterCriteriaDto SequoiaQuery {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(20)]
        public int PageNumber {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(30)]
        public bool CheckRecentChangeCacheOnly {
            get;
            set;
        }
    }
    
    /// <summary>This class represents a response for the TransferBatchList service</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class GetTransferBatchListResponse {
        
        /// <summary>
        /// Null after deserialization when the sender had no rows or never assigned the list.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(10)]
        public System.Collections.Generic.IList<CYRETIX.Sequoia.Service.Contracts.ListService.Dto.TransferBatchListItemDto> TransferBatchList {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(20)]
        public bool IsLastPage {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(30)]
        public int CurrentPageNumber {
            get;
            set;
        }
    }
    
    /// <summary>This class represents a request for the ExternalRemovalDataList Service</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class GetExternalRemovalDataListRequest {
        
        /// <summary>
        /// Same request shape and tags as the other 10/20/30 list requests.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(10)]
        public CYRETIX.Sequoia.Service.Contracts.CommonDto.FilterCriteriaDto SequoiaQuery {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(20)]
        public int PageNumber {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(30)]
        public bool CheckRecentChangeCacheOnly {
            get;
            set;
        }
    }
    
    /// <summary>This class represents a response for the ExternalRemovalData Service</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class GetExternalRemovalDataListResponse {
        
        /// <summary>
        /// Holds ExternalRemovalDataListItemDto rows. Like the other lists here, it is
        /// uninitialized and may arrive null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(10)]
        public System.Collections.Generic.IList<CYRETIX.Sequoia.Service.Contracts.ListService.Dto.ExternalRemovalDataListItemDto> ExternalRemovalDataList {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(20)]
        public bool IsLastPage {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(30)]
        public int CurrentPageNumber {
            get;
            set;
        }
    }
    
    /// <summary>This class represents a request for GetPurchaseInvoiceList Service</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class GetPurchaseInvoiceListRequest {
        
        /// <summary>
        /// Same request shape and tags as the other 10/20/30 list requests.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(10)]
        public CYRETIX.Sequoia.Service.Contracts.CommonDto.FilterCriteriaDto SequoiaQuery {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(20)]
        public int PageNumber {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(30)]
        public bool CheckRecentChangeCacheOnly {
            get;
            set;
        }
    }
    
    /// <summary>This class represents a response for the GetPurchaseInvoiceList Service</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class GetPurchaseInvoiceListResponse {
        
        /// <summary>
        /// Holds PurchaseInvoiceListItemDto rows, which may arrive null rather than empty.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(10)]
        public System.Collections.Generic.IList<CYRETIX.Sequoia.Service.Contracts.ListService.Dto.PurchaseInvoiceListItemDto> PurchaseInvoiceList {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(20)]
        public bool IsLastPage {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(30)]
        public int CurrentPageNumber {
            get;
            set;
        }
    }
    
    /// <summary>This class represents a request for the StockRemovalExceptionList Service</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class GetStockRemovalExceptionListRequest {
        
        /// <summary>
        /// Same request shape and tags as the other 10/20/30 list requests.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(10)]
        public CYRETIX.Sequoia.Service.Contracts.CommonDto.FilterCriteriaDto SequoiaQuery {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(20)]
        public int PageNumber {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(30)]
        public bool CheckRecentChangeCacheOnly {
            get;
            set;
        }
    }
    
    /// <summary>This class represents a response for the StockRemovalExceptionList Service</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class GetStockRemovalExceptionListResponse {
        
        /// <summary>
        /// Named StockRemovalList with StockRemovalListItemDto items, not a name containing
        /// "Exception" like its class. DataContractSerializer matches on this property name, so
        /// renaming it to match the class would break the existing XML contract.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(10)]
        public System.Collections.Generic.IList<CYRETIX.Sequoia.Service.Contracts.ListService.Dto.StockRemovalListItemDto> StockRemovalList {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(20)]
        public bool IsLastPage {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(30)]
        public int CurrentPageNumber {
            get;
            set;
        }
    }
    
    /// <summary>Represents a request to remove a record from the cache</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class RemoveFromCacheRequest {
        
        /// <summary>
        /// Identifies the record to remove. It is a nested contract type from the Events contracts,
        /// written under tag 10, and null if not set.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(10)]
        public CYRETIX.Sequoia.Service.Contracts.Events.Dto.EntityIdentifierDto EntityIdentifier {
            get;
            set;
        }
        
        /// <summary>
        /// An assembly-qualified type name held as text, of the form "Namespace.TypeName,
        /// AssemblyName", rather than a Type object. The string is not checked here, so a
        /// misspelled, empty or null value is carried as is.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(20)]
        public string ListDtoAssemblyQualifiedName {
            get;
            set;
        }
    }
    
    /// <summary>Represents the response from removing a record from the cache</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class RemoveFromCacheResponse {
        
        /// <summary>
        /// Defaults to false, which protobuf-net does not write. A response saying nothing was
        /// removed and one that never set the flag arrive the same.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(10)]
        public bool RecordRemoved {
            get;
            set;
        }
    }
    
    /// <summary>This class represents a request for the CfspDeclarationList Service</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class GetCfspDeclarationListRequest {
        
        /// <summary>
        /// Same request shape and tags as the other 10/20/30 list requests.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(10)]
        public CYRETIX.Sequoia.Service.Contracts.CommonDto.FilterCriteriaDto SequoiaQuery {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(20)]
        public int PageNumber {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(30)]
        public bool CheckRecentChangeCacheOnly {
            get;
            set;
        }
    }
    
    /// <summary>This class represents a response for the CfspDeclarationList Service</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class GetCfspDeclarationListResponse {
        
        /// <summary>
        /// Holds CfspDeclarationListItemDto rows and may arrive null rather than empty.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(10)]
        public System.Collections.Generic.IList<CYRETIX.Sequoia.Service.Contracts.ListService.Dto.CfspDeclarationListItemDto> CfspDeclarationList {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(20)]
        public bool IsLastPage {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(30)]
        public int CurrentPageNumber {
            get;
            set;
        }
    }
    
    /// <summary>This class represents a request for the GetStockDetailIncompleteList service</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class GetStockDetailIncompleteListRequest {
        
        /// <summary>
        /// Same request shape and tags as the other 10/20/30 list requests.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(10)]
        public CYRETIX.Sequoia.Service.Contracts.CommonDto.FilterCriteriaDto SequoiaQuery {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(20)]
        public int PageNumber {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(30)]
        public bool CheckRecentChangeCacheOnly {
            get;
            set;
        }
    }
    
    /// <summary>This class represents a response for the GetStockDetailIncompleteList service</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class GetStockDetailIncompleteListResponse {
        
        /// <summary>
        /// Named IncompleteStockList, while the item type is StockDetailsIncompleteDto and the
        /// request says StockDetailIncomplete. The names differ in word order and plural, so
        /// tracing usage by type is more reliable than by name.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(10)]
        public System.Collections.Generic.IList<CYRETIX.Sequoia.Service.Contracts.ListService.Dto.StockDetailsIncompleteDto> IncompleteStockList {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(20)]
        public bool IsLastPage {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(30)]
        public int CurrentPageNumber {
            get;
            set;
        }
    }
    
    /// <summary>Represents a request to the GetOfflineImportList service</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class GetOfflineImportListRequest {
        
        /// <summary>
        /// Tags here are 1, 2 and 3 rather than the 10, 20 and 30 used by most list requests. Each
        /// class's numbering stands alone, so this contract is consistent in itself. Code that
        /// builds protobuf messages by hand cannot assume one numbering for all requests.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(1)]
        public CYRETIX.Sequoia.Service.Contracts.CommonDto.FilterCriteriaDto SequoiaQuery {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(2)]
        public int PageNumber {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(3)]
        public bool CheckRecentChangeCacheOnly {
            get;
            set;
        }
    }
    
    /// <summary>Represents a response to the GetOfflineImportList service</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class GetOfflineImportListResponse {
        
        /// <summary>
        /// Tags 1 to 3, matching its request's numbering rather than the 10/20/30 used by most
        /// responses. The list may arrive null when empty.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(1)]
        public System.Collections.Generic.IList<CYRETIX.Sequoia.Service.Contracts.ListService.Dto.OfflineImportListItemDto> OfflineImportList {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(2)]
        public bool IsLastPage {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(3)]
        public int CurrentPageNumber {
            get;
            set;
        }
    }
    
    /// <summary>This class represents a response for the DeclarationsAwaitingAcceptanceList Service</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class GetDeclarationsAwaitingAcceptanceListResponse {
        
        /// <summary>
        /// Declared before its request class, which has no effect on serialization. Uses tags 10,
        /// 20 and 30.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(10)]
        public System.Collections.Generic.IList<CYRETIX.Sequoia.Service.Contracts.ListService.Dto.DeclarationAwaitingAcceptanceListItemDto> DeclarationsAwaitingAcceptanceList {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(20)]
        public bool IsLastPage {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(30)]
        public int CurrentPageNumber {
            get;
            set;
        }
    }
    
    /// <summary>This class represents a request for the DeclarationsAwaitingAcceptanceList Service</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class GetDeclarationsAwaitingAcceptanceListRequest {
        
        /// <summary>
        /// Same request shape and tags as the other 10/20/30 list requests.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(10)]
        public CYRETIX.Sequoia.Service.Contracts.CommonDto.FilterCriteriaDto SequoiaQuery {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(20)]
        public int PageNumber {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(30)]
        public bool CheckRecentChangeCacheOnly {
            get;
            set;
        }
    }
    
    /// <summary>This class represents a request for the WorksheetList service</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class GetWorksheetListRequest {
        
        /// <summary>
        /// Uses tags 1 to 3, like the offline import request, rather than 10, 20 and 30.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(1)]
        public CYRETIX.Sequoia.Service.Contracts.CommonDto.FilterCriteriaDto SequoiaQuery {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(2)]
        public int PageNumber {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(3)]
        public bool CheckRecentChangeCacheOnly {
            get;
            set;
        }
    }
    
    /// <summary>This class represents a response for the WorksheetList service</summary>
    [global::System.Runtime.Serialization.DataContractAttribute(), global::ProtoBuf.ProtoContractAttribute()]
    public class GetWorksheetListResponse {
        
        /// <summary>
        /// Holds WorksheetListItemDto rows declared above, each of which reports WorksheetHeaderID
        /// as its PrimaryKey. Tags 1 to 3 match the worksheet request's numbering.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(1)]
        public System.Collections.Generic.IList<CYRETIX.Sequoia.Service.Contracts.ListService.Dto.WorksheetListItemDto> WorksheetList {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(2)]
        public bool IsLastPage {
            get;
            set;
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(), global::ProtoBuf.ProtoMemberAttribute(3)]
        public int CurrentPageNumber {
            get;
            set;
        }
    }
}
