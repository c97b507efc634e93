/*
 * Defines typed property descriptors for a set of business entities: account relationship
 * defaults, account types and memberships, addresses, agents, agent inventories with their
 * declaration and handling-code links, and air carriers. Each descriptor class exposes one
 * read-only member per entity property. Plain values and plural navigations return an
 * AdaptedPropertyDescriptor from base.Get(name). Single related entities return that entity's
 * descriptor class from base.Get<T>(name), so callers can chain a path such as
 * AgentInventoryPropertyDescriptor.Instance.Agent.Country. Roots come from the internal static
 * Instance fields, built from the entity Type, and no getter stores what it returns.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;

using FensaFen.Persistence;
using FensaFen.Util;

using CYRETIX.Common;
using CYRETIX.Sequoia;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    #region Partial Type Descriptors

    public static partial class EntityPropertyDescriptors
    {
        public partial class AccountRelationshipDefaultPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            /// <summary>
            /// Returns the related entity's descriptor class rather than a plain
            /// AdaptedPropertyDescriptor, so a caller can keep walking into AccountRelationship's
            /// own members. The string passed to Get is the lookup key, not the C# member name.
            /// </summary>
            public AccountRelationshipPropertyDescriptor AccountRelationship
            {
                get { return base.Get<AccountRelationshipPropertyDescriptor>("AccountRelationship"); }
            }
            public ValuationAdjustmentPropertyDescriptor ValuationAdjustment
            {
                get { return base.Get<ValuationAdjustmentPropertyDescriptor>("ValuationAdjustment"); }
            }
            /// <summary>
            /// Like ValuationAdjustment above, this goes through the generic Get, so the result is
            /// typed as ValuationMethodPropertyDescriptor and can be chained further.
            /// </summary>
            public ValuationMethodPropertyDescriptor ValuationMethod
            {
                get { return base.Get<ValuationMethodPropertyDescriptor>("ValuationMethod"); }
            }
            public IncoTermPropertyDescriptor IncoTerm
            {
                get { return base.Get<IncoTermPropertyDescriptor>("IncoTerm"); }
            }
            
            /// <summary>
            /// Root descriptor for AccountRelationshipDefault, created when this class is
            /// initialized from the entity type. Paths such as Instance.IncoTerm start here.
            /// </summary>
            internal static AccountRelationshipDefaultPropertyDescriptor Instance = new AccountRelationshipDefaultPropertyDescriptor(typeof(AccountRelationshipDefault));
        }

        /// <summary>
        /// Descriptor for AccountType. Its members are the scalar columns plus the
        /// AccountTypeMemberships navigation.
        /// </summary>
        public class AccountTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            /// <summary>
            /// Creates a descriptor that hangs below another one. The parent descriptor and the
            /// property path are handed to the base class unchanged, and this class adds no logic
            /// of its own.
            /// </summary>
            public AccountTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor,
		        string pPropertyPath) : base(pParentDescriptor,
		        pPropertyPath) 
	        {
	        }

	        /// <summary>
	        /// Root constructor, taking the entity's Type. It is protected, so outside code reaches
	        /// a root through Instance rather than constructing one.
	        /// </summary>
	        protected AccountTypePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// Each getter calls base.Get with the literal property name every time it is read. The
            /// literal must match the entity's property exactly, because nothing here checks it at
            /// compile time.
            /// </summary>
            public AdaptedPropertyDescriptor AccountTypeID { get { return base.Get("AccountTypeID"); } }
            public AdaptedPropertyDescriptor ResourceID { get { return base.Get("ResourceID"); } }
            public AdaptedPropertyDescriptor Reference { get { return base.Get("Reference"); } }
            public AdaptedPropertyDescriptor RowVersion { get { return base.Get("RowVersion"); } }
            /// <summary>
            /// This plural navigation is returned as a plain AdaptedPropertyDescriptor, so no typed
            /// members of AccountTypeMembership are offered from it in this class.
            /// </summary>
            public AdaptedPropertyDescriptor AccountTypeMemberships { get { return base.Get("AccountTypeMemberships"); } }
   
            /// <summary>
            /// Root instance for AccountType, built through the protected Type constructor.
            /// </summary>
            internal static AccountTypePropertyDescriptor Instance = new AccountTypePropertyDescriptor(typeof(AccountType));
        }

        /// <summary>
        /// Descriptor for the AccountTypeMembership link entity. It exposes both foreign key values
        /// and the two navigations they correspond to.
        /// </summary>
        public class AccountTypeMembershipPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public AccountTypeMembershipPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor,
		        string pPropertyPath) : base(pParentDescriptor,
		        pPropertyPath) 
	        {
	        }

	        protected AccountTypeMembershipPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// The key, the two ID columns and RowVersion are plain descriptors. Account and
            /// AccountType below are the typed navigation counterparts of AccountID and
            /// AccountTypeID.
            /// </summary>
            public AdaptedPropertyDescriptor AccountTypeMembershipID { get { return base.Get("AccountTypeMembershipID"); } }
            public AdaptedPropertyDescriptor AccountID { get { return base.Get("AccountID"); } }
            public AdaptedPropertyDescriptor AccountTypeID { get { return base.Get("AccountTypeID"); } }
            public AdaptedPropertyDescriptor RowVersion { get { return base.Get("RowVersion"); } }
            /// <summary>
            /// Typed navigation to the Account side of the membership, through the generic Get.
            /// </summary>
            public AccountPropertyDescriptor Account
            {
                get { return base.Get<AccountPropertyDescriptor>("Account"); }
            }
            /// <summary>
            /// Typed navigation back to AccountType. Together with
            /// AccountType.AccountTypeMemberships this lets a path run in either direction between
            /// the two entities.
            /// </summary>
            public AccountTypePropertyDescriptor AccountType
            {
                get { return base.Get<AccountTypePropertyDescriptor>("AccountType"); }
            }

            /// <summary>
            /// Root instance for AccountTypeMembership.
            /// </summary>
            internal static AccountTypeMembershipPropertyDescriptor Instance = new AccountTypeMembershipPropertyDescriptor(typeof(AccountTypeMembership));
        }

        /// <summary>
        /// Descriptor for Address, covering the street lines, city, state, post code, contact
        /// numbers and audit columns.
        /// </summary>
        public class AddressPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public AddressPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor,
		        string pPropertyPath) : base(pParentDescriptor,
		        pPropertyPath) 
	        {
	        }

	        protected AddressPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor AddressID { get { return base.Get("AddressID"); } }
            public AdaptedPropertyDescriptor IsActive { get { return base.Get("IsActive"); } }
            /// <summary>
            /// The C# member carries a trailing underscore, but the key passed to Get is
            /// "Description". Renaming the member does not change the lookup; changing the string
            /// does.
            /// </summary>
            public AdaptedPropertyDescriptor Description_ { get { return base.Get("Description"); } }
            public AdaptedPropertyDescriptor Street1 { get { return base.Get("Street1"); } }
            public AdaptedPropertyDescriptor Street2 { get { return base.Get("Street2"); } }
            public AdaptedPropertyDescriptor Street3 { get { return base.Get("Street3"); } }
            public AdaptedPropertyDescriptor City { get { return base.Get("City"); } }
            public AdaptedPropertyDescriptor State { get { return base.Get("State"); } }
            public AdaptedPropertyDescriptor PostCode { get { return base.Get("PostCode"); } }
            /// <summary>
            /// CountryID is the plain column. The Country member below returns a typed
            /// CountryPropertyDescriptor under the separate key "Country".
            /// </summary>
            public AdaptedPropertyDescriptor CountryID { get { return base.Get("CountryID"); } }
            public AdaptedPropertyDescriptor Telephone { get { return base.Get("Telephone"); } }
            public AdaptedPropertyDescriptor Fax { get { return base.Get("Fax"); } }
            public AdaptedPropertyDescriptor Notes { get { return base.Get("Notes"); } }
            public AdaptedPropertyDescriptor CreatedOn { get { return base.Get("CreatedOn"); } }
            public AdaptedPropertyDescriptor CreatedBy { get { return base.Get("CreatedBy"); } }
            public AdaptedPropertyDescriptor ModifiedOn { get { return base.Get("ModifiedOn"); } }
            public AdaptedPropertyDescriptor ModifiedBy { get { return base.Get("ModifiedBy"); } }
            public AdaptedPropertyDescriptor RowVersion { get { return base.Get("RowVersion"); } }
            public CountryPropertyDescriptor Country
            {
                get { return base.Get<CountryPropertyDescriptor>("Country"); }
            }
            /// <summary>
            /// Sites is a plural navigation and is returned untyped, like other collections in this
            /// file.
            /// </summary>
            public AdaptedPropertyDescriptor Sites { get { return base.Get("Sites"); } }

            /// <summary>
            /// Root instance for Address.
            /// </summary>
            internal static AddressPropertyDescriptor Instance = new AddressPropertyDescriptor(typeof(Address));
        }

        /// <summary>
        /// Descriptor for Agent. It carries scalar contact and address columns, audit columns and
        /// several typed navigations.
        /// </summary>
        public class AgentPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public AgentPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor,
		        string pPropertyPath) : base(pParentDescriptor,
		        pPropertyPath) 
	        {
	        }

	        protected AgentPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor AgentID { get { return base.Get("AgentID"); } }
            public AdaptedPropertyDescriptor CountryID { get { return base.Get("CountryID"); } }
            public AdaptedPropertyDescriptor UnLocationID { get { return base.Get("UnLocationID"); } }
            /// <summary>
            /// CommunityServiceProviderID and UnLocationID each have a typed counterpart further
            /// down (CommunityServiceProvider, UnLocation), looked up under its own name.
            /// </summary>
            public AdaptedPropertyDescriptor CommunityServiceProviderID { get { return base.Get("CommunityServiceProviderID"); } }
            public AdaptedPropertyDescriptor Code { get { return base.Get("Code"); } }
            public AdaptedPropertyDescriptor AgentName { get { return base.Get("AgentName"); } }
            public AdaptedPropertyDescriptor Email { get { return base.Get("Email"); } }
            /// <summary>
            /// The key is "DefaultStatus2" exactly as written. Only the string matters to the
            /// lookup.
            /// </summary>
            public AdaptedPropertyDescriptor DefaultStatus2 { get { return base.Get("DefaultStatus2"); } }
            public AdaptedPropertyDescriptor Street1 { get { return base.Get("Street1"); } }
            public AdaptedPropertyDescriptor Street2 { get { return base.Get("Street2"); } }
            public AdaptedPropertyDescriptor Street3 { get { return base.Get("Street3"); } }
            public AdaptedPropertyDescriptor City { get { return base.Get("City"); } }
            public AdaptedPropertyDescriptor State { get { return base.Get("State"); } }
            public AdaptedPropertyDescriptor PostCode { get { return base.Get("PostCode"); } }
            public AdaptedPropertyDescriptor Telephone { get { return base.Get("Telephone"); } }
            public AdaptedPropertyDescriptor Fax { get { return base.Get("Fax"); } }
            public AdaptedPropertyDescriptor Website { get { return base.Get("Website"); } }
            public AdaptedPropertyDescriptor IsActive { get { return base.Get("IsActive"); } }
            public AdaptedPropertyDescriptor CreatedOn { get { return base.Get("CreatedOn"); } }
            public AdaptedPropertyDescriptor CreatedBy { get { return base.Get("CreatedBy"); } }
            public AdaptedPropertyDescriptor ModifiedBy { get { return base.Get("ModifiedBy"); } }
            public AdaptedPropertyDescriptor ModifiedOn { get { return base.Get("ModifiedOn"); } }
            public AdaptedPropertyDescriptor RowVersion { get { return base.Get("RowVersion"); } }
            /// <summary>
            /// Typed navigation to UnLocation. Its key "UnLocation" differs from the scalar key
            /// "UnLocationID" above.
            /// </summary>
            public UnLocationPropertyDescriptor UnLocation
            {
                get { return base.Get<UnLocationPropertyDescriptor>("UnLocation"); }
            }
            public CommunityServiceProviderPropertyDescriptor CommunityServiceProvider
            {
                get { return base.Get<CommunityServiceProviderPropertyDescriptor>("CommunityServiceProvider"); }
            }
            /// <summary>
            /// Typed navigation to Badge, returned as a BadgePropertyDescriptor through the generic
            /// Get.
            /// </summary>
            public BadgePropertyDescriptor Badge
            {
                get { return base.Get<BadgePropertyDescriptor>("Badge"); }
            }
            public CountryPropertyDescriptor Country
            {
                get { return base.Get<CountryPropertyDescriptor>("Country"); }
            }
            /// <summary>
            /// Typed navigation to ListAgentInventoryViewObject, so its descriptor's members can be
            /// reached from an Agent path.
            /// </summary>
            public ListAgentInventoryViewObjectPropertyDescriptor ListAgentInventoryViewObject
            {
                get { return base.Get<ListAgentInventoryViewObjectPropertyDescriptor>("ListAgentInventoryViewObject"); }
            }
            /// <summary>
            /// UserAgents is plural and returned as a plain AdaptedPropertyDescriptor.
            /// </summary>
            public AdaptedPropertyDescriptor UserAgents { get { return base.Get("UserAgents"); } }
         
            /// <summary>
            /// Root instance for Agent. AgentInventory paths also reach Agent through its Agent and
            /// RenominateToAgent members.
            /// </summary>
            internal static AgentPropertyDescriptor Instance = new AgentPropertyDescriptor(typeof(Agent));
        }

        /// <summary>
        /// Descriptor for AgentInventory, the largest class here. It holds airway bill, flight,
        /// piece and weight values, status flags, audit columns, and typed navigations to
        /// locations, agents, statuses and related records.
        /// </summary>
        public class AgentInventoryPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            /// <summary>
            /// Declared ahead of the constructors and, like the other scalars, looked up by its
            /// literal name.
            /// </summary>
            public AdaptedPropertyDescriptor AirWaybillMasterFull { get { return base.Get("AirWaybillMasterFull"); } }
            
            /// <summary>
            /// Unlike the literal keys, this key comes from Utilities.GetMemberName applied to an
            /// expression that selects AgentInventory.Self. The compiler therefore checks that the
            /// member exists, and renaming it in AgentInventory breaks the build instead of the
            /// lookup.
            /// </summary>
            public AdaptedPropertyDescriptor Self { get { return base.Get(Utilities.GetMemberName<AgentInventory>(x => x.Self)); } }
            public AdaptedPropertyDescriptor ConsignmentCategory { get { return base.Get(Utilities.GetMemberName<AgentInventory>(x => x.ConsignmentCategory)); } }
            public AdaptedPropertyDescriptor JobHeader { get { return base.Get(Utilities.GetMemberName<AgentInventory>(x => x.JobHeader)); } }

	        /// <summary>
	        /// Nested-descriptor constructor, used where an AgentInventory is reached from another
	        /// descriptor with a parent and a path. Both are passed straight to the base class.
	        /// </summary>
	        public AgentInventoryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor,
		        string pPropertyPath) : base(pParentDescriptor,
		        pPropertyPath) 
	        {
	        }

	        /// <summary>
	        /// Root constructor used only by Instance below, with typeof(AgentInventory).
	        /// </summary>
	        protected AgentInventoryPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// The remaining scalars go back to literal keys. Each string must match the entity
            /// property name character for character.
            /// </summary>
            public AdaptedPropertyDescriptor AgentInventoryID { get { return base.Get("AgentInventoryID"); } }
            public AdaptedPropertyDescriptor ErtsInventoryID { get { return base.Get("ErtsInventoryID"); } }
            public AdaptedPropertyDescriptor NominatedAgentID { get { return base.Get("NominatedAgentID"); } }
            /// <summary>
            /// The key "ParentAirWaybillId" is written with "Id" rather than "ID", and that exact
            /// spelling is what base.Get receives.
            /// </summary>
            public AdaptedPropertyDescriptor ParentAirWaybillId { get { return base.Get("ParentAirWaybillId"); } }
            public AdaptedPropertyDescriptor OriginLocationID { get { return base.Get("OriginLocationID"); } }
            public AdaptedPropertyDescriptor DestinationLocationID { get { return base.Get("DestinationLocationID"); } }
            public AdaptedPropertyDescriptor ReceiptLocationID { get { return base.Get("ReceiptLocationID"); } }
            public AdaptedPropertyDescriptor ShedID { get { return base.Get("ShedID"); } }
            public AdaptedPropertyDescriptor CarrierID { get { return base.Get("CarrierID"); } }
            public AdaptedPropertyDescriptor SdcCodeID { get { return base.Get("SdcCodeID"); } }
            public AdaptedPropertyDescriptor InventoryStatusID { get { return base.Get("InventoryStatusID"); } }
            public AdaptedPropertyDescriptor CustomsStatusID { get { return base.Get("CustomsStatusID"); } }
            /// <summary>
            /// RenominateToAgentID is the scalar column. The typed path to the same agent is the
            /// RenominateToAgent member below.
            /// </summary>
            public AdaptedPropertyDescriptor RenominateToAgentID { get { return base.Get("RenominateToAgentID"); } }
            public AdaptedPropertyDescriptor AirWaybillPrefix { get { return base.Get("AirWaybillPrefix"); } }
            /// <summary>
            /// AirWaybillMaster and AirWaybillMasterFull are separate keys and return separate
            /// descriptors.
            /// </summary>
            public AdaptedPropertyDescriptor AirWaybillMaster { get { return base.Get("AirWaybillMaster"); } }
            public AdaptedPropertyDescriptor AirWaybillHouse { get { return base.Get("AirWaybillHouse"); } }
            public AdaptedPropertyDescriptor AirWaybillSplitReference { get { return base.Get("AirWaybillSplitReference"); } }
            public AdaptedPropertyDescriptor FlightNumber { get { return base.Get("FlightNumber"); } }
            public AdaptedPropertyDescriptor FlightDate { get { return base.Get("FlightDate"); } }
            public AdaptedPropertyDescriptor IsMaster { get { return base.Get("IsMaster"); } }
            public AdaptedPropertyDescriptor PiecesExpected { get { return base.Get("PiecesExpected"); } }
            /// <summary>
            /// The key is "PiecesRecieved" exactly as spelled here. It must stay in step with the
            /// entity's property name.
            /// </summary>
            public AdaptedPropertyDescriptor PiecesRecieved { get { return base.Get("PiecesRecieved"); } }
            public AdaptedPropertyDescriptor GrossWeight { get { return base.Get("GrossWeight"); } }
            public AdaptedPropertyDescriptor GoodsDescription { get { return base.Get("GoodsDescription"); } }
            public AdaptedPropertyDescriptor Status1Set { get { return base.Get("Status1Set"); } }
            public AdaptedPropertyDescriptor Status2Set { get { return base.Get("Status2Set"); } }
            public AdaptedPropertyDescriptor CcsCreationTime { get { return base.Get("CcsCreationTime"); } }
            public AdaptedPropertyDescriptor CustomsSummaryText { get { return base.Get("CustomsSummaryText"); } }
            public AdaptedPropertyDescriptor CustomsSummaryTime { get { return base.Get("CustomsSummaryTime"); } }
            public AdaptedPropertyDescriptor AgentReference { get { return base.Get("AgentReference"); } }
            public AdaptedPropertyDescriptor StatusTime { get { return base.Get("StatusTime"); } }
            public AdaptedPropertyDescriptor IsPreArrival { get { return base.Get("IsPreArrival"); } }
            public AdaptedPropertyDescriptor IsAgentPrearrival { get { return base.Get("IsAgentPrearrival"); } }
            /// <summary>
            /// IsDeleted is also declared on AgentInventoryDeclaration below. Each class looks it
            /// up on its own entity.
            /// </summary>
            public AdaptedPropertyDescriptor IsDeleted { get { return base.Get("IsDeleted"); } }
            public AdaptedPropertyDescriptor Finalised { get { return base.Get("Finalised"); } }
            public AdaptedPropertyDescriptor CreatedOn { get { return base.Get("CreatedOn"); } }
            public AdaptedPropertyDescriptor CreatedBy { get { return base.Get("CreatedBy"); } }
            public AdaptedPropertyDescriptor ModifiedOn { get { return base.Get("ModifiedOn"); } }
            public AdaptedPropertyDescriptor ModifiedBy { get { return base.Get("ModifiedBy"); } }
            public AdaptedPropertyDescriptor RowVersion { get { return base.Get("RowVersion"); } }
            public AdaptedPropertyDescriptor TemporaryStorageEndDate { get { return base.Get("TemporaryStorageEndDate"); } }
            /// <summary>
            /// Origin, destination and receipt all return UnLocationPropertyDescriptor, so only the
            /// key string tells them apart. For example, Instance.ReceiptUnLocation asks
            /// Get&lt;UnLocationPropertyDescriptor&gt; for "ReceiptUnLocation", not
            /// "OriginUnLocation".
            /// </summary>
            public UnLocationPropertyDescriptor OriginUnLocation
            {
                get { return base.Get<UnLocationPropertyDescriptor>("OriginUnLocation"); }
            }
            /// <summary>
            /// Same descriptor type as OriginUnLocation, but a different path key,
            /// "DestinationUnLocation".
            /// </summary>
            public UnLocationPropertyDescriptor DestinationUnLocation
            {
                get { return base.Get<UnLocationPropertyDescriptor>("DestinationUnLocation"); }
            }
            public SdcCodePropertyDescriptor SdcCode
            {
                get { return base.Get<SdcCodePropertyDescriptor>("SdcCode"); }
            }
            /// <summary>
            /// Third UnLocation navigation, the typed counterpart of ReceiptLocationID.
            /// </summary>
            public UnLocationPropertyDescriptor ReceiptUnLocation
            {
                get { return base.Get<UnLocationPropertyDescriptor>("ReceiptUnLocation"); }
            }
            /// <summary>
            /// Agent and RenominateToAgent below both yield AgentPropertyDescriptor. Chaining
            /// Instance.Agent.Country therefore reaches the Country member of Agent's descriptor.
            /// </summary>
            public AgentPropertyDescriptor Agent
            {
                get { return base.Get<AgentPropertyDescriptor>("Agent"); }
            }
            public ShedPropertyDescriptor Shed
            {
                get { return base.Get<ShedPropertyDescriptor>("Shed"); }
            }
            public InventoryStatusPropertyDescriptor InventoryStatus
            {
                get { return base.Get<InventoryStatusPropertyDescriptor>("InventoryStatus"); }
            }
            /// <summary>
            /// A navigation from AgentInventory to another AgentInventory, typed with this same
            /// class, so a path can repeat, as in Instance.AgentInventory.AgentInventory.
            /// </summary>
            public AgentInventoryPropertyDescriptor AgentInventory
            {
                get { return base.Get<AgentInventoryPropertyDescriptor>("AgentInventory"); }
            }
            /// <summary>
            /// The plural side of the self-relation is returned untyped, unlike the single
            /// AgentInventory member above.
            /// </summary>
            public AdaptedPropertyDescriptor AgentInventories { get { return base.Get("AgentInventories"); } }
            public CustomsStatusPropertyDescriptor CustomsStatus
            {
                get { return base.Get<CustomsStatusPropertyDescriptor>("CustomsStatus"); }
            }
            /// <summary>
            /// Second typed Agent navigation, keyed "RenominateToAgent" and paired with
            /// RenominateToAgentID.
            /// </summary>
            public AgentPropertyDescriptor RenominateToAgent
            {
                get { return base.Get<AgentPropertyDescriptor>("RenominateToAgent"); }
            }
            /// <summary>
            /// Typed navigation to ErtsInventory, the counterpart of ErtsInventoryID.
            /// </summary>
            public ErtsInventoryPropertyDescriptor ErtsInventory
            {
                get { return base.Get<ErtsInventoryPropertyDescriptor>("ErtsInventory"); }
            }
            public NctsShipmentConsignmentPropertyDescriptor NctsShipmentConsignment
            {
                get { return base.Get<NctsShipmentConsignmentPropertyDescriptor>("NctsShipmentConsignment"); }
            }
            /// <summary>
            /// AgentInventoryDeclarations is plural and returned untyped. Its link entity has its
            /// own descriptor, AgentInventoryDeclarationPropertyDescriptor, further down.
            /// </summary>
            public AdaptedPropertyDescriptor AgentInventoryDeclarations { get { return base.Get("AgentInventoryDeclarations"); } }
            public JobAgentInventoryPropertyDescriptor JobAgentInventory
            {
                get { return base.Get<JobAgentInventoryPropertyDescriptor>("JobAgentInventory"); }
            }
            public JobTaskStatusAgentInventoryPropertyDescriptor JobTaskStatusAgentInventory
            {
                get { return base.Get<JobTaskStatusAgentInventoryPropertyDescriptor>("JobTaskStatusAgentInventory"); }
            }
            public AirCarrierPropertyDescriptor AirCarrier
            {
                get { return base.Get<AirCarrierPropertyDescriptor>("AirCarrier"); }
            }
            public AdaptedPropertyDescriptor AgentInventoryCommunityHandlingCodes { get { return base.Get("AgentInventoryCommunityHandlingCodes"); } }
            /// <summary>
            /// Like the handling-code collection above, this plural link set is untyped.
            /// AgentInventoryCdsDeclarationPropertyDescriptor describes its items.
            /// </summary>
            public AdaptedPropertyDescriptor AgentInventoryCdsDeclarations { get { return base.Get("AgentInventoryCdsDeclarations"); } }
   
            /// <summary>
            /// Root instance for AgentInventory, built from typeof(AgentInventory).
            /// </summary>
            internal static AgentInventoryPropertyDescriptor Instance = new AgentInventoryPropertyDescriptor(typeof(AgentInventory));
        }

        /// <summary>
        /// Descriptor for the link between an AgentInventory and a CdsDeclaration. It has the key,
        /// both IDs and both typed navigations.
        /// </summary>
        public class AgentInventoryCdsDeclarationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public AgentInventoryCdsDeclarationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor,
		        string pPropertyPath) : base(pParentDescriptor,
		        pPropertyPath) 
	        {
	        }

	        protected AgentInventoryCdsDeclarationPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// The scalar keys here match the link entity's columns. AgentInventoryID pairs with
            /// the AgentInventory navigation, and DeclarationID with CdsDeclaration.
            /// </summary>
            public AdaptedPropertyDescriptor AgentInventoryCdsDeclarationID { get { return base.Get("AgentInventoryCdsDeclarationID"); } }
            public AdaptedPropertyDescriptor AgentInventoryID { get { return base.Get("AgentInventoryID"); } }
            public AdaptedPropertyDescriptor DeclarationID { get { return base.Get("DeclarationID"); } }
            public AgentInventoryPropertyDescriptor AgentInventory
            {
                get { return base.Get<AgentInventoryPropertyDescriptor>("AgentInventory"); }
            }
            public CdsDeclarationPropertyDescriptor CdsDeclaration
            {
                get { return base.Get<CdsDeclarationPropertyDescriptor>("CdsDeclaration"); }
            }

            /// <summary>
            /// Root instance for AgentInventoryCdsDeclaration.
            /// </summary>
            internal static AgentInventoryCdsDeclarationPropertyDescriptor Instance = new AgentInventoryCdsDeclarationPropertyDescriptor(typeof(AgentInventoryCdsDeclaration));
        }

        /// <summary>
        /// Descriptor for a handling code attached to an AgentInventory. Only the AgentInventory
        /// side is typed.
        /// </summary>
        public class AgentInventoryCommunityHandlingCodePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public AgentInventoryCommunityHandlingCodePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor,
		        string pPropertyPath) : base(pParentDescriptor,
		        pPropertyPath) 
	        {
	        }

	        protected AgentInventoryCommunityHandlingCodePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor AgentInventoryCommunityHandlingCodeID { get { return base.Get("AgentInventoryCommunityHandlingCodeID"); } }
            public AdaptedPropertyDescriptor AgentInventoryID { get { return base.Get("AgentInventoryID"); } }
            /// <summary>
            /// CommunityHandlingCode is a plain value here, with no typed navigation beside it.
            /// </summary>
            public AdaptedPropertyDescriptor CommunityHandlingCode { get { return base.Get("CommunityHandlingCode"); } }
            public AgentInventoryPropertyDescriptor AgentInventory
            {
                get { return base.Get<AgentInventoryPropertyDescriptor>("AgentInventory"); }
            }

            /// <summary>
            /// Root instance for AgentInventoryCommunityHandlingCode.
            /// </summary>
            internal static AgentInventoryCommunityHandlingCodePropertyDescriptor Instance = new AgentInventoryCommunityHandlingCodePropertyDescriptor(typeof(AgentInventoryCommunityHandlingCode));
        }

        /// <summary>
        /// Descriptor for the link between an AgentInventory and a Declaration. It has the same
        /// shape as the Cds link, plus an IsDeleted flag.
        /// </summary>
        public class AgentInventoryDeclarationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            public AgentInventoryDeclarationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor,
		        string pPropertyPath) : base(pParentDescriptor,
		        pPropertyPath) 
	        {
	        }

	        protected AgentInventoryDeclarationPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor AgentInventoryDeclarationID { get { return base.Get("AgentInventoryDeclarationID"); } }
            public AdaptedPropertyDescriptor AgentInventoryID { get { return base.Get("AgentInventoryID"); } }
            public AdaptedPropertyDescriptor DeclarationID { get { return base.Get("DeclarationID"); } }
            /// <summary>
            /// IsDeleted is read from this link entity, independent of AgentInventory.IsDeleted.
            /// </summary>
            public AdaptedPropertyDescriptor IsDeleted { get { return base.Get("IsDeleted"); } }
            public AgentInventoryPropertyDescriptor AgentInventory
            {
                get { return base.Get<AgentInventoryPropertyDescriptor>("AgentInventory"); }
            }
            public DeclarationPropertyDescriptor Declaration
            {
                get { return base.Get<DeclarationPropertyDescriptor>("Declaration"); }
            }
          
            /// <summary>
            /// Root instance for AgentInventoryDeclaration.
            /// </summary>
            internal static AgentInventoryDeclarationPropertyDescriptor Instance = new AgentInventoryDeclarationPropertyDescriptor(typeof(AgentInventoryDeclaration));
        }

        public partial class AirCarrierPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            /// <summary>
            /// Nested-descriptor constructor for AirCarrier.
            /// AgentInventoryPropertyDescriptor.AirCarrier returns this type.
            /// </summary>
            public AirCarrierPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor,
		        string pPropertyPath) : base(pParentDescriptor,
		        pPropertyPath) 
	        {
	        }

	        /// <summary>
	        /// Root constructor taking the entity Type, protected as in the other classes.
	        /// </summary>
	        protected AirCarrierPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            public AdaptedPropertyDescriptor AirCarrierID { get { return base.Get("AirCarrierID"); } }
            public AdaptedPropertyDescriptor Code { get { return base.Get("Code"); } }
            /// <summary>
            /// The member is named Name_, but the lookup key is "Name". Only the string decides
            /// what base.Get resolves.
            /// </summary>
            public AdaptedPropertyDescriptor Name_ { get { return base.Get("Name"); } }
            public AdaptedPropertyDescriptor IcaoCode { get { return base.Get("IcaoCode"); } }
            /// <summary>
            /// SendFwb and AirWaybillPrefix are plain descriptors. AirWaybillPrefix is also
            /// declared on AgentInventory, resolved there against that entity instead.
            /// </summary>
            public AdaptedPropertyDescriptor SendFwb { get { return base.Get("SendFwb"); } }
            public AdaptedPropertyDescriptor AirWaybillPrefix { get { return base.Get("AirWaybillPrefix"); } }
            public AdaptedPropertyDescriptor Street1 { get { return base.Get("Street1"); } }
            public AdaptedPropertyDescriptor Street2 { get { return base.Get("Street2"); } }
        }
    }
    #endregion
}
