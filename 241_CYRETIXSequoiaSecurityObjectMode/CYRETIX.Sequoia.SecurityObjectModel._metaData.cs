/*
 * Gives typed, statically reachable property descriptors for the entities of the security object
 * model, so code names an entity property through a member instead of a loose string.
 * EntityPropertyDescriptors has one static accessor per entity, and each accessor returns a shared
 * Instance held by a nested descriptor class. Every nested class derives from
 * CyretixBusinessObjectPropertyDescriptor, and through it from
 * FensaFen.Util.AdaptedPropertyDescriptor. Scalar members call Get with a property name and return
 * a plain AdaptedPropertyDescriptor. Reference members call Get<T> and return the related entity's
 * descriptor type, so a caller can step from one entity to another. Root descriptors are built
 * from an entity Type, while the public parent-and-path constructor builds a descriptor that sits
 * beneath another one.
 */
using System;
using System.ComponentModel;
using FensaFen.Util;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
  public static partial class EntityPropertyDescriptors 
  {

    #region Descriptor Singletons

    /// <summary>
    /// Each accessor in this region only returns the nested class's static Instance, so repeated
    /// reads such as EntityPropertyDescriptors.AccessRights give back the same object and allocate
    /// nothing. Adding an entity needs both a nested descriptor class with its own Instance and a
    /// matching accessor here. The accessor's return type must be the nested class itself, not the
    /// base, or callers lose that entity's typed members.
    /// </summary>
    public static EntityPropertyDescriptors.AccessRightsPropertyDescriptor AccessRights
    {
      get { return EntityPropertyDescriptors.AccessRightsPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.AddressPropertyDescriptor Address
    {
      get { return EntityPropertyDescriptors.AddressPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.AgentPropertyDescriptor Agent
    {
      get { return EntityPropertyDescriptors.AgentPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.AIStatementCodePropertyDescriptor AIStatementCode
    {
      get { return EntityPropertyDescriptors.AIStatementCodePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.AllowedGatewayPropertyDescriptor AllowedGateway
    {
      get { return EntityPropertyDescriptors.AllowedGatewayPropertyDescriptor.Instance; }
    }

    /// <summary>
    /// Unlike the entity accessors around it, this one returns the common base descriptor, rooted
    /// at CyretixBusinessObject. The base declares no property members of its own, so the object it
    /// returns offers only what AdaptedPropertyDescriptor provides.
    /// </summary>
    public static EntityPropertyDescriptors.CyretixBusinessObjectPropertyDescriptor CyretixBusinessObject
    {
      get { return EntityPropertyDescriptors.CyretixBusinessObjectPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.BadgePropertyDescriptor Badge
    {
      get { return EntityPropertyDescriptors.BadgePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.BadgeFunctionPropertyDescriptor BadgeFunction
    {
      get { return EntityPropertyDescriptors.BadgeFunctionPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.BadgeFunctionsPropertyDescriptor BadgeFunctions
    {
      get { return EntityPropertyDescriptors.BadgeFunctionsPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.BadgeGatewayPropertyDescriptor BadgeGateway
    {
      get { return EntityPropertyDescriptors.BadgeGatewayPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.BadgeModePropertyDescriptor BadgeMode
    {
      get { return EntityPropertyDescriptors.BadgeModePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.BadgeTypePropertyDescriptor BadgeType
    {
      get { return EntityPropertyDescriptors.BadgeTypePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.BadgeTypeFunctionsPropertyDescriptor BadgeTypeFunctions
    {
      get { return EntityPropertyDescriptors.BadgeTypeFunctionsPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.BifaTradingConditionPropertyDescriptor BifaTradingCondition
    {
      get { return EntityPropertyDescriptors.BifaTradingConditionPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.CfspControlRolePropertyDescriptor CfspControlRole
    {
      get { return EntityPropertyDescriptors.CfspControlRolePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.CfspControlRoleSettingPropertyDescriptor CfspControlRoleSetting
    {
      get { return EntityPropertyDescriptors.CfspControlRoleSettingPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.CountryPropertyDescriptor Country
    {
      get { return EntityPropertyDescriptors.CountryPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.CrmRolePropertyDescriptor CrmRole
    {
      get { return EntityPropertyDescriptors.CrmRolePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.CrmRoleSettingPropertyDescriptor CrmRoleSetting
    {
      get { return EntityPropertyDescriptors.CrmRoleSettingPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.CustomsWarehouseRoleAuthorisationPropertyDescriptor CustomsWarehouseRoleAuthorisation
    {
      get { return EntityPropertyDescriptors.CustomsWarehouseRoleAuthorisationPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.CustomsWarehouseRolePropertyDescriptor CustomsWarehouseRole
    {
      get { return EntityPropertyDescriptors.CustomsWarehouseRolePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.CustomsWarehouseRoleSettingPropertyDescriptor CustomsWarehouseRoleSetting
    {
      get { return EntityPropertyDescriptors.CustomsWarehouseRoleSettingPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.DeclarationConfigurationPropertyDescriptor DeclarationConfiguration
    {
      get { return EntityPropertyDescriptors.DeclarationConfigurationPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.DepRoleBadgePropertyDescriptor DepRoleBadge
    {
      get { return EntityPropertyDescriptors.DepRoleBadgePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.DepRolePropertyDescriptor DepRole
    {
      get { return EntityPropertyDescriptors.DepRolePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.DepRoleSettingPropertyDescriptor DepRoleSetting
    {
      get { return EntityPropertyDescriptors.DepRoleSettingPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.ErtsRoleBadgePropertyDescriptor ErtsRoleBadge
    {
      get { return EntityPropertyDescriptors.ErtsRoleBadgePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.ErtsRolePropertyDescriptor ErtsRole
    {
      get { return EntityPropertyDescriptors.ErtsRolePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.ErtsRoleSettingPropertyDescriptor ErtsRoleSetting
    {
      get { return EntityPropertyDescriptors.ErtsRoleSettingPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.ErtsWarehouseLocationPropertyDescriptor ErtsWarehouseLocation
    {
      get { return EntityPropertyDescriptors.ErtsWarehouseLocationPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.EuCustomsOfficePropertyDescriptor EuCustomsOffice
    {
      get { return EntityPropertyDescriptors.EuCustomsOfficePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.ExportAirRoleBadgePropertyDescriptor ExportAirRoleBadge
    {
      get { return EntityPropertyDescriptors.ExportAirRoleBadgePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.ExportAirRolePropertyDescriptor ExportAirRole
    {
      get { return EntityPropertyDescriptors.ExportAirRolePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.ExportAirRoleSettingPropertyDescriptor ExportAirRoleSetting
    {
      get { return EntityPropertyDescriptors.ExportAirRoleSettingPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.ExportOceanRoleBadgePropertyDescriptor ExportOceanRoleBadge
    {
      get { return EntityPropertyDescriptors.ExportOceanRoleBadgePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.ExportOceanRolePropertyDescriptor ExportOceanRole
    {
      get { return EntityPropertyDescriptors.ExportOceanRolePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.ExportOceanRoleSettingPropertyDescriptor ExportOceanRoleSetting
    {
      get { return EntityPropertyDescriptors.ExportOceanRoleSettingPropertyDescriptor.Instance; }
    }

    /// <summary>
    /// The GatewayPropertyDescriptor type returned here is the same type that
    /// AllowedGateway.Gateway returns through Get&lt;T&gt;, so code written against one can take
    /// the other.
    /// </summary>
    public static EntityPropertyDescriptors.GatewayPropertyDescriptor Gateway
    {
      get { return EntityPropertyDescriptors.GatewayPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.ImportAirRoleBadgePropertyDescriptor ImportAirRoleBadge
    {
      get { return EntityPropertyDescriptors.ImportAirRoleBadgePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.ImportAirRolePropertyDescriptor ImportAirRole
    {
      get { return EntityPropertyDescriptors.ImportAirRolePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.ImportAirRoleSettingPropertyDescriptor ImportAirRoleSetting
    {
      get { return EntityPropertyDescriptors.ImportAirRoleSettingPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.ImportOceanRoleBadgePropertyDescriptor ImportOceanRoleBadge
    {
      get { return EntityPropertyDescriptors.ImportOceanRoleBadgePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.ImportOceanRolePropertyDescriptor ImportOceanRole
    {
      get { return EntityPropertyDescriptors.ImportOceanRolePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.ImportOceanRoleSettingPropertyDescriptor ImportOceanRoleSetting
    {
      get { return EntityPropertyDescriptors.ImportOceanRoleSettingPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.ItemFavouritesConfigurationPropertyDescriptor ItemFavouritesConfiguration
    {
      get { return EntityPropertyDescriptors.ItemFavouritesConfigurationPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.JobCostingRolePropertyDescriptor JobCostingRole
    {
      get { return EntityPropertyDescriptors.JobCostingRolePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.JobCostingRoleSettingPropertyDescriptor JobCostingRoleSetting
    {
      get { return EntityPropertyDescriptors.JobCostingRoleSettingPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.JobReferenceFormatPropertyDescriptor JobReferenceFormat
    {
      get { return EntityPropertyDescriptors.JobReferenceFormatPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.NctsControlRolePropertyDescriptor NctsControlRole
    {
      get { return EntityPropertyDescriptors.NctsControlRolePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.NctsControlRoleSettingPropertyDescriptor NctsControlRoleSetting
    {
      get { return EntityPropertyDescriptors.NctsControlRoleSettingPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.NctsGuaranteeTypePropertyDescriptor NctsGuaranteeType
    {
      get { return EntityPropertyDescriptors.NctsGuaranteeTypePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.NctsProfilePropertyDescriptor NctsProfile
    {
      get { return EntityPropertyDescriptors.NctsProfilePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.NctsProfileGuaranteePropertyDescriptor NctsProfileGuarantee
    {
      get { return EntityPropertyDescriptors.NctsProfileGuaranteePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.NctsRoleProfilePropertyDescriptor NctsRoleProfile
    {
      get { return EntityPropertyDescriptors.NctsRoleProfilePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.OrganisationPropertyDescriptor Organisation
    {
      get { return EntityPropertyDescriptors.OrganisationPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.PackageKindPropertyDescriptor PackageKind
    {
      get { return EntityPropertyDescriptors.PackageKindPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.PrivilegePropertyDescriptor Privilege
    {
      get { return EntityPropertyDescriptors.PrivilegePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.ProcedureTypePropertyDescriptor ProcedureType
    {
      get { return EntityPropertyDescriptors.ProcedureTypePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.RepresentationPropertyDescriptor Representation
    {
      get { return EntityPropertyDescriptors.RepresentationPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.RoleBasePropertyDescriptor RoleBase
    {
      get { return EntityPropertyDescriptors.RoleBasePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.RoleMembershipPropertyDescriptor RoleMembership
    {
      get { return EntityPropertyDescriptors.RoleMembershipPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.RoleTypePropertyDescriptor RoleType
    {
      get { return EntityPropertyDescriptors.RoleTypePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.ShedPropertyDescriptor Shed
    {
      get { return EntityPropertyDescriptors.ShedPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.SitePropertyDescriptor Site
    {
      get { return EntityPropertyDescriptors.SitePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.StandingDataRolePropertyDescriptor StandingDataRole
    {
      get { return EntityPropertyDescriptors.StandingDataRolePropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.StandingDataRoleSettingPropertyDescriptor StandingDataRoleSetting
    {
      get { return EntityPropertyDescriptors.StandingDataRoleSettingPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.TeamPropertyDescriptor Team
    {
      get { return EntityPropertyDescriptors.TeamPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.UnLocationPropertyDescriptor UnLocation
    {
      get { return EntityPropertyDescriptors.UnLocationPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.UserPropertyDescriptor User
    {
      get { return EntityPropertyDescriptors.UserPropertyDescriptor.Instance; }
    }

    public static EntityPropertyDescriptors.WarehouseTypeCodePropertyDescriptor WarehouseTypeCode
    {
      get { return EntityPropertyDescriptors.WarehouseTypeCodePropertyDescriptor.Instance; }
    }

    #endregion

    #region Nested Property Descriptor classes

    /// <summary>
    /// Descriptor rooted at the AccessRights entity. It declares six scalar members for that
    /// entity's own properties and thirteen typed members: one leads to the Privilege descriptor
    /// and twelve lead to the descriptors of the various role entities.
    /// </summary>
    public class AccessRightsPropertyDescriptor : EntityPropertyDescriptors.CyretixBusinessObjectPropertyDescriptor
    {
      #region Constructors

      /// <summary>
      /// Builds this descriptor beneath another one: pParentDescriptor is the descriptor it is
      /// reached from, and pPropertyPath is the name under that parent. Both are passed unchanged
      /// to the base constructor. This form is public, unlike the base's protected pair, so code
      /// outside the hierarchy can create a nested AccessRights descriptor.
      /// </summary>
      public AccessRightsPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath)
      {
      }

      /// <summary>
      /// Root form, taking the entity's Type. It is protected, so only this class and its
      /// subclasses can create a root, which the static Instance below does once.
      /// </summary>
      protected AccessRightsPropertyDescriptor(System.Type pComponentType)
        : base(pComponentType)
      {
      }
      #endregion

      #region Property Descriptors

      /// <summary>
      /// Scalar member: Get receives the literal property name, and the compiler does not check
      /// that string against the entity. Renaming the entity's property therefore needs this string
      /// edited too, or the member will point at the old name.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor AccessRightsID
      {
        get { return Get("AccessRightsID"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor UserID
      {
        get { return Get("UserID"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor RoleID
      {
        get { return Get("RoleID"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor PrivilegeID
      {
        get { return Get("PrivilegeID"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor IsAccessGranted
      {
        get { return Get("IsAccessGranted"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor RowVersion
      {
        get { return Get("RowVersion"); }
      }

      /// <summary>
      /// Typed member: Get&lt;T&gt; returns the related entity's descriptor as
      /// PrivilegePropertyDescriptor, so a caller can keep going with that type's own members. For
      /// example, EntityPropertyDescriptors.AccessRights.Privilege starts at the AccessRights root
      /// and asks for the descriptor under the name "Privilege".
      /// </summary>
      public EntityPropertyDescriptors.PrivilegePropertyDescriptor Privilege
      {
        get { return Get<EntityPropertyDescriptors.PrivilegePropertyDescriptor>("Privilege"); }
      }

      /// <summary>
      /// The role members below follow the same pattern. In each, the string passed to Get&lt;T&gt;
      /// equals the member name, and the type argument equals the member's return type. Keep both
      /// in step when adding a role.
      /// </summary>
      public EntityPropertyDescriptors.CfspControlRolePropertyDescriptor CfspControlRole
      {
        get { return Get<EntityPropertyDescriptors.CfspControlRolePropertyDescriptor>("CfspControlRole"); }
      }

      public EntityPropertyDescriptors.CustomsWarehouseRolePropertyDescriptor CustomsWarehouseRole
      {
        get { return Get<EntityPropertyDescriptors.CustomsWarehouseRolePropertyDescriptor>("CustomsWarehouseRole"); }
      }

      public EntityPropertyDescriptors.DepRolePropertyDescriptor DepRole
      {
        get { return Get<EntityPropertyDescriptors.DepRolePropertyDescriptor>("DepRole"); }
      }

      public EntityPropertyDescriptors.ErtsRolePropertyDescriptor ErtsRole
      {
        get { return Get<EntityPropertyDescriptors.ErtsRolePropertyDescriptor>("ErtsRole"); }
      }

      public EntityPropertyDescriptors.ExportAirRolePropertyDescriptor ExportAirRole
      {
        get { return Get<EntityPropertyDescriptors.ExportAirRolePropertyDescriptor>("ExportAirRole"); }
      }

      public EntityPropertyDescriptors.ExportOceanRolePropertyDescriptor ExportOceanRole
      {
        get { return Get<EntityPropertyDescriptors.ExportOceanRolePropertyDescriptor>("ExportOceanRole"); }
      }

      public EntityPropertyDescriptors.ImportAirRolePropertyDescriptor ImportAirRole
      {
        get { return Get<EntityPropertyDescriptors.ImportAirRolePropertyDescriptor>("ImportAirRole"); }
      }

      public EntityPropertyDescriptors.ImportOceanRolePropertyDescriptor ImportOceanRole
      {
        get { return Get<EntityPropertyDescriptors.ImportOceanRolePropertyDescriptor>("ImportOceanRole"); }
      }

      public EntityPropertyDescriptors.JobCostingRolePropertyDescriptor JobCostingRole
      {
        get { return Get<EntityPropertyDescriptors.JobCostingRolePropertyDescriptor>("JobCostingRole"); }
      }

      public EntityPropertyDescriptors.NctsControlRolePropertyDescriptor NctsControlRole
      {
        get { return Get<EntityPropertyDescriptors.NctsControlRolePropertyDescriptor>("NctsControlRole"); }
      }

      public EntityPropertyDescriptors.CrmRolePropertyDescriptor CrmRole
      {
        get { return Get<EntityPropertyDescriptors.CrmRolePropertyDescriptor>("CrmRole"); }
      }

      public EntityPropertyDescriptors.StandingDataRolePropertyDescriptor StandingDataRole
      {
        get { return Get<EntityPropertyDescriptors.StandingDataRolePropertyDescriptor>("StandingDataRole"); }
      }

      #endregion

      /// <summary>
      /// Root instance behind the static AccessRights accessor. The typeof names the entity type
      /// AccessRights, because type-name lookup considers only nested types of the enclosing class
      /// and skips its same-named static property. This field hides the base class's Instance, so
      /// EntityPropertyDescriptors.AccessRightsPropertyDescriptor.Instance resolves to this derived
      /// object.
      /// </summary>
      internal static EntityPropertyDescriptors.AccessRightsPropertyDescriptor Instance = new EntityPropertyDescriptors.AccessRightsPropertyDescriptor(typeof(AccessRights));
    }

    /// <summary>
    /// Descriptor for the Address entity. Its scalar members cover the key, active flag,
    /// description, three street lines, city, state, post code, contact numbers, notes, audit
    /// fields and RowVersion. Country is its one typed step.
    /// </summary>
    public class AddressPropertyDescriptor : EntityPropertyDescriptors.CyretixBusinessObjectPropertyDescriptor
    {
      #region Constructors

      public AddressPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath)
      {
      }

      protected AddressPropertyDescriptor(System.Type pComponentType)
        : base(pComponentType)
      {
      }
      #endregion

      #region Property Descriptors

      public FensaFen.Util.AdaptedPropertyDescriptor AddressID
      {
        get { return Get("AddressID"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor IsActive
      {
        get { return Get("IsActive"); }
      }

      /// <summary>
      /// The member is named Description_, but the name passed to Get is "Description", without the
      /// underscore. Callers use the underscored member, while the entity property looked up stays
      /// "Description".
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor Description_
      {
        get { return Get("Description"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor Street1
      {
        get { return Get("Street1"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor Street2
      {
        get { return Get("Street2"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor Street3
      {
        get { return Get("Street3"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor City
      {
        get { return Get("City"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor State
      {
        get { return Get("State"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor PostCode
      {
        get { return Get("PostCode"); }
      }

      /// <summary>
      /// CountryID returns a plain AdaptedPropertyDescriptor that ends navigation. The Country
      /// member further down returns a typed descriptor that can be navigated further. Both exist
      /// side by side, and neither replaces the other.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor CountryID
      {
        get { return Get("CountryID"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor Telephone
      {
        get { return Get("Telephone"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor Fax
      {
        get { return Get("Fax"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor Notes
      {
        get { return Get("Notes"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor CreatedOn
      {
        get { return Get("CreatedOn"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor CreatedBy
      {
        get { return Get("CreatedBy"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn
      {
        get { return Get("ModifiedOn"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor ModifiedBy
      {
        get { return Get("ModifiedBy"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor RowVersion
      {
        get { return Get("RowVersion"); }
      }

      public EntityPropertyDescriptors.CountryPropertyDescriptor Country
      {
        get { return Get<EntityPropertyDescriptors.CountryPropertyDescriptor>("Country"); }
      }

      #endregion

      /// <summary>
      /// Shared root behind the static Address accessor, built from typeof(Address), which lookup
      /// resolves to the entity type rather than the same-named static property.
      /// </summary>
      internal static EntityPropertyDescriptors.AddressPropertyDescriptor Instance = new EntityPropertyDescriptors.AddressPropertyDescriptor(typeof(Address));
    }

    /// <summary>
    /// Descriptor for the Agent entity. It repeats the address-style scalar members seen on Address
    /// and adds code, name, email, website and the members ending in ID. It offers two typed steps,
    /// Country and UnLocation.
    /// </summary>
    public class AgentPropertyDescriptor : EntityPropertyDescriptors.CyretixBusinessObjectPropertyDescriptor
    {
      #region Constructors

      public AgentPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath)
      {
      }

      protected AgentPropertyDescriptor(System.Type pComponentType)
        : base(pComponentType)
      {
      }
      #endregion

      #region Property Descriptors

      public FensaFen.Util.AdaptedPropertyDescriptor AgentID
      {
        get { return Get("AgentID"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor CountryID
      {
        get { return Get("CountryID"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor UnLocationID
      {
        get { return Get("UnLocationID"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor CommunityServiceProviderID
      {
        get { return Get("CommunityServiceProviderID"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor Code
      {
        get { return Get("Code"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor AgentName
      {
        get { return Get("AgentName"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor Email
      {
        get { return Get("Email"); }
      }

      /// <summary>
      /// The member name and the string passed to Get are identical here, as for every member in
      /// this class that has no trailing underscore.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor DefaultStatus2
      {
        get { return Get("DefaultStatus2"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor Street1
      {
        get { return Get("Street1"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor Street2
      {
        get { return Get("Street2"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor Street3
      {
        get { return Get("Street3"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor City
      {
        get { return Get("City"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor State
      {
        get { return Get("State"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor PostCode
      {
        get { return Get("PostCode"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor Telephone
      {
        get { return Get("Telephone"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor Fax
      {
        get { return Get("Fax"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor Website
      {
        get { return Get("Website"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor IsActive
      {
        get { return Get("IsActive"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor CreatedOn
      {
        get { return Get("CreatedOn"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor CreatedBy
      {
        get { return Get("CreatedBy"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor ModifiedBy
      {
        get { return Get("ModifiedBy"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn
      {
        get { return Get("ModifiedOn"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor RowVersion
      {
        get { return Get("RowVersion"); }
      }

      public EntityPropertyDescriptors.CountryPropertyDescriptor Country
      {
        get { return Get<EntityPropertyDescriptors.CountryPropertyDescriptor>("Country"); }
      }

      /// <summary>
      /// Worked path: EntityPropertyDescriptors.Agent returns the Agent root Instance, and
      /// .UnLocation then calls Get&lt;UnLocationPropertyDescriptor&gt;("UnLocation") on that root.
      /// The result is typed as the UnLocation descriptor, so its own members are available next.
      /// </summary>
      public EntityPropertyDescriptors.UnLocationPropertyDescriptor UnLocation
      {
        get { return Get<EntityPropertyDescriptors.UnLocationPropertyDescriptor>("UnLocation"); }
      }

      #endregion

      /// <summary>
      /// Shared root behind the static Agent accessor. It hides the base Instance in the same way
      /// as the other descriptor classes.
      /// </summary>
      internal static EntityPropertyDescriptors.AgentPropertyDescriptor Instance = new EntityPropertyDescriptors.AgentPropertyDescriptor(typeof(Agent));
    }

    /// <summary>
    /// Descriptor for the AIStatementCode entity. It declares only scalar members: a key, code,
    /// name, description, four boolean-style flags and ModifiedOn. It has no RowVersion member and
    /// no typed step, so navigation from it ends at these members.
    /// </summary>
    public class AIStatementCodePropertyDescriptor : EntityPropertyDescriptors.CyretixBusinessObjectPropertyDescriptor
    {
      #region Constructors

      public AIStatementCodePropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath)
      {
      }

      protected AIStatementCodePropertyDescriptor(System.Type pComponentType)
        : base(pComponentType)
      {
      }
      #endregion

      #region Property Descriptors

      public FensaFen.Util.AdaptedPropertyDescriptor AIStatementCodeID
      {
        get { return Get("AIStatementCodeID"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor Code
      {
        get { return Get("Code"); }
      }

      /// <summary>
      /// The member is named Name_, but the name passed to Get is "Name". The same split between
      /// member name and looked-up name applies to Description_ below it.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor Name_
      {
        get { return Get("Name"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor Description_
      {
        get { return Get("Description"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor IsImport
      {
        get { return Get("IsImport"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor IsExport
      {
        get { return Get("IsExport"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor IsHeaderLevel
      {
        get { return Get("IsHeaderLevel"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor IsItemLevel
      {
        get { return Get("IsItemLevel"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor ModifiedOn
      {
        get { return Get("ModifiedOn"); }
      }

      #endregion

      /// <summary>
      /// Shared root behind the static AIStatementCode accessor, built from the entity type of the
      /// same name.
      /// </summary>
      internal static EntityPropertyDescriptors.AIStatementCodePropertyDescriptor Instance = new EntityPropertyDescriptors.AIStatementCodePropertyDescriptor(typeof(AIStatementCode));
    }

    /// <summary>
    /// Descriptor for the AllowedGateway entity. It pairs the scalar members BadgeTypeID and
    /// GatewayID with typed steps to the BadgeType and Gateway descriptors, plus its own key and
    /// RowVersion.
    /// </summary>
    public class AllowedGatewayPropertyDescriptor : EntityPropertyDescriptors.CyretixBusinessObjectPropertyDescriptor
    {
      #region Constructors

      public AllowedGatewayPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath)
      {
      }

      protected AllowedGatewayPropertyDescriptor(System.Type pComponentType)
        : base(pComponentType)
      {
      }
      #endregion

      #region Property Descriptors

      public FensaFen.Util.AdaptedPropertyDescriptor AllowedGatewayID
      {
        get { return Get("AllowedGatewayID"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor BadgeTypeID
      {
        get { return Get("BadgeTypeID"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor GatewayID
      {
        get { return Get("GatewayID"); }
      }

      public FensaFen.Util.AdaptedPropertyDescriptor RowVersion
      {
        get { return Get("RowVersion"); }
      }

      /// <summary>
      /// Typed step to BadgeTypePropertyDescriptor. Reading
      /// EntityPropertyDescriptors.AllowedGateway.BadgeType asks the AllowedGateway root for the
      /// descriptor under "BadgeType".
      /// </summary>
      public EntityPropertyDescriptors.BadgeTypePropertyDescriptor BadgeType
      {
        get { return Get<EntityPropertyDescriptors.BadgeTypePropertyDescriptor>("BadgeType"); }
      }

      public EntityPropertyDescriptors.GatewayPropertyDescriptor Gateway
      {
        get { return Get<EntityPropertyDescriptors.GatewayPropertyDescriptor>("Gateway"); }
      }

      #endregion

      /// <summary>
      /// Shared root behind the static AllowedGateway accessor.
      /// </summary>
      internal static EntityPropertyDescriptors.AllowedGatewayPropertyDescriptor Instance = new EntityPropertyDescriptors.AllowedGatewayPropertyDescriptor(typeof(AllowedGateway));
    }

    /// <summary>
    /// Common base of every entity descriptor declared in this class. It adds nothing beyond its
    /// two constructors and its own root Instance, and it passes both constructor forms straight to
    /// AdaptedPropertyDescriptor. Because both constructors are protected, outside code cannot
    /// construct it directly and reaches it through Instance or the CyretixBusinessObject accessor.
    /// </summary>
    public class CyretixBusinessObjectPropertyDescriptor : FensaFen.Util.AdaptedPropertyDescriptor
    {
      #region Constructors

      /// <summary>
      /// Protected, unlike the public path constructors of the derived classes, so a path-based
      /// descriptor of this base type cannot be created from outside the hierarchy.
      /// </summary>
      protected CyretixBusinessObjectPropertyDescriptor(FensaFen.Util.AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath)
        : base(pParentDescriptor, pPropertyPath)
      {
      }

      /// <summary>
      /// Type-based root form, used below by Instance and, through base calls, by each derived
      /// class's protected root constructor.
      /// </summary>
      protected CyretixBusinessObjectPropertyDescriptor(System.Type pComponentType)
        : base(pComponentType)
      {
      }
      #endregion

      /// <summary>
      /// The field is initialised inside the class, which is why the protected Type constructor is
      /// reachable. The typeof resolves CyretixBusinessObject to the entity type, not to the static
      /// accessor of the same name.
      /// </summary>
      internal static EntityPropertyDescriptors.CyretixBusinessObjectPropertyDescriptor Instance = new EntityPropertyDescriptors.CyretixBusinessObjectPropertyDescriptor(typeof(CyretixBusinessObject));
    }

    public partial class BadgePropertyDescriptor : EntityPropertyDescriptors.CyretixBusinessObjectPropertyDescriptor
    {
      /// <summary>
      /// Scalar member reached as EntityPropertyDescriptors.Badge.RoleDisplay. Like the other
      /// scalar members, it returns Get's result for the literal name "RoleDisplay", which must
      /// match the Badge entity's property name exactly, since nothing checks the string at compile
      /// time.
      /// </summary>
      public FensaFen.Util.AdaptedPropertyDescriptor RoleDisplay
      {
        get { return Get("RoleDisplay"); }
      }
    }

    #endregion
  }
}
