/*
 * Gives code typed, chainable descriptors for the properties of the declaration entities, so that
 * it can name an entity property or property path through members instead of loose strings. Each
 * nested class covers one entity type and extends DeclarationBusinessObjectBasePropertyDescriptor.
 * Its members pass a fixed property name to the inherited Get and return either a plain
 * AdaptedPropertyDescriptor or, through Get<T>, another typed descriptor for a related record.
 * Chaining the typed members, as in AIStatementPropertyDescriptor.Instance.AIStatementCode.Code,
 * walks a path from one entity into another. The static Instance of a class, built from the
 * entity's Type, is where such a walk starts.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    using System;
    using System.ComponentModel;
    
    using FensaFen.Util;
    
    
    
    
    public static partial class EntityPropertyDescriptors {
        
        public partial class AccountingRejectionPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {
            
            /// <summary>
            /// This is typed navigation. Get&lt;T&gt; returns an
            /// AccountingRejectionTypePropertyDescriptor rather than a bare
            /// AdaptedPropertyDescriptor, so a path from an AccountingRejection root can continue
            /// into that type's members, for example AccountingRejectionType.Code.
            /// </summary>
            public AccountingRejectionTypePropertyDescriptor AccountingRejectionType {
                get {
                    return this.Get<AccountingRejectionTypePropertyDescriptor>("AccountingRejectionType");
                }
            }
            /// <summary>
            /// This is the root descriptor for AccountingRejection, built once by the static
            /// initializer from typeof(AccountingRejection). The new modifier hides the base
            /// class's static Instance, so AccountingRejectionPropertyDescriptor.Instance yields
            /// this typed object, while access through the base type still reaches the base field.
            /// </summary>
            internal static new AccountingRejectionPropertyDescriptor Instance = new AccountingRejectionPropertyDescriptor(typeof(AccountingRejection));
        }
        
        /// <summary>
        /// Describes AccountingRejectionType through its key, its Code, Description and ModifiedOn
        /// scalars, and one plural link named AccountingRejections. No member here is typed, so a
        /// path that reaches this descriptor ends at its own members.
        /// </summary>
        public class AccountingRejectionTypePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {
            
            /// <summary>
            /// This form takes a parent descriptor and a property path instead of a Type and passes
            /// both unchanged to the base. It is public, unlike the Type-based form below, so code
            /// outside the class can create one.
            /// </summary>
            public AccountingRejectionTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath) {
            }
            
            /// <summary>
            /// This protected Type-based form is what the Instance initializer calls with
            /// typeof(AccountingRejectionType). Because it is protected, code outside the class
            /// hierarchy gets the root descriptor through Instance rather than constructing its
            /// own.
            /// </summary>
            protected AccountingRejectionTypePropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType) {
            }
            
            /// <summary>
            /// Every scalar member follows one pattern: it hands the entity's property name to the
            /// inherited Get and returns the AdaptedPropertyDescriptor it yields. The string
            /// literal is the lookup key, so it follows the entity's property name and not the name
            /// of this C# member.
            /// </summary>
            public AdaptedPropertyDescriptor AccountingRejectionTypeID {
                get {
                    return this.Get("AccountingRejectionTypeID");
                }
            }
            
            public AdaptedPropertyDescriptor Code {
                get {
                    return this.Get("Code");
                }
            }
            
            /// <summary>
            /// The trailing underscore is only on the C# member, and the key is still
            /// "Description". Renaming the member leaves the lookup unchanged, but editing the
            /// string changes which entity property is looked up.
            /// </summary>
            public AdaptedPropertyDescriptor Description_ {
                get {
                    return this.Get("Description");
                }
            }
            
            public AdaptedPropertyDescriptor ModifiedOn {
                get {
                    return this.Get("ModifiedOn");
                }
            }
            
            /// <summary>
            /// Plural-named members such as this one use plain Get, not Get&lt;T&gt;. The result is
            /// an AdaptedPropertyDescriptor with no typed child members, so a path cannot be
            /// chained through it into AccountingRejection's members.
            /// </summary>
            public AdaptedPropertyDescriptor AccountingRejections {
                get {
                    return this.Get("AccountingRejections");
                }
            }
            /// <summary>
            /// Root descriptor for AccountingRejectionType, built once from
            /// typeof(AccountingRejectionType) through the protected constructor. It hides the base
            /// Instance in the same way as the other descriptor classes here.
            /// </summary>
            internal static new AccountingRejectionTypePropertyDescriptor Instance = new AccountingRejectionTypePropertyDescriptor(typeof(AccountingRejectionType));
        }
        
        /// <summary>
        /// Describes AIStatementCode with its key, Code, Name, Description, ModifiedOn and four Is
        /// flags. Every member is a scalar fetched with plain Get, so this descriptor is always the
        /// last step of a path.
        /// </summary>
        public class AIStatementCodePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {
            
            public AIStatementCodePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath) {
            }
            
            protected AIStatementCodePropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType) {
            }
            
            public AdaptedPropertyDescriptor AIStatementCodeID {
                get {
                    return this.Get("AIStatementCodeID");
                }
            }
            
            public AdaptedPropertyDescriptor Code {
                get {
                    return this.Get("Code");
                }
            }
            
            /// <summary>
            /// As with Description_, the underscore is only on the C# name. The key passed to Get
            /// is "Name", so lookups resolve the entity's Name property.
            /// </summary>
            public AdaptedPropertyDescriptor Name_ {
                get {
                    return this.Get("Name");
                }
            }
            
            public AdaptedPropertyDescriptor Description_ {
                get {
                    return this.Get("Description");
                }
            }
            
            /// <summary>
            /// IsImport and IsExport are separate keys, as are IsHeaderLevel and IsItemLevel, so a
            /// filter or binding on each flag needs its own descriptor. None of them is derived
            /// from another here.
            /// </summary>
            public AdaptedPropertyDescriptor IsImport {
                get {
                    return this.Get("IsImport");
                }
            }
            
            public AdaptedPropertyDescriptor IsExport {
                get {
                    return this.Get("IsExport");
                }
            }
            
            public AdaptedPropertyDescriptor IsHeaderLevel {
                get {
                    return this.Get("IsHeaderLevel");
                }
            }
            
            public AdaptedPropertyDescriptor IsItemLevel {
                get {
                    return this.Get("IsItemLevel");
                }
            }
            
            public AdaptedPropertyDescriptor ModifiedOn {
                get {
                    return this.Get("ModifiedOn");
                }
            }
            /// <summary>
            /// Root descriptor for AIStatementCode, created from typeof(AIStatementCode) when the
            /// class's static fields are initialised.
            /// </summary>
            internal static new AIStatementCodePropertyDescriptor Instance = new AIStatementCodePropertyDescriptor(typeof(AIStatementCode));
        }
        
        /// <summary>
        /// Describes AIStatement: three scalar keys and values, plus three typed links to
        /// AIStatementCode, DeclarationItemAiStatement and SadHeaderAiStatement. From an
        /// AIStatement root, a path can branch into any of those three descriptors.
        /// </summary>
        public class AIStatementPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {
            
            public AIStatementPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath) {
            }
            
            protected AIStatementPropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType) {
            }
            
            public AdaptedPropertyDescriptor AIStatementID {
                get {
                    return this.Get("AIStatementID");
                }
            }
            
            /// <summary>
            /// The scalar key here is "StatementCodeID", while AIStatementCode's own key is
            /// "AIStatementCodeID". Code that builds paths by string must use the spelling each
            /// entity shows, because the two differ.
            /// </summary>
            public AdaptedPropertyDescriptor StatementCodeID {
                get {
                    return this.Get("StatementCodeID");
                }
            }
            
            public AdaptedPropertyDescriptor Text {
                get {
                    return this.Get("Text");
                }
            }
            
            public AdaptedPropertyDescriptor RowVersion {
                get {
                    return this.Get("RowVersion");
                }
            }
            
            /// <summary>
            /// Because Get&lt;T&gt; returns AIStatementCodePropertyDescriptor, a path such as
            /// AIStatementPropertyDescriptor.Instance.AIStatementCode.IsImport reaches the code's
            /// flags from a statement without string concatenation.
            /// </summary>
            public AIStatementCodePropertyDescriptor AIStatementCode {
                get {
                    return this.Get<AIStatementCodePropertyDescriptor>("AIStatementCode");
                }
            }
            
            /// <summary>
            /// This link is typed in the same way as AIStatementCode, so the path can continue into
            /// DeclarationItemAiStatementPropertyDescriptor's members. The key string and the C#
            /// member name are identical.
            /// </summary>
            public DeclarationItemAiStatementPropertyDescriptor DeclarationItemAiStatement {
                get {
                    return this.Get<DeclarationItemAiStatementPropertyDescriptor>("DeclarationItemAiStatement");
                }
            }
            
            /// <summary>
            /// This is also a typed link, here to SadHeaderAiStatementPropertyDescriptor. It is the
            /// last of the three navigation members of AIStatement.
            /// </summary>
            public SadHeaderAiStatementPropertyDescriptor SadHeaderAiStatement {
                get {
                    return this.Get<SadHeaderAiStatementPropertyDescriptor>("SadHeaderAiStatement");
                }
            }
            /// <summary>
            /// Root descriptor for AIStatement, built once from typeof(AIStatement).
            /// </summary>
            internal static new AIStatementPropertyDescriptor Instance = new AIStatementPropertyDescriptor(typeof(AIStatement));
        }
        
        /// <summary>
        /// Describes AllowedCpc, which holds a CpcCodeID and a DeclarationTypeID under its own
        /// CpcCodeDeclarationTypeID key. Typed links below return the Cpc and DeclarationType
        /// descriptors for those two related records.
        /// </summary>
        public class AllowedCpcPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {
            
            public AllowedCpcPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath) {
            }
            
            protected AllowedCpcPropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType) {
            }
            
            public AdaptedPropertyDescriptor CpcCodeDeclarationTypeID {
                get {
                    return this.Get("CpcCodeDeclarationTypeID");
                }
            }
            
            public AdaptedPropertyDescriptor CpcCodeID {
                get {
                    return this.Get("CpcCodeID");
                }
            }
            
            public AdaptedPropertyDescriptor DeclarationTypeID {
                get {
                    return this.Get("DeclarationTypeID");
                }
            }
            
            public AdaptedPropertyDescriptor ModifiedOn {
                get {
                    return this.Get("ModifiedOn");
                }
            }
            
            /// <summary>
            /// The key is "Cpc", while the scalar beside it is "CpcCodeID". The navigation and the
            /// key column do not share a stem, so both strings must be kept exactly as written when
            /// building paths.
            /// </summary>
            public CpcPropertyDescriptor Cpc {
                get {
                    return this.Get<CpcPropertyDescriptor>("Cpc");
                }
            }
            
            /// <summary>
            /// AllowedSubDivision.DeclarationType returns the same
            /// DeclarationTypePropertyDescriptor type, so a walk from either entity into the
            /// declaration type reaches an identical set of members.
            /// </summary>
            public DeclarationTypePropertyDescriptor DeclarationType {
                get {
                    return this.Get<DeclarationTypePropertyDescriptor>("DeclarationType");
                }
            }
            /// <summary>
            /// Root descriptor for AllowedCpc, built from typeof(AllowedCpc).
            /// </summary>
            internal static new AllowedCpcPropertyDescriptor Instance = new AllowedCpcPropertyDescriptor(typeof(AllowedCpc));
        }
        
        /// <summary>
        /// Describes AllowedSubDivision, which has the same shape as AllowedCpc. It pairs a
        /// SubDivisionID with a DeclarationTypeID under its own AllowedSubDivisionID key and offers
        /// typed links to both related records.
        /// </summary>
        public class AllowedSubDivisionPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {
            
            public AllowedSubDivisionPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath) {
            }
            
            protected AllowedSubDivisionPropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType) {
            }
            
            public AdaptedPropertyDescriptor AllowedSubDivisionID {
                get {
                    return this.Get("AllowedSubDivisionID");
                }
            }
            
            public AdaptedPropertyDescriptor SubDivisionID {
                get {
                    return this.Get("SubDivisionID");
                }
            }
            
            public AdaptedPropertyDescriptor DeclarationTypeID {
                get {
                    return this.Get("DeclarationTypeID");
                }
            }
            
            public AdaptedPropertyDescriptor ModifiedOn {
                get {
                    return this.Get("ModifiedOn");
                }
            }
            
            /// <summary>
            /// This is typed navigation to SubDivisionPropertyDescriptor; the SubDivisionID scalar
            /// above is the matching key column exposed as a plain descriptor.
            /// </summary>
            public SubDivisionPropertyDescriptor SubDivision {
                get {
                    return this.Get<SubDivisionPropertyDescriptor>("SubDivision");
                }
            }
            
            public DeclarationTypePropertyDescriptor DeclarationType {
                get {
                    return this.Get<DeclarationTypePropertyDescriptor>("DeclarationType");
                }
            }
            /// <summary>
            /// Root descriptor for AllowedSubDivision, built from typeof(AllowedSubDivision).
            /// </summary>
            internal static new AllowedSubDivisionPropertyDescriptor Instance = new AllowedSubDivisionPropertyDescriptor(typeof(AllowedSubDivision));
        }
        
        /// <summary>
        /// Describes Amendment: its key, the SadHeaderID it belongs to, a Reason and a Time, plus a
        /// typed link to the owning SAD header.
        /// </summary>
        public class AmendmentPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {
            
            public AmendmentPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath) {
            }
            
            protected AmendmentPropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType) {
            }
            
            public AdaptedPropertyDescriptor AmendmentID {
                get {
                    return this.Get("AmendmentID");
                }
            }
            
            /// <summary>
            /// SadHeaderID is only the scalar key. To reach the header's own members, use the typed
            /// SadHeader member further down rather than this descriptor.
            /// </summary>
            public AdaptedPropertyDescriptor SadHeaderID {
                get {
                    return this.Get("SadHeaderID");
                }
            }
            
            public AdaptedPropertyDescriptor Reason {
                get {
                    return this.Get("Reason");
                }
            }
            
            public AdaptedPropertyDescriptor Time {
                get {
                    return this.Get("Time");
                }
            }
            
            public AdaptedPropertyDescriptor RowVersion {
                get {
                    return this.Get("RowVersion");
                }
            }
            
            /// <summary>
            /// Get&lt;T&gt; returns SadHeaderPropertyDescriptor, so paths like Amendment.SadHeader
            /// followed by a header member can be built from an Amendment root.
            /// </summary>
            public SadHeaderPropertyDescriptor SadHeader {
                get {
                    return this.Get<SadHeaderPropertyDescriptor>("SadHeader");
                }
            }
            /// <summary>
            /// Root descriptor for Amendment, built from typeof(Amendment).
            /// </summary>
            internal static new AmendmentPropertyDescriptor Instance = new AmendmentPropertyDescriptor(typeof(Amendment));
        }
        
        /// <summary>
        /// Describes AmendmentResponse as Previous and Current pairs for four kinds of value:
        /// amount, quantity, integer value and characters. It also has IsHeader and IsItem flags
        /// and two plural links. No member is typed, so every path ends at this entity.
        /// </summary>
        public class AmendmentResponsePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {
            
            public AmendmentResponsePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath) {
            }
            
            protected AmendmentResponsePropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType) {
            }
            
            public AdaptedPropertyDescriptor AmendmentResponseID {
                get {
                    return this.Get("AmendmentResponseID");
                }
            }
            
            public AdaptedPropertyDescriptor Label {
                get {
                    return this.Get("Label");
                }
            }
            
            /// <summary>
            /// Each Previous key has a Current twin with the same suffix: Amount, Quantity,
            /// IntegerValue and Characters. Code that compares a value before and after an
            /// amendment has to fetch both descriptors by these exact strings.
            /// </summary>
            public AdaptedPropertyDescriptor PreviousAmount {
                get {
                    return this.Get("PreviousAmount");
                }
            }
            
            public AdaptedPropertyDescriptor CurrentAmount {
                get {
                    return this.Get("CurrentAmount");
                }
            }
            
            public AdaptedPropertyDescriptor PreviousQuantity {
                get {
                    return this.Get("PreviousQuantity");
                }
            }
            
            public AdaptedPropertyDescriptor CurrentQuantity {
                get {
                    return this.Get("CurrentQuantity");
                }
            }
            
            public AdaptedPropertyDescriptor PreviousIntegerValue {
                get {
                    return this.Get("PreviousIntegerValue");
                }
            }
            
            public AdaptedPropertyDescriptor CurrentIntegerValue {
                get {
                    return this.Get("CurrentIntegerValue");
                }
            }
            
            public AdaptedPropertyDescriptor PreviousCharacters {
                get {
                    return this.Get("PreviousCharacters");
                }
            }
            
            public AdaptedPropertyDescriptor CurrentCharacters {
                get {
                    return this.Get("CurrentCharacters");
                }
            }
            
            /// <summary>
            /// IsHeader and IsItem are two independent keys here rather than one discriminator, so
            /// a query on the response level may need to consult both descriptors.
            /// </summary>
            public AdaptedPropertyDescriptor IsHeader {
                get {
                    return this.Get("IsHeader");
                }
            }
            
            public AdaptedPropertyDescriptor IsItem {
                get {
                    return this.Get("IsItem");
                }
            }
            
            public AdaptedPropertyDescriptor RowVersion {
                get {
                    return this.Get("RowVersion");
                }
            }
            
            /// <summary>
            /// Both plural members use plain Get, so neither can be chained into the records it
            /// names. Only the AdaptedPropertyDescriptor for the relation itself is returned.
            /// </summary>
            public AdaptedPropertyDescriptor ItemResponseAmendmentResponses {
                get {
                    return this.Get("ItemResponseAmendmentResponses");
                }
            }
            
            public AdaptedPropertyDescriptor SadAcceptanceResponseAmendmentResponses {
                get {
                    return this.Get("SadAcceptanceResponseAmendmentResponses");
                }
            }
            /// <summary>
            /// Root descriptor for AmendmentResponse, built from typeof(AmendmentResponse).
            /// </summary>
            internal static new AmendmentResponsePropertyDescriptor Instance = new AmendmentResponsePropertyDescriptor(typeof(AmendmentResponse));
        }
        
        /// <summary>
        /// Describes Authorisation with its key, warehouse fields, two flags, an active date range
        /// and a plural link to warehouse sites. The summaries on the members carry the business
        /// meaning; this class only maps each one to its key.
        /// </summary>
        public class AuthorisationPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {
            
            public AuthorisationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath) {
            }
            
            protected AuthorisationPropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType) {
            }
            
            public AdaptedPropertyDescriptor AuthorisationID {
                get {
                    return this.Get("AuthorisationID");
                }
            }
            
            /// <summary>
            /// Warehouse code for VAT and Excise authorisations, and deferment account number for Duty authorisations
            /// </summary>
            public AdaptedPropertyDescriptor WarehouseAuthorisation {
                get {
                    return this.Get("WarehouseAuthorisation");
                }
            }
            
            /// <summary>
            /// Warehouse name for VAT authorisations, and null for the Duty and Excise authorisations
            /// </summary>
            public AdaptedPropertyDescriptor WarehouseName {
                get {
                    return this.Get("WarehouseName");
                }
            }
            
            /// <summary>
            /// Only applicable to duty authorisations.
            /// </summary>
            public AdaptedPropertyDescriptor AllowCommonStorage {
                get {
                    return this.Get("AllowCommonStorage");
                }
            }
            
            /// <summary>
            /// This pertains to deffered account only.
            /// </summary>
            public AdaptedPropertyDescriptor IsAuthorisedForLcpRemovals {
                get {
                    return this.Get("IsAuthorisedForLcpRemovals");
                }
            }
            
            /// <summary>
            /// ActiveFromDate and ActiveToDate are separate keys, so a filter on whether an
            /// authorisation is active at a given date needs both descriptors.
            /// </summary>
            public AdaptedPropertyDescriptor ActiveFromDate {
                get {
                    return this.Get("ActiveFromDate");
                }
            }
            
            public AdaptedPropertyDescriptor ActiveToDate {
                get {
                    return this.Get("ActiveToDate");
                }
            }
            
            public AdaptedPropertyDescriptor RowVersion {
                get {
                    return this.Get("RowVersion");
                }
            }
            
            /// <summary>
            /// Defines the sites within a VAT Warehouse where goods are stored of certain commodity codes. Most Warehouses will have only one site but it is in theory possible to have more 
            /// </summary>
            public AdaptedPropertyDescriptor WarehouseSites {
                // Although the summary above describes the sites, this member uses plain Get. The
                // result therefore exposes no per-site members to chain into.
                get {
                    return this.Get("WarehouseSites");
                }
            }
            /// <summary>
            /// Root descriptor for Authorisation, built from typeof(Authorisation).
            /// </summary>
            internal static new AuthorisationPropertyDescriptor Instance = new AuthorisationPropertyDescriptor(typeof(Authorisation));
        }
        
        /// <summary>
        /// Describes Badge with its ID columns, Role, DefaultPrintClientName, CreatedOn/CreatedBy
        /// and ModifiedOn/ModifiedBy audit pairs, and RowVersion. It also has typed links to
        /// another Badge and to UnLocation, and plural links to Badges, DepHeaders and SadHeaders.
        /// </summary>
        public class BadgePropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {
            
            public BadgePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath) {
            }
            
            protected BadgePropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType) {
            }
            
            public AdaptedPropertyDescriptor BadgeID {
                get {
                    return this.Get("BadgeID");
                }
            }
            
            public AdaptedPropertyDescriptor BadgeModeID {
                get {
                    return this.Get("BadgeModeID");
                }
            }
            
            public AdaptedPropertyDescriptor BadgeTypeID {
                get {
                    return this.Get("BadgeTypeID");
                }
            }
            
            public AdaptedPropertyDescriptor OrganisationID {
                get {
                    return this.Get("OrganisationID");
                }
            }
            
            public AdaptedPropertyDescriptor UnLocationID {
                get {
                    return this.Get("UnLocationID");
                }
            }
            
            /// <summary>
            /// DefaultBadgeID is the scalar key of a badge-to-badge relation. The typed Badge
            /// member further down returns a BadgePropertyDescriptor, which suits this
            /// self-reference.
            /// </summary>
            public AdaptedPropertyDescriptor DefaultBadgeID {
                get {
                    return this.Get("DefaultBadgeID");
                }
            }
            
            /// <summary>
            /// This is used to distinguish between person roles in the Fast Lane Drop(es).
            /// </summary>
            public AdaptedPropertyDescriptor Role {
                get {
                    return this.Get("Role");
                }
            }
            
            public AdaptedPropertyDescriptor DefaultPrintClientName {
                get {
                    return this.Get("DefaultPrintClientName");
                }
            }
            
            public AdaptedPropertyDescriptor CreatedOn {
                get {
                    return this.Get("CreatedOn");
                }
            }
            
            public AdaptedPropertyDescriptor CreatedBy {
                get {
                    return this.Get("CreatedBy");
                }
            }
            
            public AdaptedPropertyDescriptor ModifiedOn {
                get {
                    return this.Get("ModifiedOn");
                }
            }
            
            public AdaptedPropertyDescriptor ModifiedBy {
                get {
                    return this.Get("ModifiedBy");
                }
            }
            
            public AdaptedPropertyDescriptor RowVersion {
                get {
                    return this.Get("RowVersion");
                }
            }
            
            /// <summary>
            /// Badge returns a BadgePropertyDescriptor of its own type, so a path can repeat the
            /// hop. For example, Instance.Badge.Badge.BadgeID follows the relation twice before
            /// reading the key.
            /// </summary>
            public BadgePropertyDescriptor Badge {
                get {
                    return this.Get<BadgePropertyDescriptor>("Badge");
                }
            }
            
            /// <summary>
            /// Badges is plural and uses plain Get, so it cannot be chained. Only the single Badge
            /// link above supports further navigation.
            /// </summary>
            public AdaptedPropertyDescriptor Badges {
                get {
                    return this.Get("Badges");
                }
            }
            
            public AdaptedPropertyDescriptor DepHeaders {
                get {
                    return this.Get("DepHeaders");
                }
            }
            
            public AdaptedPropertyDescriptor SadHeaders {
                get {
                    return this.Get("SadHeaders");
                }
            }
            
            /// <summary>
            /// This is typed navigation to UnLocationPropertyDescriptor; UnLocationID above is the
            /// matching scalar key exposed separately.
            /// </summary>
            public UnLocationPropertyDescriptor UnLocation {
                get {
                    return this.Get<UnLocationPropertyDescriptor>("UnLocation");
                }
            }
            /// <summary>
            /// Root descriptor for Badge, built from typeof(Badge).
            /// </summary>
            internal static new BadgePropertyDescriptor Instance = new BadgePropertyDescriptor(typeof(Badge));
        }
        
        /// <summary>
        /// Describes the CfspDeclarationSummaryView entity as a flat set of eighteen scalar
        /// members. None uses Get&lt;T&gt;, so any path through this descriptor stops at one of its
        /// own columns.
        /// </summary>
        public class CfspDeclarationSummaryViewPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {
            
            public CfspDeclarationSummaryViewPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath) {
            }
            
            protected CfspDeclarationSummaryViewPropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType) {
            }
            
            public AdaptedPropertyDescriptor DeclarationID {
                get {
                    return this.Get("DeclarationID");
                }
            }
            
            /// <summary>
            /// Here DeclarationType is a plain AdaptedPropertyDescriptor, unlike the typed
            /// DeclarationType on AllowedCpc and AllowedSubDivision. No
            /// DeclarationTypePropertyDescriptor members can be reached from it.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationType {
                get {
                    return this.Get("DeclarationType");
                }
            }
            
            public AdaptedPropertyDescriptor FsdDeclarationID {
                get {
                    return this.Get("FsdDeclarationID");
                }
            }
            
            public AdaptedPropertyDescriptor DeclarationStatusDescription {
                get {
                    return this.Get("DeclarationStatusDescription");
                }
            }
            
            public AdaptedPropertyDescriptor AuthorisedTraderID {
                get {
                    return this.Get("AuthorisedTraderID");
                }
            }
            
            public AdaptedPropertyDescriptor TaxPoint {
                get {
                    return this.Get("TaxPoint");
                }
            }
            
            public AdaptedPropertyDescriptor EntryTime {
                get {
                    return this.Get("EntryTime");
                }
            }
            
            public AdaptedPropertyDescriptor AcceptanceTime {
                get {
                    return this.Get("AcceptanceTime");
                }
            }
            
            public AdaptedPropertyDescriptor EpuNumber {
                get {
                    return this.Get("EpuNumber");
                }
            }
            
            public AdaptedPropertyDescriptor EntryNumber {
                get {
                    return this.Get("EntryNumber");
                }
            }
            
            public AdaptedPropertyDescriptor DeclarationUcr {
                get {
                    return this.Get("DeclarationUcr");
                }
            }
            
            /// <summary>
            /// DeclarationUcr and DeclarationUcrPart are separate keys, so code that needs both
            /// parts must request each descriptor.
            /// </summary>
            public AdaptedPropertyDescriptor DeclarationUcrPart {
                get {
                    return this.Get("DeclarationUcrPart");
                }
            }
            
            public AdaptedPropertyDescriptor JobReference {
                get {
                    return this.Get("JobReference");
                }
            }
            
            public AdaptedPropertyDescriptor JobHeaderID {
                get {
                    return this.Get("JobHeaderID");
                }
            }
            
            public AdaptedPropertyDescriptor Status {
                get {
                    return this.Get("Status");
                }
            }
            
            /// <summary>
            /// HasChildren and IsDeleted are exposed like any other scalar: as descriptors only,
            /// with no value or filtering logic in this class.
            /// </summary>
            public AdaptedPropertyDescriptor HasChildren {
                get {
                    return this.Get("HasChildren");
                }
            }
            
            public AdaptedPropertyDescriptor IsDeleted {
                get {
                    return this.Get("IsDeleted");
                }
            }
            
            public AdaptedPropertyDescriptor BranchReferenceCode {
                get {
                    return this.Get("BranchReferenceCode");
                }
            }
            /// <summary>
            /// Root descriptor for CfspDeclarationSummaryView, built from
            /// typeof(CfspDeclarationSummaryView).
            /// </summary>
            internal static new CfspDeclarationSummaryViewPropertyDescriptor Instance = new CfspDeclarationSummaryViewPropertyDescriptor(typeof(CfspDeclarationSummaryView));
        }
        
        /// <summary>
        /// Entity containing declaration totals
        /// </summary>
        public class CfspFrontierSummaryPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {
            
            /// <summary>
            /// Same parent-and-path form as the other classes; both arguments are passed straight
            /// to the base constructor.
            /// </summary>
            public CfspFrontierSummaryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath) {
            }
            
            protected CfspFrontierSummaryPropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType) {
            }
            
            public AdaptedPropertyDescriptor CfspFrontierSummaryID {
                get {
                    return this.Get("CfspFrontierSummaryID");
                }
            }
            
            public AdaptedPropertyDescriptor DeclarationID {
                get {
                    return this.Get("DeclarationID");
                }
            }
            
            public AdaptedPropertyDescriptor AuthorisedTraderID {
                get {
                    return this.Get("AuthorisedTraderID");
                }
            }
            
            public AdaptedPropertyDescriptor IsdDueReportedOnFsdID {
                get {
                    return this.Get("IsdDueReportedOnFsdID");
                }
            }
            
            public AdaptedPropertyDescriptor TaxPointDate {
                get {
                    return this.Get("TaxPointDate");
                }
            }
            
            /// <summary>
            /// SupplementaryDeclarationCount is a plain scalar descriptor; this class does not
            /// compute or check the count.
            /// </summary>
            public AdaptedPropertyDescriptor SupplementaryDeclarationCount {
                get {
                    return this.Get("SupplementaryDeclarationCount");
                }
            }
            
            public AdaptedPropertyDescriptor RowVersion {
                get {
                    return this.Get("RowVersion");
                }
            }
            
            public AdaptedPropertyDescriptor BranchReferenceCode {
                get {
                    return this.Get("BranchReferenceCode");
                }
            }
            
            /// <summary>
            /// Declaration and ReportedHadNoIsdOnFsd both return DeclarationPropertyDescriptor, so
            /// the same declaration members can be reached through either link. Only the key string
            /// decides which relation the path follows.
            /// </summary>
            public DeclarationPropertyDescriptor Declaration {
                get {
                    return this.Get<DeclarationPropertyDescriptor>("Declaration");
                }
            }
            
            /// <summary>
            /// This plural link uses plain Get and cannot be chained. The reverse direction is
            /// typed, though: CfspSupplementarySummary.CfspFrontierSummary leads back here with
            /// full members.
            /// </summary>
            public AdaptedPropertyDescriptor CfspSupplementarySummaries {
                get {
                    return this.Get("CfspSupplementarySummaries");
                }
            }
            
            /// <summary>
            /// FSD declaration that indicates that the frontier does not have an IDO. To be used on non linked frontiers.
            /// </summary>
            public DeclarationPropertyDescriptor ReportedHadNoIsdOnFsd {
                get {
                    return this.Get<DeclarationPropertyDescriptor>("ReportedHadNoIsdOnFsd");
                }
            }
            /// <summary>
            /// Root descriptor for CfspFrontierSummary, built from typeof(CfspFrontierSummary).
            /// </summary>
            internal static new CfspFrontierSummaryPropertyDescriptor Instance = new CfspFrontierSummaryPropertyDescriptor(typeof(CfspFrontierSummary));
        }
        
        /// <summary>
        /// Describes CfspOrphanedSupplementarySummary with its own key, two declaration keys, the
        /// trader, a reporting due date and acceptance date, RowVersion and BranchReferenceCode. It
        /// has two typed links, both into DeclarationPropertyDescriptor.
        /// </summary>
        public class CfspOrphanedSupplementarySummaryPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {
            
            public CfspOrphanedSupplementarySummaryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath) {
            }
            
            protected CfspOrphanedSupplementarySummaryPropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType) {
            }
            
            public AdaptedPropertyDescriptor CfspOrphanedSupplementarySummaryID {
                get {
                    return this.Get("CfspOrphanedSupplementarySummaryID");
                }
            }
            
            public AdaptedPropertyDescriptor DeclarationID {
                get {
                    return this.Get("DeclarationID");
                }
            }
            
            public AdaptedPropertyDescriptor FsdDeclarationID {
                get {
                    return this.Get("FsdDeclarationID");
                }
            }
            
            public AdaptedPropertyDescriptor AuthorisedTraderID {
                get {
                    return this.Get("AuthorisedTraderID");
                }
            }
            
            /// <summary>
            /// ReportingDueDate and ReportingAcceptanceDate use the same keys as on
            /// CfspSupplementarySummary, so code that handles both summaries can address these
            /// columns by the same names.
            /// </summary>
            public AdaptedPropertyDescriptor ReportingDueDate {
                get {
                    return this.Get("ReportingDueDate");
                }
            }
            
            public AdaptedPropertyDescriptor ReportingAcceptanceDate {
                get {
                    return this.Get("ReportingAcceptanceDate");
                }
            }
            
            public AdaptedPropertyDescriptor RowVersion {
                get {
                    return this.Get("RowVersion");
                }
            }
            
            public AdaptedPropertyDescriptor BranchReferenceCode {
                get {
                    return this.Get("BranchReferenceCode");
                }
            }
            
            /// <summary>
            /// SupplementaryDeclaration that is counted against the FsdDeclaration
            /// </summary>
            public DeclarationPropertyDescriptor SupplementaryDeclaration {
                // This link and FsdDeclaration below share the result type
                // DeclarationPropertyDescriptor, so only the key decides whether a path runs
                // through the supplementary declaration or the FSD one.
                get {
                    return this.Get<DeclarationPropertyDescriptor>("SupplementaryDeclaration");
                }
            }
            
            /// <summary>
            /// FSD declaration against which the related SupplementaryDeclaration is counted
            /// </summary>
            public DeclarationPropertyDescriptor FsdDeclaration {
                get {
                    return this.Get<DeclarationPropertyDescriptor>("FsdDeclaration");
                }
            }
            /// <summary>
            /// Root descriptor for CfspOrphanedSupplementarySummary, built from
            /// typeof(CfspOrphanedSupplementarySummary).
            /// </summary>
            internal static new CfspOrphanedSupplementarySummaryPropertyDescriptor Instance = new CfspOrphanedSupplementarySummaryPropertyDescriptor(typeof(CfspOrphanedSupplementarySummary));
        }
        
        /// <summary>
        /// Describes CfspReportingPeriod with just a key, StartDate, EndDate and RowVersion, with
        /// no navigation members.
        /// </summary>
        public class CfspReportingPeriodPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {
            
            public CfspReportingPeriodPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath) {
            }
            
            protected CfspReportingPeriodPropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType) {
            }
            
            public AdaptedPropertyDescriptor CfspReportingPeriodID {
                get {
                    return this.Get("CfspReportingPeriodID");
                }
            }
            
            /// <summary>
            /// StartDate and EndDate are separate descriptors; this class does not check the order
            /// between them.
            /// </summary>
            public AdaptedPropertyDescriptor StartDate {
                get {
                    return this.Get("StartDate");
                }
            }
            
            public AdaptedPropertyDescriptor EndDate {
                get {
                    return this.Get("EndDate");
                }
            }
            
            public AdaptedPropertyDescriptor RowVersion {
                get {
                    return this.Get("RowVersion");
                }
            }
            /// <summary>
            /// Root descriptor for CfspReportingPeriod, built from typeof(CfspReportingPeriod).
            /// </summary>
            internal static new CfspReportingPeriodPropertyDescriptor Instance = new CfspReportingPeriodPropertyDescriptor(typeof(CfspReportingPeriod));
        }
        
        public partial class CfspSupplementarySummaryPropertyDescriptor : DeclarationBusinessObjectBasePropertyDescriptor {
            
            /// <summary>
            /// Same parent-and-path form as the other classes. It is declared in a partial class,
            /// so other parts of CfspSupplementarySummaryPropertyDescriptor can add members to it.
            /// </summary>
            public CfspSupplementarySummaryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
                    base(pParentDescriptor, pPropertyPath) {
            }
            
            protected CfspSupplementarySummaryPropertyDescriptor(System.Type pComponentType) : 
                    base(pComponentType) {
            }
            
            /// <summary>
            /// The class carries its own key plus CfspFrontierSummaryID, DeclarationID and
            /// FsdDeclarationID. Of these three, only the frontier summary key has a typed link, at
            /// the end of the class.
            /// </summary>
            public AdaptedPropertyDescriptor CfspSupplementarySummaryID {
                get {
                    return this.Get("CfspSupplementarySummaryID");
                }
            }
            
            public AdaptedPropertyDescriptor CfspFrontierSummaryID {
                get {
                    return this.Get("CfspFrontierSummaryID");
                }
            }
            
            public AdaptedPropertyDescriptor DeclarationID {
                get {
                    return this.Get("DeclarationID");
                }
            }
            
            public AdaptedPropertyDescriptor FsdDeclarationID {
                get {
                    return this.Get("FsdDeclarationID");
                }
            }
            
            /// <summary>
            /// This property should be read only. The value is set to G4.DueDate for non IDS declarations
            /// </summary>
            public AdaptedPropertyDescriptor ReportingDueDate {
                get {
                    return this.Get("ReportingDueDate");
                }
            }
            
            /// <summary>
            /// This property should be read only. The value is set to G4.AcceptanceDate for non IDS declarations
            /// </summary>
            public AdaptedPropertyDescriptor ReportingAcceptanceDate {
                get {
                    return this.Get("ReportingAcceptanceDate");
                }
            }
            
            public AdaptedPropertyDescriptor RowVersion {
                get {
                    return this.Get("RowVersion");
                }
            }
            
            /// <summary>
            /// BranchReferenceCode also appears on CfspDeclarationSummaryView, CfspFrontierSummary
            /// and CfspOrphanedSupplementarySummary, always under this same key string.
            /// </summary>
            public AdaptedPropertyDescriptor BranchReferenceCode {
                get {
                    return this.Get("BranchReferenceCode");
                }
            }
            
            /// <summary>
            /// This typed back-link lets a path run from a supplementary summary into
            /// CfspFrontierSummary and on to that summary's Declaration members. The plural link on
            /// the frontier side cannot be walked the other way.
            /// </summary>
            public CfspFrontierSummaryPropertyDescriptor CfspFrontierSummary {
                get {
                    return this.Get<CfspFrontierSummaryPropertyDescriptor>("CfspFrontierSummary");
                }
            }
        }
    }
}
