// Written for the build: the generated EntityPropertyDescriptors of these entities are not in the first commit; these
// follow the descriptors beside them (one per column of the entity).
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using FensaFen.Util;

  public static partial class EntityPropertyDescriptors {

    /// <summary>
    /// Describes CustomsWarehouseRoleSetting's bindable properties by name. Each accessor passes a
    /// string to Get, so the string, not the C# member name, is what ties an accessor to an entity
    /// property; a renamed column must be renamed in the string too.
    /// </summary>
    public class CustomsWarehouseRoleSettingPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
      /// <summary>
      /// Shared root descriptor, built from the entity type through the protected constructor.
      /// Being static and declared new, it hides the base class's Instance: reaching Instance
      /// through the base class name yields the base field, not this one.
      /// </summary>
      internal static new CustomsWarehouseRoleSettingPropertyDescriptor Instance = new CustomsWarehouseRoleSettingPropertyDescriptor(typeof(CustomsWarehouseRoleSetting));

      /// <summary>
      /// Builds a descriptor scoped under a parent descriptor and a property path, both passed to
      /// the base unchanged.
      /// </summary>
      public CustomsWarehouseRoleSettingPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      /// <summary>
      /// Protected, so only this class and subclasses can create a root descriptor from a bare
      /// Type; everyone else goes through Instance.
      /// </summary>
      protected CustomsWarehouseRoleSettingPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      /// <summary>
      /// Each accessor performs its own independent lookup, so the order of accessors in the class
      /// has no effect on what they return.
      /// </summary>
      public AdaptedPropertyDescriptor CustomsWarehouseRoleID { get { return Get("CustomsWarehouseRoleID"); } }
      public AdaptedPropertyDescriptor RoleID { get { return Get("RoleID"); } }
      public AdaptedPropertyDescriptor BadgeID { get { return Get("BadgeID"); } }
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
    }

    /// <summary>
    /// Same Instance-plus-two-constructors pattern, applied to DeclarationConfiguration; unlike the
    /// role and badge descriptors around it, it carries UseItemFavourites and CfspStartDate rather
    /// than role or badge keys.
    /// </summary>
    public class DeclarationConfigurationPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
      internal static new DeclarationConfigurationPropertyDescriptor Instance = new DeclarationConfigurationPropertyDescriptor(typeof(DeclarationConfiguration));

      public DeclarationConfigurationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected DeclarationConfigurationPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor DeclarationConfigurationID { get { return Get("DeclarationConfigurationID"); } }
      public AdaptedPropertyDescriptor UseItemFavourites { get { return Get("UseItemFavourites"); } }
      public AdaptedPropertyDescriptor CfspStartDate { get { return Get("CfspStartDate"); } }
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
    }

    /// <summary>
    /// Describes the link between a DepRole and a badge: DepRoleID and BadgeID sit beside the row's
    /// own DepRoleBadgeID. It has no CreatedOn or CreatedBy accessor, unlike the ErtsRoleBadge and
    /// ExportAirRoleBadge descriptors below.
    /// </summary>
    public class DepRoleBadgePropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
      internal static new DepRoleBadgePropertyDescriptor Instance = new DepRoleBadgePropertyDescriptor(typeof(DepRoleBadge));

      public DepRoleBadgePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected DepRoleBadgePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor DepRoleBadgeID { get { return Get("DepRoleBadgeID"); } }
      public AdaptedPropertyDescriptor DepRoleID { get { return Get("DepRoleID"); } }
      public AdaptedPropertyDescriptor BadgeID { get { return Get("BadgeID"); } }
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
    }

    /// <summary>
    /// Role descriptors derive from RoleBasePropertyDescriptor instead of
    /// CyretixBusinessObjectPropertyDescriptor, yet keep the same static Instance and the same two
    /// constructors.
    /// </summary>
    public class DepRolePropertyDescriptor : RoleBasePropertyDescriptor {
      internal static new DepRolePropertyDescriptor Instance = new DepRolePropertyDescriptor(typeof(DepRole));

      public DepRolePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected DepRolePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor RoleID { get { return Get("RoleID"); } }
      public AdaptedPropertyDescriptor RoleTypeID { get { return Get("RoleTypeID"); } }
      public AdaptedPropertyDescriptor OrganisationID { get { return Get("OrganisationID"); } }
      public AdaptedPropertyDescriptor RoleName { get { return Get("RoleName"); } }
      public AdaptedPropertyDescriptor PrintClientName { get { return Get("PrintClientName"); } }
      /// <summary>
      /// The trailing underscore exists only in the C# member name; the key passed to Get is
      /// "Description", the entity's property name.
      /// </summary>
      public AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } }
      public AdaptedPropertyDescriptor RoleSettings { get { return Get("RoleSettings"); } }
      /// <summary>
      /// The four audit accessors follow the same pattern; CreatedOn, CreatedBy, ModifiedOn and
      /// ModifiedBy are each looked up by their exact property name.
      /// </summary>
      public AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn"); } }
      public AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy"); } }
      public AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn"); } }
      public AdaptedPropertyDescriptor ModifiedBy { get { return Get("ModifiedBy"); } }
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
    }

    /// <summary>
    /// Matches the four columns of DepRoleSettingDataRow one to one: DepRoleID, RoleID, Name and
    /// RowVersion.
    /// </summary>
    public class DepRoleSettingPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
      internal static new DepRoleSettingPropertyDescriptor Instance = new DepRoleSettingPropertyDescriptor(typeof(DepRoleSetting));

      public DepRoleSettingPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected DepRoleSettingPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor DepRoleID { get { return Get("DepRoleID"); } }
      public AdaptedPropertyDescriptor RoleID { get { return Get("RoleID"); } }
      /// <summary>
      /// Callers use the underscored member Name_, while the lookup key stays "Name".
      /// </summary>
      public AdaptedPropertyDescriptor Name_ { get { return Get("Name"); } }
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
    }

    /// <summary>
    /// Badge link for ErtsRole. It carries CreatedOn and CreatedBy but no ModifiedOn or ModifiedBy
    /// accessor.
    /// </summary>
    public class ErtsRoleBadgePropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
      internal static new ErtsRoleBadgePropertyDescriptor Instance = new ErtsRoleBadgePropertyDescriptor(typeof(ErtsRoleBadge));

      public ErtsRoleBadgePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected ErtsRoleBadgePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor ErtsRoleBadgeID { get { return Get("ErtsRoleBadgeID"); } }
      public AdaptedPropertyDescriptor ErtsRoleID { get { return Get("ErtsRoleID"); } }
      public AdaptedPropertyDescriptor BadgeID { get { return Get("BadgeID"); } }
      public AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn"); } }
      public AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy"); } }
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
    }

    /// <summary>
    /// Has the same accessors as DepRolePropertyDescriptor except RoleName, which is absent here,
    /// so it has eleven accessors against DepRole's twelve.
    /// </summary>
    public class ErtsRolePropertyDescriptor : RoleBasePropertyDescriptor {
      internal static new ErtsRolePropertyDescriptor Instance = new ErtsRolePropertyDescriptor(typeof(ErtsRole));

      public ErtsRolePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected ErtsRolePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor RoleID { get { return Get("RoleID"); } }
      public AdaptedPropertyDescriptor RoleTypeID { get { return Get("RoleTypeID"); } }
      public AdaptedPropertyDescriptor OrganisationID { get { return Get("OrganisationID"); } }
      public AdaptedPropertyDescriptor PrintClientName { get { return Get("PrintClientName"); } }
      public AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } }
      public AdaptedPropertyDescriptor RoleSettings { get { return Get("RoleSettings"); } }
      public AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn"); } }
      public AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy"); } }
      public AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn"); } }
      public AdaptedPropertyDescriptor ModifiedBy { get { return Get("ModifiedBy"); } }
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
    }

    /// <summary>
    /// Starts with the same four keys as DepRoleSettingPropertyDescriptor and then adds six further
    /// settings between Name_ and RowVersion.
    /// </summary>
    public class ErtsRoleSettingPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
      internal static new ErtsRoleSettingPropertyDescriptor Instance = new ErtsRoleSettingPropertyDescriptor(typeof(ErtsRoleSetting));

      public ErtsRoleSettingPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected ErtsRoleSettingPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor ErtsRoleID { get { return Get("ErtsRoleID"); } }
      public AdaptedPropertyDescriptor RoleID { get { return Get("RoleID"); } }
      public AdaptedPropertyDescriptor Name_ { get { return Get("Name"); } }
      public AdaptedPropertyDescriptor IsAirlineFallbackShed { get { return Get("IsAirlineFallbackShed"); } }
      public AdaptedPropertyDescriptor RequireWarehouseLocation { get { return Get("RequireWarehouseLocation"); } }
      public AdaptedPropertyDescriptor PrintReleaseNoteOnClearance { get { return Get("PrintReleaseNoteOnClearance"); } }
      public AdaptedPropertyDescriptor CreatePrearrivalFromP5 { get { return Get("CreatePrearrivalFromP5"); } }
      public AdaptedPropertyDescriptor RenominateOnFrn { get { return Get("RenominateOnFrn"); } }
      public AdaptedPropertyDescriptor SplitOnFrd { get { return Get("SplitOnFrd"); } }
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
    }

    /// <summary>
    /// Keyed by its own ErtsWarehouseLocationID and tied to a badge through BadgeID, with IsActive
    /// and all four audit accessors.
    /// </summary>
    public class ErtsWarehouseLocationPropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
      internal static new ErtsWarehouseLocationPropertyDescriptor Instance = new ErtsWarehouseLocationPropertyDescriptor(typeof(ErtsWarehouseLocation));

      public ErtsWarehouseLocationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected ErtsWarehouseLocationPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor ErtsWarehouseLocationID { get { return Get("ErtsWarehouseLocationID"); } }
      public AdaptedPropertyDescriptor BadgeID { get { return Get("BadgeID"); } }
      public AdaptedPropertyDescriptor Location { get { return Get("Location"); } }
      /// <summary>
      /// Like the other underscored members, Description_ looks up "Description".
      /// </summary>
      public AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } }
      public AdaptedPropertyDescriptor IsActive { get { return Get("IsActive"); } }
      public AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn"); } }
      public AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy"); } }
      public AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn"); } }
      public AdaptedPropertyDescriptor ModifiedBy { get { return Get("ModifiedBy"); } }
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
    }

    /// <summary>
    /// At twenty accessors, the widest descriptor in this class. Its keys run from office
    /// references and contact fields through ValidFrom and NctsEntryDate to the audit fields.
    /// </summary>
    public class EuCustomsOfficePropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
      internal static new EuCustomsOfficePropertyDescriptor Instance = new EuCustomsOfficePropertyDescriptor(typeof(EuCustomsOffice));

      public EuCustomsOfficePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected EuCustomsOfficePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor EuCustomsOfficeID { get { return Get("EuCustomsOfficeID"); } }
      public AdaptedPropertyDescriptor CountryID { get { return Get("CountryID"); } }
      public AdaptedPropertyDescriptor CustomsOfficeReference { get { return Get("CustomsOfficeReference"); } }
      public AdaptedPropertyDescriptor MainOfficeReference { get { return Get("MainOfficeReference"); } }
      public AdaptedPropertyDescriptor HigherAuthorityReference { get { return Get("HigherAuthorityReference"); } }
      public AdaptedPropertyDescriptor Name_ { get { return Get("Name"); } }
      public AdaptedPropertyDescriptor Street1 { get { return Get("Street1"); } }
      public AdaptedPropertyDescriptor City { get { return Get("City"); } }
      public AdaptedPropertyDescriptor PostCode { get { return Get("PostCode"); } }
      public AdaptedPropertyDescriptor TelephoneNumber { get { return Get("TelephoneNumber"); } }
      public AdaptedPropertyDescriptor FaxNumber { get { return Get("FaxNumber"); } }
      public AdaptedPropertyDescriptor EmailAddress { get { return Get("EmailAddress"); } }
      public AdaptedPropertyDescriptor ValidFrom { get { return Get("ValidFrom"); } }
      public AdaptedPropertyDescriptor NctsEntryDate { get { return Get("NctsEntryDate"); } }
      public AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn"); } }
      public AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy"); } }
      public AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn"); } }
      public AdaptedPropertyDescriptor ModifiedBy { get { return Get("ModifiedBy"); } }
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
      /// <summary>
      /// IsActive is declared after RowVersion here, unlike in
      /// ErtsWarehouseLocationPropertyDescriptor; the lookup is unaffected by where it sits.
      /// </summary>
      public AdaptedPropertyDescriptor IsActive { get { return Get("IsActive"); } }
    }

    /// <summary>
    /// Exposes the same six accessors as ErtsRoleBadgePropertyDescriptor, keyed to ExportAirRole
    /// instead of ErtsRole.
    /// </summary>
    public class ExportAirRoleBadgePropertyDescriptor : CyretixBusinessObjectPropertyDescriptor {
      internal static new ExportAirRoleBadgePropertyDescriptor Instance = new ExportAirRoleBadgePropertyDescriptor(typeof(ExportAirRoleBadge));

      public ExportAirRoleBadgePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected ExportAirRoleBadgePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor ExportAirRoleBadgeID { get { return Get("ExportAirRoleBadgeID"); } }
      public AdaptedPropertyDescriptor ExportAirRoleID { get { return Get("ExportAirRoleID"); } }
      public AdaptedPropertyDescriptor BadgeID { get { return Get("BadgeID"); } }
      public AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn"); } }
      public AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy"); } }
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
    }

    /// <summary>
    /// Matches DepRolePropertyDescriptor accessor for accessor, RoleName included.
    /// </summary>
    public class ExportAirRolePropertyDescriptor : RoleBasePropertyDescriptor {
      internal static new ExportAirRolePropertyDescriptor Instance = new ExportAirRolePropertyDescriptor(typeof(ExportAirRole));

      public ExportAirRolePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      protected ExportAirRolePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

      public AdaptedPropertyDescriptor RoleID { get { return Get("RoleID"); } }
      public AdaptedPropertyDescriptor RoleTypeID { get { return Get("RoleTypeID"); } }
      public AdaptedPropertyDescriptor OrganisationID { get { return Get("OrganisationID"); } }
      public AdaptedPropertyDescriptor RoleName { get { return Get("RoleName"); } }
      public AdaptedPropertyDescriptor PrintClientName { get { return Get("PrintClientName"); } }
      public AdaptedPropertyDescriptor Description_ { get { return Get("Description"); } }
      public AdaptedPropertyDescriptor RoleSettings { get { return Get("RoleSettings"); } }
      public AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn"); } }
      public AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy"); } }
      public AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn"); } }
      public AdaptedPropertyDescriptor ModifiedBy { get { return Get("ModifiedBy"); } }
      public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion"); } }
    }
  }
}

namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using FensaFen.Util;

  public static partial class EntityPropertyDescriptors {
    // The generated halves of these partial descriptors (their Instance and constructors) are not in the first commit.
    public partial class CustomsWarehouseRolePropertyDescriptor {
      /// <summary>
      /// Instance is built from CustomsWarehouseRole through a constructor taking a Type, as the
      /// other descriptors' Instance fields are. The new modifier again hides the base Instance.
      /// </summary>
      internal static new CustomsWarehouseRolePropertyDescriptor Instance = new CustomsWarehouseRolePropertyDescriptor(typeof(CustomsWarehouseRole));
    }

    public partial class ExportAirRoleSettingPropertyDescriptor {
      /// <summary>
      /// Scopes this descriptor under a parent descriptor and property path, passing both to the
      /// base unchanged like the other descriptors' public constructors.
      /// </summary>
      public ExportAirRoleSettingPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

      /// <summary>
      /// Protected Type constructor, the form a static Instance field uses to build the root
      /// descriptor for ExportAirRoleSetting.
      /// </summary>
      protected ExportAirRoleSettingPropertyDescriptor(Type pComponentType) : base(pComponentType) { }
    }
  }
}
