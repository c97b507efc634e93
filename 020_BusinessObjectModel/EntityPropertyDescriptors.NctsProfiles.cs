/*
 * Supplies name-keyed property descriptors for the NCTS profile, guarantee, control result, role,
 * rule condition, shipment consignment, status, transhipment, unassigned record and unloading
 * remarks entities, nested inside the static EntityPropertyDescriptors class. Each descriptor
 * class has one read-only property per entity member, and each getter hands that member's name to
 * the inherited Get, or to Get<T> for a related entity so the result is a descriptor of that
 * entity's own class and can be stepped through further. Most classes keep a static Instance built
 * from the entity's Type as the start of such a walk, while the public constructor takes a parent
 * descriptor and a property path for a nested step. Typed navigation getters return the descriptor
 * classes of other entities, so one path can cross several entities, for example
 * NctsRoleProfilePropertyDescriptor.Instance.NctsProfile.NctsRoleProfiles.
 */
#region References

using System;
using System.ComponentModel;
using System.Linq.Expressions;
using FensaFen.Util;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia;
using CYRETIX.Sequoia.BusinessObjectModel;

#endregion

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Static class containing code generated property descriptors for the entities in the model
    /// </summary>
    public static partial class EntityPropertyDescriptors
    {
        #region NctsProfilePropertyDescriptor

        public partial class NctsProfilePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            // Internal cached instance of this class used by the EntityQuery object
            // when creating PropertyPath instances.
            internal static NctsProfilePropertyDescriptor Instance = new NctsProfilePropertyDescriptor(typeof(NctsProfile));
        
            #region Properties
	        
	        /// <summary>
	        /// Each getter calls the inherited Get with a literal member name every time it is read
	        /// and stores nothing itself; only the string reaches Get, so it must stay identical to
	        /// the NctsProfile member's name even if the C# property here is renamed.
	        /// </summary>
	        public AdaptedPropertyDescriptor ModifiedBy
	        {
		        get { return Get("ModifiedBy"); }
	        }
	        public AdaptedPropertyDescriptor ModifiedOn
	        {
		        get { return Get("ModifiedOn"); }
	        }
	        /// <summary>
	        /// A plain scalar descriptor like the others in this region; the
	        /// AdaptedPropertyDescriptor result offers no NctsProfile-specific members to chain
	        /// onto.
	        /// </summary>
	        public AdaptedPropertyDescriptor TransitArrivalsOnly
	        {
		        get { return Get("TransitArrivalsOnly"); }
	        }
	        public AdaptedPropertyDescriptor RowVersion
	        {
		        get { return Get("RowVersion"); }
	        }
	        /// <summary>
	        /// The string and the C# name share the same spelling, so renaming one means renaming
	        /// the other to keep the lookup name unchanged.
	        /// </summary>
	        public AdaptedPropertyDescriptor DefaultPrincipleShortCode
	        {
		        get { return Get("DefaultPrincipleShortCode"); }
	        }
	        /// <summary>
	        /// Scalar descriptor only; to name members of the guarantee-type entity itself, go
	        /// through the typed NctsGuaranteeType getter below instead.
	        /// </summary>
	        public AdaptedPropertyDescriptor GuaranteeTypeID
	        {
		        get { return Get("GuaranteeTypeID"); }
	        }
	        /// <summary>
	        /// A collection member returned through the untyped Get, so callers get a plain
	        /// AdaptedPropertyDescriptor and cannot chain into
	        /// NctsProfileGuaranteePropertyDescriptor members from here; to reach guarantee fields,
	        /// start from NctsProfileGuaranteePropertyDescriptor.Instance and come back through its
	        /// NctsProfile.
	        /// </summary>
	        public AdaptedPropertyDescriptor NctsProfileGuarantees
	        {
		        get { return Get("NctsProfileGuarantees"); }
	        }
	        /// <summary>
	        /// Same untyped form as NctsProfileGuarantees; the role-profile members are reached
	        /// from NctsRoleProfilePropertyDescriptor, whose NctsProfile getter points back to this
	        /// class.
	        /// </summary>
	        public AdaptedPropertyDescriptor NctsRoleProfiles
	        {
		        get { return Get("NctsRoleProfiles"); }
	        }
	        
	        #region Navigation Properties
	        
	        /// <summary>
	        /// Get&lt;T&gt; returns a ProcedureTypePropertyDescriptor instead of the plain type, so
	        /// after NctsProfilePropertyDescriptor.Instance.ProcedureType a caller can go on to
	        /// name any member that class exposes.
	        /// </summary>
	        public ProcedureTypePropertyDescriptor ProcedureType
	        {
		        get { return Get<ProcedureTypePropertyDescriptor>("ProcedureType"); }
	        }
	        
	        /// <summary>
	        /// Typed counterpart of the scalar GuaranteeTypeID above; both must be kept when the
	        /// entity's guarantee-type members change, as each passes its own string to Get.
	        /// </summary>
	        public NctsGuaranteeTypePropertyDescriptor NctsGuaranteeType
	        {
		        get { return Get<NctsGuaranteeTypePropertyDescriptor>("NctsGuaranteeType"); }
	        }
	        
	        
	        #endregion
	        
	        #endregion
        }
        
        #endregion
        
        #region NctsProfileGuaranteePropertyDescriptor

        /// <summary>
        /// Describes NctsProfileGuarantee members and links back to the owning profile through the
        /// typed NctsProfile getter, closing the loop with
        /// NctsProfilePropertyDescriptor.NctsProfileGuarantees.
        /// </summary>
        public class NctsProfileGuaranteePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            // Internal cached instance of this class used by the EntityQuery object
            // when creating PropertyPath instances.
            internal static NctsProfileGuaranteePropertyDescriptor Instance = new NctsProfileGuaranteePropertyDescriptor(typeof(NctsProfileGuarantee));
        
            /// <summary>
            /// Nested-step form: the parent descriptor and the property path go unchanged to the
            /// base constructor, and nothing here checks either for null or for a path that names a
            /// real member.
            /// </summary>
            public NctsProfileGuaranteePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
        
            /// <summary>
            /// Root form taking the entity's Type; the static Instance above calls it with
            /// typeof(NctsProfileGuarantee), and as it is protected only this class and derived
            /// classes can call it.
            /// </summary>
            protected NctsProfileGuaranteePropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }
        
            #region Properties
	        
	        public AdaptedPropertyDescriptor NctsProfileGuaranteeID
	        {
		        get { return Get("NctsProfileGuaranteeID"); }
	        }
	        /// <summary>
	        /// Scalar foreign-key descriptor; its partner NctsProfile below is the typed route into
	        /// the profile's own members.
	        /// </summary>
	        public AdaptedPropertyDescriptor NctsProfileID
	        {
		        get { return Get("NctsProfileID"); }
	        }
	        /// <summary>
	        /// Here the guarantee type is a plain scalar member, unlike
	        /// NctsProfilePropertyDescriptor, which exposes both GuaranteeTypeID and a typed
	        /// NctsGuaranteeType.
	        /// </summary>
	        public AdaptedPropertyDescriptor GuaranteeType
	        {
		        get { return Get("GuaranteeType"); }
	        }
	        public AdaptedPropertyDescriptor GuaranteeReferenceNumber
	        {
		        get { return Get("GuaranteeReferenceNumber"); }
	        }
	        public AdaptedPropertyDescriptor GuaranteeReferenceAccessCode
	        {
		        get { return Get("GuaranteeReferenceAccessCode"); }
	        }
	        /// <summary>
	        /// The EC flag and the non-EC value below are separate members with differently shaped
	        /// names, one with an Is prefix and one without, so each needs its own exact string.
	        /// </summary>
	        public AdaptedPropertyDescriptor IsGuaranteeValidityLimitationEc
	        {
		        get { return Get("IsGuaranteeValidityLimitationEc"); }
	        }
	        public AdaptedPropertyDescriptor GuaranteeValidityLimitationNonEc
	        {
		        get { return Get("GuaranteeValidityLimitationNonEc"); }
	        }
	        /// <summary>
	        /// The audit members CreatedBy, CreatedOn, ModifiedBy and ModifiedOn, with RowVersion,
	        /// follow the same pattern as in most other classes here; each class passes its own
	        /// strings, so changes to these members are not shared between classes.
	        /// </summary>
	        public AdaptedPropertyDescriptor CreatedBy
	        {
		        get { return Get("CreatedBy"); }
	        }
	        public AdaptedPropertyDescriptor CreatedOn
	        {
		        get { return Get("CreatedOn"); }
	        }
	        public AdaptedPropertyDescriptor ModifiedBy
	        {
		        get { return Get("ModifiedBy"); }
	        }
	        public AdaptedPropertyDescriptor ModifiedOn
	        {
		        get { return Get("ModifiedOn"); }
	        }
	        public AdaptedPropertyDescriptor RowVersion
	        {
		        get { return Get("RowVersion"); }
	        }
	        
	        #region Navigation Properties
	        
	        /// <summary>
	        /// Typed step back to the owning profile, so
	        /// NctsProfileGuaranteePropertyDescriptor.Instance.NctsProfile.DefaultPrincipleShortCode
	        /// names a profile field starting from a guarantee.
	        /// </summary>
	        public NctsProfilePropertyDescriptor NctsProfile
	        {
		        get { return Get<NctsProfilePropertyDescriptor>("NctsProfile"); }
	        }
	        
	        
	        #endregion
	        
	        #endregion
        }
        
        #endregion
        
        #region NctsResultsOfControlPropertyDescriptor

        /// <summary>
        /// Describes one control result with a typed link to its control indicator code entity;
        /// AttributePointer and Description_ are plain scalar descriptors.
        /// </summary>
        public class NctsResultsOfControlPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            // Internal cached instance of this class used by the EntityQuery object
            // when creating PropertyPath instances.
            internal static NctsResultsOfControlPropertyDescriptor Instance = new NctsResultsOfControlPropertyDescriptor(typeof(NctsResultsOfControl));
        
            /// <summary>
            /// Passes the parent descriptor and path straight to the base, in the same way as the
            /// other descriptor classes here.
            /// </summary>
            public NctsResultsOfControlPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
        
            protected NctsResultsOfControlPropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }
        
            #region Properties
	        
	        public AdaptedPropertyDescriptor NctsResultsOfControlID
	        {
		        get { return Get("NctsResultsOfControlID"); }
	        }
	        /// <summary>
	        /// Scalar key paired with the typed NctsControlIndicatorCode getter below; each passes
	        /// its own string to the base lookup.
	        /// </summary>
	        public AdaptedPropertyDescriptor NctsControlIndicatorCodeID
	        {
		        get { return Get("NctsControlIndicatorCodeID"); }
	        }
	        public AdaptedPropertyDescriptor AttributePointer
	        {
		        get { return Get("AttributePointer"); }
	        }
	        /// <summary>
	        /// The C# name carries a trailing underscore while the string passed is "Description",
	        /// so the entity member Get looks up is Description, not Description_.
	        /// </summary>
	        public AdaptedPropertyDescriptor Description_
	        {
		        get { return Get("Description"); }
	        }
	        
	        #region Navigation Properties
	        
	        /// <summary>
	        /// Returns NctsControlIndicatorCodePropertyDescriptor so a path can continue into the
	        /// indicator code's members.
	        /// </summary>
	        public NctsControlIndicatorCodePropertyDescriptor NctsControlIndicatorCode
	        {
		        get { return Get<NctsControlIndicatorCodePropertyDescriptor>("NctsControlIndicatorCode"); }
	        }
	        
	        
	        #endregion
	        
	        #endregion
        }
        
        #endregion
        
        #region NctsRolePropertyDescriptor

        /// <summary>
        /// Derives from RoleBasePropertyDescriptor rather than
        /// CYRETIXBusinessObjectPropertyDescriptor, so both constructors chain into that base and
        /// every Get call here goes through it.
        /// </summary>
        public class NctsRolePropertyDescriptor : RoleBasePropertyDescriptor
        {
            // Internal cached instance of this class used by the EntityQuery object
            // when creating PropertyPath instances.
            internal static NctsRolePropertyDescriptor Instance = new NctsRolePropertyDescriptor(typeof(NctsRole));
        
            /// <summary>
            /// Parent descriptor and path go unchanged to RoleBasePropertyDescriptor's constructor.
            /// </summary>
            public NctsRolePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
        
            /// <summary>
            /// Type-based form used by Instance with typeof(NctsRole).
            /// </summary>
            protected NctsRolePropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }
        
            #region Properties
	        
	        /// <summary>
	        /// Members from RoleID to AccessRights each pass a literal to Get; if
	        /// RoleBasePropertyDescriptor also declares a member of the same name, these
	        /// declarations hide it for code typed as NctsRolePropertyDescriptor.
	        /// </summary>
	        public AdaptedPropertyDescriptor RoleID
	        {
		        get { return Get("RoleID"); }
	        }
	        public AdaptedPropertyDescriptor RoleTypeID
	        {
		        get { return Get("RoleTypeID"); }
	        }
	        public AdaptedPropertyDescriptor OrganisationID
	        {
		        get { return Get("OrganisationID"); }
	        }
	        public AdaptedPropertyDescriptor RoleName
	        {
		        get { return Get("RoleName"); }
	        }
	        public AdaptedPropertyDescriptor PrintClientName
	        {
		        get { return Get("PrintClientName"); }
	        }
	        /// <summary>
	        /// As in the other classes, the C# name ends in an underscore while the looked-up name
	        /// is "Description".
	        /// </summary>
	        public AdaptedPropertyDescriptor Description_
	        {
		        get { return Get("Description"); }
	        }
	        /// <summary>
	        /// RoleSettings and NctsControlRoleSettings below are distinct members with distinct
	        /// strings; both come back untyped, so neither can be chained into further typed
	        /// members.
	        /// </summary>
	        public AdaptedPropertyDescriptor RoleSettings
	        {
		        get { return Get("RoleSettings"); }
	        }
	        public AdaptedPropertyDescriptor CreatedOn
	        {
		        get { return Get("CreatedOn"); }
	        }
	        public AdaptedPropertyDescriptor CreatedBy
	        {
		        get { return Get("CreatedBy"); }
	        }
	        public AdaptedPropertyDescriptor ModifiedOn
	        {
		        get { return Get("ModifiedOn"); }
	        }
	        public AdaptedPropertyDescriptor ModifiedBy
	        {
		        get { return Get("ModifiedBy"); }
	        }
	        public AdaptedPropertyDescriptor RowVersion
	        {
		        get { return Get("RowVersion"); }
	        }
	        public AdaptedPropertyDescriptor NctsControlRoleSettings
	        {
		        get { return Get("NctsControlRoleSettings"); }
	        }
	        /// <summary>
	        /// Untyped collection descriptor for the role-to-profile link rows; the typed route to
	        /// their members starts at NctsRoleProfilePropertyDescriptor.Instance.
	        /// </summary>
	        public AdaptedPropertyDescriptor NctsRoleProfiles
	        {
		        get { return Get("NctsRoleProfiles"); }
	        }
	        public AdaptedPropertyDescriptor RoleMemberships
	        {
		        get { return Get("RoleMemberships"); }
	        }
	        public AdaptedPropertyDescriptor AccessRights
	        {
		        get { return Get("AccessRights"); }
	        }
	        
	        #region Navigation Properties
	        
	        /// <summary>
	        /// The only typed navigation in this class; it returns RoleTypePropertyDescriptor,
	        /// while RoleTypeID above stays a plain scalar.
	        /// </summary>
	        public RoleTypePropertyDescriptor RoleType
	        {
		        get { return Get<RoleTypePropertyDescriptor>("RoleType"); }
	        }
	        
	        
	        #endregion
	        
	        #endregion
        }
        
        #endregion
        
        #region NctsRoleProfilePropertyDescriptor

        /// <summary>
        /// Describes the link entity between a role and an NCTS profile; it has three typed
        /// navigation getters but only two scalar ID members besides its own key.
        /// </summary>
        public class NctsRoleProfilePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            // Internal cached instance of this class used by the EntityQuery object
            // when creating PropertyPath instances.
            internal static NctsRoleProfilePropertyDescriptor Instance = new NctsRoleProfilePropertyDescriptor(typeof(NctsRoleProfile));
        
            /// <summary>
            /// Parent descriptor and path pass unchanged to the base constructor.
            /// </summary>
            public NctsRoleProfilePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
        
            protected NctsRoleProfilePropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }
        
            #region Properties
	        
	        /// <summary>
	        /// Key of the link row itself, separate from the RoleID and NctsProfileID it joins.
	        /// </summary>
	        public AdaptedPropertyDescriptor NctsRoleProfileID
	        {
		        get { return Get("NctsRoleProfileID"); }
	        }
	        public AdaptedPropertyDescriptor RoleID
	        {
		        get { return Get("RoleID"); }
	        }
	        public AdaptedPropertyDescriptor NctsProfileID
	        {
		        get { return Get("NctsProfileID"); }
	        }
	        
	        #region Navigation Properties
	        
	        /// <summary>
	        /// Typed step to the linked profile, e.g.
	        /// NctsRoleProfilePropertyDescriptor.Instance.NctsProfile.TransitArrivalsOnly.
	        /// </summary>
	        public NctsProfilePropertyDescriptor NctsProfile
	        {
		        get { return Get<NctsProfilePropertyDescriptor>("NctsProfile"); }
	        }
	        
	        /// <summary>
	        /// NctsControlRole and NctsRole below are looked up under different strings and return
	        /// different descriptor classes; a path has to pick the one that matches the entity
	        /// member it means.
	        /// </summary>
	        public NctsControlRolePropertyDescriptor NctsControlRole
	        {
		        get { return Get<NctsControlRolePropertyDescriptor>("NctsControlRole"); }
	        }
	        
	        /// <summary>
	        /// Returns NctsRolePropertyDescriptor, so
	        /// NctsRoleProfilePropertyDescriptor.Instance.NctsRole.RoleName names the role's name
	        /// starting from a link row.
	        /// </summary>
	        public NctsRolePropertyDescriptor NctsRole
	        {
		        get { return Get<NctsRolePropertyDescriptor>("NctsRole"); }
	        }
	        
	        
	        #endregion
	        
	        #endregion
        }
        
        #endregion
        
        #region NctsRuleConditionPropertyDescriptor

        /// <summary>
        /// A flat code and description entity: three scalar descriptors and no navigation getters,
        /// so a path ends at any of its members.
        /// </summary>
        public class NctsRuleConditionPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            // Internal cached instance of this class used by the EntityQuery object
            // when creating PropertyPath instances.
            internal static NctsRuleConditionPropertyDescriptor Instance = new NctsRuleConditionPropertyDescriptor(typeof(NctsRuleCondition));
        
            public NctsRuleConditionPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
        
            protected NctsRuleConditionPropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }
        
            #region Properties
	        
	        public AdaptedPropertyDescriptor NctsRuleConditionID
	        {
		        get { return Get("NctsRuleConditionID"); }
	        }
	        public AdaptedPropertyDescriptor Code
	        {
		        get { return Get("Code"); }
	        }
	        /// <summary>
	        /// The string passed is "Description" despite the underscored C# name.
	        /// </summary>
	        public AdaptedPropertyDescriptor Description_
	        {
		        get { return Get("Description"); }
	        }
	        
	        #endregion
        }
        
        #endregion
        
        #region NctsShipmentConsignmentPropertyDescriptor

        /// <summary>
        /// Joins a shipment, an agent inventory record and an NCTS movement; each scalar ID has a
        /// typed navigation getter of the same stem further down.
        /// </summary>
        public class NctsShipmentConsignmentPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            // Internal cached instance of this class used by the EntityQuery object
            // when creating PropertyPath instances.
            internal static NctsShipmentConsignmentPropertyDescriptor Instance = new NctsShipmentConsignmentPropertyDescriptor(typeof(NctsShipmentConsignment));
        
            public NctsShipmentConsignmentPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
        
            protected NctsShipmentConsignmentPropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }
        
            #region Properties
	        
	        public AdaptedPropertyDescriptor NctsShipmentConsignmentID
	        {
		        get { return Get("NctsShipmentConsignmentID"); }
	        }
	        /// <summary>
	        /// ShipmentID, AgentInventoryID and NctsMovementID are plain scalars; use Shipment,
	        /// AgentInventory or NctsMovement below to name members of those entities.
	        /// </summary>
	        public AdaptedPropertyDescriptor ShipmentID
	        {
		        get { return Get("ShipmentID"); }
	        }
	        public AdaptedPropertyDescriptor AgentInventoryID
	        {
		        get { return Get("AgentInventoryID"); }
	        }
	        public AdaptedPropertyDescriptor NctsMovementID
	        {
		        get { return Get("NctsMovementID"); }
	        }
	        public AdaptedPropertyDescriptor CreatedBy
	        {
		        get { return Get("CreatedBy"); }
	        }
	        public AdaptedPropertyDescriptor CreatedOn
	        {
		        get { return Get("CreatedOn"); }
	        }
	        public AdaptedPropertyDescriptor ModifiedBy
	        {
		        get { return Get("ModifiedBy"); }
	        }
	        public AdaptedPropertyDescriptor ModifiedOn
	        {
		        get { return Get("ModifiedOn"); }
	        }
	        public AdaptedPropertyDescriptor RowVersion
	        {
		        get { return Get("RowVersion"); }
	        }
	        
	        #region Navigation Properties
	        
	        /// <summary>
	        /// Typed step into the agent inventory entity, returning
	        /// AgentInventoryPropertyDescriptor.
	        /// </summary>
	        public AgentInventoryPropertyDescriptor AgentInventory
	        {
		        get { return Get<AgentInventoryPropertyDescriptor>("AgentInventory"); }
	        }
	        
	        /// <summary>
	        /// Returns NctsMovementPropertyDescriptor, the same class that
	        /// NctsUnloadingRemarksHeaderPropertyDescriptor.NctsMovement returns, so both entities
	        /// can reach movement fields through the same members.
	        /// </summary>
	        public NctsMovementPropertyDescriptor NctsMovement
	        {
		        get { return Get<NctsMovementPropertyDescriptor>("NctsMovement"); }
	        }
	        
	        /// <summary>
	        /// Typed step into the shipment entity.
	        /// </summary>
	        public ShipmentPropertyDescriptor Shipment
	        {
		        get { return Get<ShipmentPropertyDescriptor>("Shipment"); }
	        }
	        
	        
	        #endregion
	        
	        #endregion
        }
        
        #endregion
        
        #region NctsStatusPropertyDescriptor

        /// <summary>
        /// Code list entity for movement statuses, with a collection of movements and no typed
        /// navigation.
        /// </summary>
        public class NctsStatusPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            // Internal cached instance of this class used by the EntityQuery object
            // when creating PropertyPath instances.
            internal static NctsStatusPropertyDescriptor Instance = new NctsStatusPropertyDescriptor(typeof(NctsStatus));
        
            public NctsStatusPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
        
            protected NctsStatusPropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }
        
            #region Properties
	        
	        public AdaptedPropertyDescriptor NctsStatusID
	        {
		        get { return Get("NctsStatusID"); }
	        }
	        public AdaptedPropertyDescriptor Code
	        {
		        get { return Get("Code"); }
	        }
	        /// <summary>
	        /// Unlike the Description_ members of other classes here, this one passes "Descrption",
	        /// the same text as its C# name; the string is what must match the NctsStatus member.
	        /// </summary>
	        public AdaptedPropertyDescriptor Descrption
	        {
		        get { return Get("Descrption"); }
	        }
	        /// <summary>
	        /// Untyped collection descriptor, so movement members cannot be named after it; use
	        /// NctsMovementPropertyDescriptor directly.
	        /// </summary>
	        public AdaptedPropertyDescriptor NctsMovements
	        {
		        get { return Get("NctsMovements"); }
	        }
	        
	        #endregion
        }
        
        #endregion
        
        #region NctsTranshipmentContainerPropertyDescriptor

        /// <summary>
        /// Child rows of a transhipment, each holding one container number, with a typed link up to
        /// the parent transhipment.
        /// </summary>
        public class NctsTranshipmentContainerPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            // Internal cached instance of this class used by the EntityQuery object
            // when creating PropertyPath instances.
            internal static NctsTranshipmentContainerPropertyDescriptor Instance = new NctsTranshipmentContainerPropertyDescriptor(typeof(NctsTranshipmentContainer));
        
            public NctsTranshipmentContainerPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
        
            protected NctsTranshipmentContainerPropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }
        
            #region Properties
	        
	        public AdaptedPropertyDescriptor NctsTranshipmentContainerID
	        {
		        get { return Get("NctsTranshipmentContainerID"); }
	        }
	        public AdaptedPropertyDescriptor NctsTranshipmentID
	        {
		        get { return Get("NctsTranshipmentID"); }
	        }
	        /// <summary>
	        /// Plain scalar; a transhipment's container numbers are reached from here, not from the
	        /// untyped NctsTranshipmentContainers collection on the parent.
	        /// </summary>
	        public AdaptedPropertyDescriptor ContainerNumber
	        {
		        get { return Get("ContainerNumber"); }
	        }
	        
	        #region Navigation Properties
	        
	        /// <summary>
	        /// Typed step up to the parent, e.g.
	        /// NctsTranshipmentContainerPropertyDescriptor.Instance.NctsTranshipment.EndorsementDate.
	        /// </summary>
	        public NctsTranshipmentPropertyDescriptor NctsTranshipment
	        {
		        get { return Get<NctsTranshipmentPropertyDescriptor>("NctsTranshipment"); }
	        }
	        
	        
	        #endregion
	        
	        #endregion
        }
        
        #endregion
        
        #region NctsTranshipmentPropertyDescriptor

        /// <summary>
        /// Describes a transhipment event with endorsement details, two country links, an event
        /// link and a container collection.
        /// </summary>
        public class NctsTranshipmentPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            // Internal cached instance of this class used by the EntityQuery object
            // when creating PropertyPath instances.
            internal static NctsTranshipmentPropertyDescriptor Instance = new NctsTranshipmentPropertyDescriptor(typeof(NctsTranshipment));
        
            public NctsTranshipmentPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
        
            protected NctsTranshipmentPropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }
        
            #region Properties
	        
	        public AdaptedPropertyDescriptor NctsTranshipmentID
	        {
		        get { return Get("NctsTranshipmentID"); }
	        }
	        /// <summary>
	        /// Scalar key whose typed counterpart is NctsEvent below.
	        /// </summary>
	        public AdaptedPropertyDescriptor EventID
	        {
		        get { return Get("EventID"); }
	        }
	        /// <summary>
	        /// TransportCountryID and EndorsementCountryID are separate scalars; each has its own
	        /// typed Country getter further down.
	        /// </summary>
	        public AdaptedPropertyDescriptor TransportCountryID
	        {
		        get { return Get("TransportCountryID"); }
	        }
	        public AdaptedPropertyDescriptor EndorsementCountryID
	        {
		        get { return Get("EndorsementCountryID"); }
	        }
	        public AdaptedPropertyDescriptor TransportIdentity
	        {
		        get { return Get("TransportIdentity"); }
	        }
	        public AdaptedPropertyDescriptor EndorsementDate
	        {
		        get { return Get("EndorsementDate"); }
	        }
	        public AdaptedPropertyDescriptor EndorsementAuthority
	        {
		        get { return Get("EndorsementAuthority"); }
	        }
	        public AdaptedPropertyDescriptor EndorsementPlace
	        {
		        get { return Get("EndorsementPlace"); }
	        }
	        public AdaptedPropertyDescriptor RowVersion
	        {
		        get { return Get("RowVersion"); }
	        }
	        
	        #region Navigation Properties
	        
	        /// <summary>
	        /// EndorsementCountry and TransportCountry both return CountryPropertyDescriptor and
	        /// differ only in the string passed, so swapping the two strings would silently point
	        /// each path at the other country.
	        /// </summary>
	        public CountryPropertyDescriptor EndorsementCountry
	        {
		        get { return Get<CountryPropertyDescriptor>("EndorsementCountry"); }
	        }
	        
	        public CountryPropertyDescriptor TransportCountry
	        {
		        get { return Get<CountryPropertyDescriptor>("TransportCountry"); }
	        }
	        
	        /// <summary>
	        /// Declared among the navigation getters but fetched with the untyped Get, so it
	        /// returns a plain AdaptedPropertyDescriptor and its container members are reached
	        /// through NctsTranshipmentContainerPropertyDescriptor instead.
	        /// </summary>
	        public AdaptedPropertyDescriptor NctsTranshipmentContainers
	        {
		        get { return Get("NctsTranshipmentContainers"); }
	        }
	        
	        /// <summary>
	        /// Typed step into the event, returning NctsEventPropertyDescriptor.
	        /// </summary>
	        public NctsEventPropertyDescriptor NctsEvent
	        {
		        get { return Get<NctsEventPropertyDescriptor>("NctsEvent"); }
	        }
	        
	        
	        #endregion
	        
	        #endregion
        }
        
        #endregion
        
        #region NctsUnassignedConsolidationRecordPropertyDescriptor

        /// <summary>
        /// Flat record of a consolidation with no typed navigation; every getter returns a plain
        /// descriptor, so any path through this class ends at the member named.
        /// </summary>
        public class NctsUnassignedConsolidationRecordPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            // Internal cached instance of this class used by the EntityQuery object
            // when creating PropertyPath instances.
            internal static NctsUnassignedConsolidationRecordPropertyDescriptor Instance = new NctsUnassignedConsolidationRecordPropertyDescriptor(typeof(NctsUnassignedConsolidationRecord));
        
            public NctsUnassignedConsolidationRecordPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
        
            protected NctsUnassignedConsolidationRecordPropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }
        
            #region Properties
	        
	        /// <summary>
	        /// The only ID member here, so paths cannot step from this record to the consolidation
	        /// entity itself through this class.
	        /// </summary>
	        public AdaptedPropertyDescriptor ConsolidationID
	        {
		        get { return Get("ConsolidationID"); }
	        }
	        public AdaptedPropertyDescriptor InternalReference
	        {
		        get { return Get("InternalReference"); }
	        }
	        public AdaptedPropertyDescriptor ConsolidationType
	        {
		        get { return Get("ConsolidationType"); }
	        }
	        /// <summary>
	        /// Origin, Destination, Master and House use the same strings as
	        /// NctsUnassignedShipmentRecordPropertyDescriptor, but each class passes them to its
	        /// own Get, so they describe members of different entities.
	        /// </summary>
	        public AdaptedPropertyDescriptor Origin
	        {
		        get { return Get("Origin"); }
	        }
	        public AdaptedPropertyDescriptor Destination
	        {
		        get { return Get("Destination"); }
	        }
	        public AdaptedPropertyDescriptor Master
	        {
		        get { return Get("Master"); }
	        }
	        public AdaptedPropertyDescriptor House
	        {
		        get { return Get("House"); }
	        }
	        
	        #endregion
        }
        
        #endregion
        
        #region NctsUnassignedShipmentRecordPropertyDescriptor

        /// <summary>
        /// Shipment counterpart of the unassigned consolidation record: the same flat shape, with
        /// ShipmentID and ShipmentType in place of the consolidation fields.
        /// </summary>
        public class NctsUnassignedShipmentRecordPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            // Internal cached instance of this class used by the EntityQuery object
            // when creating PropertyPath instances.
            internal static NctsUnassignedShipmentRecordPropertyDescriptor Instance = new NctsUnassignedShipmentRecordPropertyDescriptor(typeof(NctsUnassignedShipmentRecord));
        
            public NctsUnassignedShipmentRecordPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
        
            protected NctsUnassignedShipmentRecordPropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }
        
            #region Properties
	        
	        /// <summary>
	        /// Plain scalar; unlike NctsShipmentConsignmentPropertyDescriptor, no typed Shipment
	        /// getter is offered here.
	        /// </summary>
	        public AdaptedPropertyDescriptor ShipmentID
	        {
		        get { return Get("ShipmentID"); }
	        }
	        public AdaptedPropertyDescriptor ShipmentType
	        {
		        get { return Get("ShipmentType"); }
	        }
	        public AdaptedPropertyDescriptor Origin
	        {
		        get { return Get("Origin"); }
	        }
	        public AdaptedPropertyDescriptor Destination
	        {
		        get { return Get("Destination"); }
	        }
	        public AdaptedPropertyDescriptor Master
	        {
		        get { return Get("Master"); }
	        }
	        public AdaptedPropertyDescriptor House
	        {
		        get { return Get("House"); }
	        }
	        
	        #endregion
        }
        
        #endregion
        
        #region NctsUnloadingRemarksDiscrepancyPropertyDescriptor

        /// <summary>
        /// Describes one item-level discrepancy found at unloading, with the reported and the
        /// actual mass and commodity code held as separate members, plus a typed link to the
        /// header.
        /// </summary>
        public class NctsUnloadingRemarksDiscrepancyPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            // Internal cached instance of this class used by the EntityQuery object
            // when creating PropertyPath instances.
            internal static NctsUnloadingRemarksDiscrepancyPropertyDescriptor Instance = new NctsUnloadingRemarksDiscrepancyPropertyDescriptor(typeof(NctsUnloadingRemarksDiscrepancy));
        
            public NctsUnloadingRemarksDiscrepancyPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
        
            protected NctsUnloadingRemarksDiscrepancyPropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }
        
            #region Properties
	        
	        /// <summary>
	        /// The header, item and declaration item IDs are scalars; only the header has a typed
	        /// navigation getter below.
	        /// </summary>
	        public AdaptedPropertyDescriptor NctsUnloadingRemarksHeaderID
	        {
		        get { return Get("NctsUnloadingRemarksHeaderID"); }
	        }
	        public AdaptedPropertyDescriptor NctsUnloadingRemarksItemID
	        {
		        get { return Get("NctsUnloadingRemarksItemID"); }
	        }
	        public AdaptedPropertyDescriptor NctsDeclarationItemID
	        {
		        get { return Get("NctsDeclarationItemID"); }
	        }
	        public AdaptedPropertyDescriptor ItemNumber
	        {
		        get { return Get("ItemNumber"); }
	        }
	        public AdaptedPropertyDescriptor GoodsDescription
	        {
		        get { return Get("GoodsDescription"); }
	        }
	        /// <summary>
	        /// The three Reported members and the three Actual ones pair up by suffix, GrossMass,
	        /// NetMass and CommodityCode; each of the six passes its own string, so a comparison
	        /// path must name both sides explicitly.
	        /// </summary>
	        public AdaptedPropertyDescriptor ReportedGrossMass
	        {
		        get { return Get("ReportedGrossMass"); }
	        }
	        public AdaptedPropertyDescriptor ReportedNetMass
	        {
		        get { return Get("ReportedNetMass"); }
	        }
	        public AdaptedPropertyDescriptor ReportedCommodityCode
	        {
		        get { return Get("ReportedCommodityCode"); }
	        }
	        public AdaptedPropertyDescriptor ActualGrossMass
	        {
		        get { return Get("ActualGrossMass"); }
	        }
	        public AdaptedPropertyDescriptor ActualNetMass
	        {
		        get { return Get("ActualNetMass"); }
	        }
	        public AdaptedPropertyDescriptor ActualCommodityCode
	        {
		        get { return Get("ActualCommodityCode"); }
	        }
	        
	        #region Navigation Properties
	        
	        /// <summary>
	        /// Typed step up to the header, e.g.
	        /// NctsUnloadingRemarksDiscrepancyPropertyDescriptor.Instance.NctsUnloadingRemarksHeader.UnloadingDate.
	        /// </summary>
	        public NctsUnloadingRemarksHeaderPropertyDescriptor NctsUnloadingRemarksHeader
	        {
		        get { return Get<NctsUnloadingRemarksHeaderPropertyDescriptor>("NctsUnloadingRemarksHeader"); }
	        }
	        
	        
	        #endregion
	        
	        #endregion
        }
        
        #endregion
        
        #region NctsUnloadingRemarksHeaderPropertyDescriptor

        public partial class NctsUnloadingRemarksHeaderPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
        {
            /// <summary>
            /// Parent descriptor and path go unchanged to the base, as in the other classes.
            /// </summary>
            public NctsUnloadingRemarksHeaderPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
        
            /// <summary>
            /// Type-based root form; protected, so only this class and derived classes can call it.
            /// </summary>
            protected NctsUnloadingRemarksHeaderPropertyDescriptor(System.Type pComponentType) : base(pComponentType) { }
        
            #region Properties
	        
	        public AdaptedPropertyDescriptor NctsUnloadingRemarksHeaderID
	        {
		        get { return Get("NctsUnloadingRemarksHeaderID"); }
	        }
	        public AdaptedPropertyDescriptor NctsMovementID
	        {
		        get { return Get("NctsMovementID"); }
	        }
	        /// <summary>
	        /// These four ID members are plain scalars; of them only NctsMovementID has a typed
	        /// navigation getter in this class.
	        /// </summary>
	        public AdaptedPropertyDescriptor NationalityOfMeansOfTransportAtDepartureID
	        {
		        get { return Get("NationalityOfMeansOfTransportAtDepartureID"); }
	        }
	        public AdaptedPropertyDescriptor PresentationCustomsOfficeID
	        {
		        get { return Get("PresentationCustomsOfficeID"); }
	        }
	        public AdaptedPropertyDescriptor DestinationTraderID
	        {
		        get { return Get("DestinationTraderID"); }
	        }
	        public AdaptedPropertyDescriptor IdentityOfMeansOfTransportAtDeparture
	        {
		        get { return Get("IdentityOfMeansOfTransportAtDeparture"); }
	        }
	        /// <summary>
	        /// TotalNumberOfItems, TotalNumberOfPackages and TotalGrossMass are header totals,
	        /// separate from the per-item masses on the discrepancy descriptor.
	        /// </summary>
	        public AdaptedPropertyDescriptor TotalNumberOfItems
	        {
		        get { return Get("TotalNumberOfItems"); }
	        }
	        public AdaptedPropertyDescriptor TotalNumberOfPackages
	        {
		        get { return Get("TotalNumberOfPackages"); }
	        }
	        public AdaptedPropertyDescriptor TotalGrossMass
	        {
		        get { return Get("TotalGrossMass"); }
	        }
	        /// <summary>
	        /// StateOfSeals is looked up by literal, while NumberOfSeals at the end of this class
	        /// is found through a lambda.
	        /// </summary>
	        public AdaptedPropertyDescriptor StateOfSeals
	        {
		        get { return Get("StateOfSeals"); }
	        }
	        public AdaptedPropertyDescriptor UnloadingRemarks
	        {
		        get { return Get("UnloadingRemarks"); }
	        }
	        public AdaptedPropertyDescriptor UnloadingCompletion
	        {
		        get { return Get("UnloadingCompletion"); }
	        }
	        /// <summary>
	        /// Plain scalar like UnloadingRemarks and UnloadingCompletion; each passes its own
	        /// literal to Get.
	        /// </summary>
	        public AdaptedPropertyDescriptor Conform
	        {
		        get { return Get("Conform"); }
	        }
	        public AdaptedPropertyDescriptor UnloadingDate
	        {
		        get { return Get("UnloadingDate"); }
	        }
	        public AdaptedPropertyDescriptor CreatedBy
	        {
		        get { return Get("CreatedBy"); }
	        }
	        public AdaptedPropertyDescriptor CreatedOn
	        {
		        get { return Get("CreatedOn"); }
	        }
	        public AdaptedPropertyDescriptor ModifiedBy
	        {
		        get { return Get("ModifiedBy"); }
	        }
	        public AdaptedPropertyDescriptor ModifiedOn
	        {
		        get { return Get("ModifiedOn"); }
	        }
	        public AdaptedPropertyDescriptor RowVersion
	        {
		        get { return Get("RowVersion"); }
	        }
	        /// <summary>
	        /// A second foreign-key style member placed after RowVersion; it has no typed
	        /// navigation getter here, so it ends a path.
	        /// </summary>
	        public AdaptedPropertyDescriptor NctsDeclarationHeaderID
	        {
		        get { return Get("NctsDeclarationHeaderID"); }
	        }
	        /// <summary>
	        /// Untyped collection descriptor; error response members cannot be chained from it.
	        /// </summary>
	        public AdaptedPropertyDescriptor NctsErrorResponses
	        {
		        get { return Get("NctsErrorResponses"); }
	        }
	        
	        #region Navigation Properties
	        
	        /// <summary>
	        /// Typed step to the movement, sharing NctsMovementPropertyDescriptor with the shipment
	        /// consignment descriptor.
	        /// </summary>
	        public NctsMovementPropertyDescriptor NctsMovement
	        {
		        get { return Get<NctsMovementPropertyDescriptor>("NctsMovement"); }
	        }
	        
	        
	        #endregion
	        
	        #region Informatics
	        
	        /// <summary>
	        /// The name comes from the lambda x=&gt;x.NumberOfSeals instead of a string literal, so
	        /// the compiler checks that NctsUnloadingRemarksHeader has that member, and renaming it
	        /// with refactoring tools updates this reference too.
	        /// </summary>
	        public AdaptedPropertyDescriptor NumberOfSeals
	        { get{  return Get(CYRETIX.Common.Utilities.GetMemberName<NctsUnloadingRemarksHeader>(x=>x.NumberOfSeals));}
	        }
	        #endregion
	        #endregion
        }
        
        #endregion
    }
}
