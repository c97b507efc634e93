using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;
using FensaFen.Rdb;
using FensaFen.Util;
using NUTILS = FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    #region ENTITIES

    #region BRIDGE TABLES

    /// <summary>
    /// ERTS Warehouse Location describing the users default location for export cargo awaiting collection.
    /// </summary> 
    /// <remarks>
    /// <b>Description</b><br/>
    /// <i>This entity provides controls the default location that this user will look in to fint their goods/parcels</i>
    /// </remarks>
    
	
	public static partial class EntityPropertyDescriptors 
	{
		/// <summary>
		/// Property Descriptor for the ErtsWarehouseLocation Entity.
		/// </summary>
		public partial class ErtsWarehouseLocationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Instance of the ErtsWarehouseLocationPropertyDescriptor class.
			/// </summary>
			internal static ErtsWarehouseLocationPropertyDescriptor Instance = new ErtsWarehouseLocationPropertyDescriptor(typeof(ErtsWarehouseLocation)); 
		}
	}

    #endregion

    #region EXPORT

    #region AIR ROLE

    #region BADGE

	public static partial class EntityPropertyDescriptors 
	{
		/// <summary>
		/// Property Descriptor for the ExportAirRoleBadge Entity.
		/// </summary>
		public class ExportAirRoleBadgePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Constructor used to create instances of the ExportAirRoleBadgePropertyDescriptor class as nested descriptors.
			/// </summary>
			public ExportAirRoleBadgePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
			
			/// <summary>
			/// Constructor used to create instances of the ExportAirRoleBadgePropertyDescriptor class as roots.
			/// </summary>
			protected ExportAirRoleBadgePropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
			
			/// <summary>
			/// Instance of the ExportAirRoleBadgePropertyDescriptor class.
			/// </summary>
			internal static ExportAirRoleBadgePropertyDescriptor Instance = new ExportAirRoleBadgePropertyDescriptor(typeof(ExportAirRoleBadge)); 
			
			/// <summary>
			/// The Primary Key for the ExportAirRoleBadge Entity.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor ExportAirRoleBadgeID { get { return Get("ExportAirRoleBadgeID");} }
			
			/// <summary>
			/// Foreign key to the ExportAirRole entity.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor ExportAirRoleID { get { return Get("ExportAirRoleID");} }
			
			/// <summary>
			/// Foreign key to the badge entity.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor BadgeID { get { return Get("BadgeID");} }
			
			#region ENTITY GROUP
			/// <summary>
			/// The Date time that this instance was created.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn");} }
			#endregion
			
			/// <summary>
			/// The user id of the user that create this instance.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy");} }
			#endregion
			

			
			#endregion
			/// <summary>
			/// Optimistic locking counter, dont play with this.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion");} }
			
			/// <summary>
			/// One-to-One Relation with the badge entity.
			/// </summary>
			public EntityPropertyDescriptors.BadgePropertyDescriptor Badge { get { return Get<EntityPropertyDescriptors.BadgePropertyDescriptor>("Badge");} }		
			
			/// <summary>
			/// One-to-One Relation with the ExportAirRoleSetting entity.
			/// </summary>
			public EntityPropertyDescriptors.ExportAirRoleSettingPropertyDescriptor ExportAirRoleSetting { get { return Get<EntityPropertyDescriptors.ExportAirRoleSettingPropertyDescriptor>("ExportAirRoleSetting");} }		
			
		}
	}

    #endregion

	public static partial class EntityPropertyDescriptors 
	{
		/// <summary>
		/// Property Descriptor for the ExportAirRole Entity.
		/// </summary>
		public class ExportAirRolePropertyDescriptor : RoleBasePropertyDescriptor
		{
			/// <summary>
			/// Constructor used to create instances of the ExportAirRolePropertyDescriptor class as nested descriptors.
			/// </summary>
			public ExportAirRolePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
			
			/// <summary>
			/// Constructor used to create instances of the ExportAirRolePropertyDescriptor class as roots.
			/// </summary>
			protected ExportAirRolePropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
			
			/// <summary>
			/// Instance of the ExportAirRolePropertyDescriptor class.
			/// </summary>
			internal static ExportAirRolePropertyDescriptor Instance = new ExportAirRolePropertyDescriptor(typeof(ExportAirRole)); 
			
			/// <summary>
			/// The Primary Key for the ExportAirRole Entity.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor ExportAirRoleID { get { return Get("ExportAirRoleID");} }
			
			/// <summary>
			/// Foreign key to role type entity.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor RoleTypeID { get { return Get("RoleTypeID");} }
			#endregion
			
			/// <summary>
			/// The name of the role within the company.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor RoleName { get { return Get("RoleName");} }
			#endregion
			
			/// <summary>
			/// The id of the organisation that this role belongs to.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor OrganisationID { get { return Get("OrganisationID");} }
			#endregion
			
			/// <summary>
			/// The name (IP Address) of the branch printer to use.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor PrintClientName { get { return Get("PrintClientName");} }
			#endregion
			
			/// <summary>
			/// A description of the role.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor Description_ { get { return Get("Description");} }
			#endregion
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor RoleSettings { get { return Get("RoleSettings");} }
			#endregion
			
			/// <summary>
			/// The Date time that this instance was created.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn");} }
			#endregion
			
			/// <summary>
			/// The user id of the user that create this instance.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy");} }
			#endregion
			
			/// <summary>
			/// The Date time that this instance was last modified - useful for syncronisations and change monitoring.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn");} }
			#endregion
			
			/// <summary>
			/// The user id of the user who last modified this instance.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor ModifiedBy { get { return Get("ModifiedBy");} }
			#endregion
			
			/// <summary>
			/// Optimistic locking counter, dont play with this.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion");} }
			#endregion
			
			/// <summary>
			/// The Users security rights.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor AccessRights { get { return Get("AccessRights");} }
			#endregion
			
			/// <summary>
			/// One-to-One Relation with the Settings entity.
			/// </summary>
			public AdaptedPropertyDescriptor Settings { get { return Get("Settings");} }		
			
			/// <summary>
			/// One-to-Many Relation with the RoleMemberships entity.
			/// </summary>
			public AdaptedPropertyDescriptor RoleMemberships { get { return Get("RoleMemberships");} }		
			
			/// <summary>
			/// One-to-One Relation with the RoleType entity.
			/// </summary>
			public EntityPropertyDescriptors.RoleTypePropertyDescriptor RoleType { get { return Get<EntityPropertyDescriptors.RoleTypePropertyDescriptor>("RoleType");} }		
			
		}
	}

    #endregion

    #region AIR ROLE SETTING

	public static partial class EntityPropertyDescriptors 
	{
		/// <summary>
		/// Property Descriptor for the ExportAirRoleSetting Entity.
		/// </summary>
		public class ExportAirRoleSettingPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Constructor used to create instances of the ExportAirRoleSettingPropertyDescriptor class as nested descriptors.
			/// </summary>
			public ExportAirRoleSettingPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
			
			/// <summary>
			/// Constructor used to create instances of the ExportAirRoleSettingPropertyDescriptor class as roots.
			/// </summary>
			protected ExportAirRoleSettingPropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
			
			/// <summary>
			/// Instance of the ExportAirRoleSettingPropertyDescriptor class.
			/// </summary>
			internal static ExportAirRoleSettingPropertyDescriptor Instance = new ExportAirRoleSettingPropertyDescriptor(typeof(ExportAirRoleSetting)); 
			
			/// <summary>
			/// The Primary Key for the ExportAirRoleSetting Entity.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor ExportAirRoleID { get { return Get("ExportAirRoleID");} }
			
			/// <summary>
			/// Foreign key to the Role entity. This is also a [unique] row identifier (i.e. 1:1 with Role).
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor RoleID { get { return Get("RoleID");} }
			
			/// <summary>
			/// The names of the settings - combined with part of the primary key (i.e. OrgID, SettingName).
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor Name_ { get { return Get("Name");} }
			#endregion
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor DefaultRepresentationID { get { return Get("DefaultRepresentationID");} }
			#endregion
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor PrintOnOKProceed { get { return Get("PrintOnOKProceed");} }
			#endregion
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor DefaultToExportersDan { get { return Get("DefaultToExportersDan");} }
			#endregion
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor RequireApplicationReference { get { return Get("RequireApplicationReference");} }
			#endregion
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor CassNumber { get { return Get("CassNumber");} }
			#endregion
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor IataAgentNumber { get { return Get("IataAgentNumber");} }
			#endregion
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor IataAccountNumber { get { return Get("IataAccountNumber");} }
			#endregion
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor AwbRateLinesAsAgreed { get { return Get("AwbRateLinesAsAgreed");} }
			#endregion
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor AuthorisedForSDP { get { return Get("AuthorisedForSDP");} }
			#endregion
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor UseCcsAms { get { return Get("UseCcsAms");} }
			#endregion
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor PrintCompanyLogoOnHawb { get { return Get("PrintCompanyLogoOnHawb");} }
			#endregion
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor PrintCompanyAddressOnManifest { get { return Get("PrintCompanyAddressOnManifest");} }
			#endregion
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor PrintCompanyLogoOnManifest { get { return Get("PrintCompanyLogoOnManifest");} }
			#endregion
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor BifaTradingConditionsID { get { return Get("BifaTradingConditionsID");} }
			#endregion
			
			/// <summary>
			/// Optimistic locking counter, dont play with this.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion");} }
			
			/// <summary>
			/// One-to-One Relation with the ExportAirRole entity.
			/// </summary>
			public EntityPropertyDescriptors.ExportAirRolePropertyDescriptor ExportAirRole { get { return Get<EntityPropertyDescriptors.ExportAirRolePropertyDescriptor>("ExportAirRole");} }		
			
			/// <summary>
			/// One-to-One Relation with the Representation entity.
			/// </summary>
			public EntityPropertyDescriptors.RepresentationPropertyDescriptor Representation { get { return Get<EntityPropertyDescriptors.RepresentationPropertyDescriptor>("Representation");} }		
			
			/// <summary>
			/// One-to-Many Relation with the badge relationship.
			/// </summary>
			public AdaptedPropertyDescriptor ExportAirRoleBadges { get { return Get("ExportAirRoleBadges");} }		
			
		}
	}

    #endregion

    #region OCEAN ROLE

    #region BADGE

	public static partial class EntityPropertyDescriptors 
	{
		/// <summary>
		/// Property Descriptor for the ExportOceanRoleBadge Entity.
		/// </summary>
		public class ExportOceanRoleBadgePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Constructor used to create instances of the ExportOceanRoleBadgePropertyDescriptor class as nested descriptors.
			/// </summary>
			public ExportOceanRoleBadgePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
			
			/// <summary>
			/// Constructor used to create instances of the ExportOceanRoleBadgePropertyDescriptor class as roots.
			/// </summary>
			protected ExportOceanRoleBadgePropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
			
			/// <summary>
			/// Instance of the ExportOceanRoleBadgePropertyDescriptor class.
			/// </summary>
			internal static ExportOceanRoleBadgePropertyDescriptor Instance = new ExportOceanRoleBadgePropertyDescriptor(typeof(ExportOceanRoleBadge)); 
			
			/// <summary>
			/// The Primary Key for the ExportOceanRoleBadge Entity.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor ExportOceanRoleBadgeID { get { return Get("ExportOceanRoleBadgeID");} }
			
			/// <summary>
			/// Foreign key to the ExportOceanRole entity.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor ExportOceanRoleID { get { return Get("ExportOceanRoleID");} }
			
			/// <summary>
			/// Foreign key to the badge entity.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor BadgeID { get { return Get("BadgeID");} }
			
			#region ENTITY GROUP
			/// <summary>
			/// The Date time that this instance was created.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn");} }
			#endregion
			
			/// <summary>
			/// The user id of the user that create this instance.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy");} }
			#endregion
			

			
			#endregion
			/// <summary>
			/// Optimistic locking counter, dont play with this.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion");} }
			
			/// <summary>
			/// One-to-One Relation with the badge entity.
			/// </summary>
			public EntityPropertyDescriptors.BadgePropertyDescriptor Badge { get { return Get<EntityPropertyDescriptors.BadgePropertyDescriptor>("Badge");} }		
			
			/// <summary>
			/// One-to-One Relation with the ExportOceanRoleSetting entity.
			/// </summary>
			public EntityPropertyDescriptors.ExportOceanRoleSettingPropertyDescriptor ExportOceanRoleSetting { get { return Get<EntityPropertyDescriptors.ExportOceanRoleSettingPropertyDescriptor>("ExportOceanRoleSetting");} }		
			
		}
	}

    #endregion

	public static partial class EntityPropertyDescriptors 
	{
		/// <summary>
		/// Property Descriptor for the ExportOceanRole Entity.
		/// </summary>
		public class ExportOceanRolePropertyDescriptor : RoleBasePropertyDescriptor
		{
			/// <summary>
			/// Constructor used to create instances of the ExportOceanRolePropertyDescriptor class as nested descriptors.
			/// </summary>
			public ExportOceanRolePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
			
			/// <summary>
			/// Constructor used to create instances of the ExportOceanRolePropertyDescriptor class as roots.
			/// </summary>
			protected ExportOceanRolePropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
			
			/// <summary>
			/// Instance of the ExportOceanRolePropertyDescriptor class.
			/// </summary>
			internal static ExportOceanRolePropertyDescriptor Instance = new ExportOceanRolePropertyDescriptor(typeof(ExportOceanRole)); 
			
			/// <summary>
			/// The Primary Key for the ExportOceanRole Entity.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor ExportOceanRoleID { get { return Get("ExportOceanRoleID");} }
			
			/// <summary>
			/// Foreign key to role type entity.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor RoleTypeID { get { return Get("RoleTypeID");} }
			#endregion
			
			/// <summary>
			/// The name of the role within the company.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor RoleName { get { return Get("RoleName");} }
			#endregion
			
			/// <summary>
			/// The id of the organisation that this role belongs to.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor OrganisationID { get { return Get("OrganisationID");} }
			#endregion
			
			/// <summary>
			/// The name (IP Address) of the branch printer to use.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor PrintClientName { get { return Get("PrintClientName");} }
			#endregion
			
			/// <summary>
			/// A description of the role.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor Description_ { get { return Get("Description");} }
			#endregion
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor RoleSettings { get { return Get("RoleSettings");} }
			#endregion
			
			/// <summary>
			/// The Date time that this instance was created.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn");} }
			#endregion
			
			/// <summary>
			/// The user id of the user that create this instance.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy");} }
			#endregion
			
			/// <summary>
			/// The Date time that this instance was last modified - useful for syncronisations and change monitoring.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn");} }
			#endregion
			
			/// <summary>
			/// The user id of the user who last modified this instance.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor ModifiedBy { get { return Get("ModifiedBy");} }
			#endregion
			
			/// <summary>
			/// Optimistic locking counter, dont play with this.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion");} }
			#endregion
			
			/// <summary>
			/// The Users security rights.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor AccessRights { get { return Get("AccessRights");} }
			#endregion
			
			/// <summary>
			/// One-to-One Relation with the Settings entity.
			/// </summary>
			public AdaptedPropertyDescriptor Settings { get { return Get("Settings");} }		
			
			/// <summary>
			/// One-to-Many Relation with the RoleMemberships entity.
			/// </summary>
			public AdaptedPropertyDescriptor RoleMemberships { get { return Get("RoleMemberships");} }		
			
			/// <summary>
			/// One-to-One Relation with the RoleType entity.
			/// </summary>
			public EntityPropertyDescriptors.RoleTypePropertyDescriptor RoleType { get { return Get<EntityPropertyDescriptors.RoleTypePropertyDescriptor>("RoleType");} }		
			
		}
	}

    #endregion

    #region OCEAN ROLE SETTING

	public static partial class EntityPropertyDescriptors 
	{
		/// <summary>
		/// Property Descriptor for the ExportOceanRoleSetting Entity.
		/// </summary>
		public class ExportOceanRoleSettingPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Constructor used to create instances of the ExportOceanRoleSettingPropertyDescriptor class as nested descriptors.
			/// </summary>
			public ExportOceanRoleSettingPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
			
			/// <summary>
			/// Constructor used to create instances of the ExportOceanRoleSettingPropertyDescriptor class as roots.
			/// </summary>
			protected ExportOceanRoleSettingPropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
			
			/// <summary>
			/// Instance of the ExportOceanRoleSettingPropertyDescriptor class.
			/// </summary>
			internal static ExportOceanRoleSettingPropertyDescriptor Instance = new ExportOceanRoleSettingPropertyDescriptor(typeof(ExportOceanRoleSetting)); 
			
			/// <summary>
			/// The Primary Key for the ExportOceanRoleSetting Entity.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor ExportOceanRoleID { get { return Get("ExportOceanRoleID");} }
			
			/// <summary>
			/// Foreign key to the Role entity. This is also a [unique] row identifier (i.e. 1:1 with Role).
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor RoleID { get { return Get("RoleID");} }
			
			/// <summary>
			/// The names of the settings - combined with part of the primary key (i.e. OrgID, SettingName).
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor Name_ { get { return Get("Name");} }
			#endregion
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor HbolFreeText { get { return Get("HbolFreeText");} }
			#endregion
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor AuthorisedForSDP { get { return Get("AuthorisedForSDP");} }
			#endregion
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor DefaultRepresentationID { get { return Get("DefaultRepresentationID");} }
			#endregion
			
			/// <summary>
			/// Optimistic locking counter, dont play with this.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion");} }
			
			/// <summary>
			/// One-to-One Relation with the ExportOceanRole entity.
			/// </summary>
			public EntityPropertyDescriptors.ExportOceanRolePropertyDescriptor ExportOceanRole { get { return Get<EntityPropertyDescriptors.ExportOceanRolePropertyDescriptor>("ExportOceanRole");} }		
			
			/// <summary>
			/// One-to-One Relation with the Representation entity.
			/// </summary>
			public EntityPropertyDescriptors.RepresentationPropertyDescriptor Representation { get { return Get<EntityPropertyDescriptors.RepresentationPropertyDescriptor>("Representation");} }		
			
			/// <summary>
			/// One-to-Many Relation with the badge relationship.
			/// </summary>
			public AdaptedPropertyDescriptor ExportOceanRoleBadges { get { return Get("ExportOceanRoleBadges");} }		
			
		}
	}

    #endregion

    #endregion

    #region FOCUS

    #region FEC

	public static partial class EntityPropertyDescriptors 
	{
		/// <summary>
		/// Property Descriptor for the FecFailure Entity.
		/// </summary>
		public class FecFailurePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Constructor used to create instances of the FecFailurePropertyDescriptor class as nested descriptors.
			/// </summary>
			public FecFailurePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
			
			/// <summary>
			/// Constructor used to create instances of the FecFailurePropertyDescriptor class as roots.
			/// </summary>
			protected FecFailurePropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
			
			/// <summary>
			/// Instance of the FecFailurePropertyDescriptor class.
			/// </summary>
			internal static FecFailurePropertyDescriptor Instance = new FecFailurePropertyDescriptor(typeof(FecFailure)); 
			
			/// <summary>
			/// The Primary Key for the FecFailure Entity.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor FecFailureID { get { return Get("FecFailureID");} }
			
			/// <summary>
			/// Foreign Key Reference to the referenced FEC_INSTRUCTION Table.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor FecInstructionID { get { return Get("FecInstructionID");} }
			

			
			#region ENTITY GROUP
			/// <summary>
			/// Optimistic locking counter, dont play with this.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion");} }
			#endregion
			

			
			#endregion
			/// <summary>
			/// One-to-One Relation with the FecInstruction entity.
			/// </summary>
			public EntityPropertyDescriptors.FecInstructionPropertyDescriptor FecInstruction { get { return Get<EntityPropertyDescriptors.FecInstructionPropertyDescriptor>("FecInstruction");} }		
			
			/// <summary>
			/// One-to-One Relation with the Header entity.
			/// </summary>
			public EntityPropertyDescriptors.SadHeaderFecFailurePropertyDescriptor SadHeaderFecFailure { get { return Get<EntityPropertyDescriptors.SadHeaderFecFailurePropertyDescriptor>("SadHeaderFecFailure");} }		
			
			/// <summary>
			/// One-to-One Relation with the SadItemFecFailure entity.
			/// </summary>
			public EntityPropertyDescriptors.DeclarationItemFecFailurePropertyDescriptor DeclarationItemFecFailure { get { return Get<EntityPropertyDescriptors.DeclarationItemFecFailurePropertyDescriptor>("DeclarationItemFecFailure");} }		
			
		}
	}

    #endregion

    #region FEC INSTRUCTION

	public static partial class EntityPropertyDescriptors 
	{
		/// <summary>
		/// Property Descriptor for the FecInstruction Entity.
		/// </summary>
		public class FecInstructionPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Constructor used to create instances of the FecInstructionPropertyDescriptor class as nested descriptors.
			/// </summary>
			public FecInstructionPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
			
			/// <summary>
			/// Constructor used to create instances of the FecInstructionPropertyDescriptor class as roots.
			/// </summary>
			protected FecInstructionPropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
			
			/// <summary>
			/// Instance of the FecInstructionPropertyDescriptor class.
			/// </summary>
			internal static FecInstructionPropertyDescriptor Instance = new FecInstructionPropertyDescriptor(typeof(FecInstruction)); 
			
			/// <summary>
			/// The Primary Key for the FecInstruction Entity.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor FecInstructionID { get { return Get("FecInstructionID");} }
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor Name_ { get { return Get("Name");} }
			
			/// <summary>
			/// Code used by FOCUS systems to identify the error code.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor Code { get { return Get("Code");} }
			
			/// <summary>
			/// One-to-One Relation with the FecFailure entity.
			/// </summary>
			public EntityPropertyDescriptors.FecFailurePropertyDescriptor FecFailure { get { return Get<EntityPropertyDescriptors.FecFailurePropertyDescriptor>("FecFailure");} }		
			
			/// <summary>
			/// One-to-One Relation with the FecInstructionDeclarationType entity.
			/// </summary>
			public AdaptedPropertyDescriptor FecInstructionDeclarationTypes { get { return Get("FecInstructionDeclarationTypes");} }		
			
		}
	}

    #endregion

    #region FEC INSTRUCTION DECLARATION TYPE

	public static partial class EntityPropertyDescriptors 
	{
		/// <summary>
		/// Property Descriptor for the FecInstructionDeclarationType Entity.
		/// </summary>
		public class FecInstructionDeclarationTypePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Constructor used to create instances of the FecInstructionDeclarationTypePropertyDescriptor class as nested descriptors.
			/// </summary>
			public FecInstructionDeclarationTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
			
			/// <summary>
			/// Constructor used to create instances of the FecInstructionDeclarationTypePropertyDescriptor class as roots.
			/// </summary>
			protected FecInstructionDeclarationTypePropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
			
			/// <summary>
			/// Instance of the FecInstructionDeclarationTypePropertyDescriptor class.
			/// </summary>
			internal static FecInstructionDeclarationTypePropertyDescriptor Instance = new FecInstructionDeclarationTypePropertyDescriptor(typeof(FecInstructionDeclarationType)); 
			
			/// <summary>
			/// The Primary Key for the FecInstructionDeclarationType Entity.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor FecInstructionDeclarationTypeID { get { return Get("FecInstructionDeclarationTypeID");} }
			
			/// <summary>
			/// Foreign Key Reference to the referenced FEC_INSTRUCTION Table.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor FecInstructionID { get { return Get("FecInstructionID");} }
			
			/// <summary>
			/// Foreign Key Reference to the referenced DECLARATION_TYPE Table.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor DeclarationTypeID { get { return Get("DeclarationTypeID");} }
			
			/// <summary>
			/// Indicates whether the Fec is valid at header level.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor Header { get { return Get("Header");} }
			
			/// <summary>
			/// Indicates whether the Fec is valid at item level.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor Item { get { return Get("Item");} }
			
			/// <summary>
			/// One-to-One Relation with the DeclarationType entity.
			/// </summary>
			public EntityPropertyDescriptors.DeclarationTypePropertyDescriptor DeclarationType { get { return Get<EntityPropertyDescriptors.DeclarationTypePropertyDescriptor>("DeclarationType");} }		
			
			/// <summary>
			/// One-to-One Relation with the FecInstruction entity.
			/// </summary>
			public EntityPropertyDescriptors.FecInstructionPropertyDescriptor FecInstruction { get { return Get<EntityPropertyDescriptors.FecInstructionPropertyDescriptor>("FecInstruction");} }		
			
		}
	}

    #endregion

    #endregion

    #region IMPORT

    #region AIR ROLE

    #region BADGE

	public static partial class EntityPropertyDescriptors 
	{
		/// <summary>
		/// Property Descriptor for the ImportAirRoleBadge Entity.
		/// </summary>
		public class ImportAirRoleBadgePropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Constructor used to create instances of the ImportAirRoleBadgePropertyDescriptor class as nested descriptors.
			/// </summary>
			public ImportAirRoleBadgePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
			
			/// <summary>
			/// Constructor used to create instances of the ImportAirRoleBadgePropertyDescriptor class as roots.
			/// </summary>
			protected ImportAirRoleBadgePropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
			
			/// <summary>
			/// Instance of the ImportAirRoleBadgePropertyDescriptor class.
			/// </summary>
			internal static ImportAirRoleBadgePropertyDescriptor Instance = new ImportAirRoleBadgePropertyDescriptor(typeof(ImportAirRoleBadge)); 
			
			/// <summary>
			/// The Primary Key for the ImportAirRoleBadge Entity.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor ImportAirRoleBadgeID { get { return Get("ImportAirRoleBadgeID");} }
			
			/// <summary>
			/// Foreign key to the ImportAirRole entity.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor ImportAirRoleID { get { return Get("ImportAirRoleID");} }
			
			/// <summary>
			/// Foreign key to the badge entity.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor BadgeID { get { return Get("BadgeID");} }
			
			#region ENTITY GROUP
			/// <summary>
			/// The Date time that this instance was created.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn");} }
			#endregion
			
			/// <summary>
			/// The user id of the user that create this instance.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy");} }
			#endregion
			

			
			#endregion
			/// <summary>
			/// One-to-One Relation with the badge entity.
			/// </summary>
			public EntityPropertyDescriptors.BadgePropertyDescriptor Badge { get { return Get<EntityPropertyDescriptors.BadgePropertyDescriptor>("Badge");} }		
			
			/// <summary>
			/// One-to-One Relation with the ImportAirRoleSetting entity.
			/// </summary>
			public EntityPropertyDescriptors.ImportAirRoleSettingPropertyDescriptor ImportAirRoleSetting { get { return Get<EntityPropertyDescriptors.ImportAirRoleSettingPropertyDescriptor>("ImportAirRoleSetting");} }		
			
		}
	}

    #endregion

	public static partial class EntityPropertyDescriptors 
	{
		/// <summary>
		/// Property Descriptor for the ImportAirRole Entity.
		/// </summary>
		public class ImportAirRolePropertyDescriptor : RoleBasePropertyDescriptor
		{
			/// <summary>
			/// Constructor used to create instances of the ImportAirRolePropertyDescriptor class as nested descriptors.
			/// </summary>
			public ImportAirRolePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
			
			/// <summary>
			/// Constructor used to create instances of the ImportAirRolePropertyDescriptor class as roots.
			/// </summary>
			protected ImportAirRolePropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
			
			/// <summary>
			/// Instance of the ImportAirRolePropertyDescriptor class.
			/// </summary>
			internal static ImportAirRolePropertyDescriptor Instance = new ImportAirRolePropertyDescriptor(typeof(ImportAirRole)); 
			
			/// <summary>
			/// The Primary Key for the ImportAirRole Entity.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor ImportAirRoleID { get { return Get("ImportAirRoleID");} }
			
			/// <summary>
			/// Foreign key to role type entity.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor RoleTypeID { get { return Get("RoleTypeID");} }
			#endregion
			
			/// <summary>
			/// The name of the role within the company.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor RoleName { get { return Get("RoleName");} }
			#endregion
			
			/// <summary>
			/// The id of the organisation that this role belongs to.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor OrganisationID { get { return Get("OrganisationID");} }
			#endregion
			
			/// <summary>
			/// The name (IP Address) of the branch printer to use.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor PrintClientName { get { return Get("PrintClientName");} }
			#endregion
			
			/// <summary>
			/// A description of the role.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor Description_ { get { return Get("Description");} }
			#endregion
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor RoleSettings { get { return Get("RoleSettings");} }
			#endregion
			
			/// <summary>
			/// The Date time that this instance was created.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor CreatedOn { get { return Get("CreatedOn");} }
			#endregion
			
			/// <summary>
			/// The user id of the user that create this instance.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor CreatedBy { get { return Get("CreatedBy");} }
			#endregion
			
			/// <summary>
			/// The Date time that this instance was last modified - useful for syncronisations and change monitoring.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor ModifiedOn { get { return Get("ModifiedOn");} }
			#endregion
			
			/// <summary>
			/// The user id of the user who last modified this instance.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor ModifiedBy { get { return Get("ModifiedBy");} }
			#endregion
			
			/// <summary>
			/// Optimistic locking counter, dont play with this.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion");} }
			#endregion
			
			/// <summary>
			/// The Users security rights.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor AccessRights { get { return Get("AccessRights");} }
			#endregion
			
			/// <summary>
			/// One-to-One Relation with the Settings entity.
			/// </summary>
			public EntityPropertyDescriptors.ImportAirRoleSettingPropertyDescriptor Settings { get { return Get<EntityPropertyDescriptors.ImportAirRoleSettingPropertyDescriptor>("Settings");} }		
			
			/// <summary>
			/// One-to-Many Relation with the RoleMemberships entity.
			/// </summary>
			public AdaptedPropertyDescriptor RoleMemberships { get { return Get("RoleMemberships");} }		
			
			/// <summary>
			/// One-to-One Relation with the RoleType entity.
			/// </summary>
			public EntityPropertyDescriptors.RoleTypePropertyDescriptor RoleType { get { return Get<EntityPropertyDescriptors.RoleTypePropertyDescriptor>("RoleType");} }		
			
		}
	}

    #endregion

    #region AIR ROLE SETTING

	public static partial class EntityPropertyDescriptors 
	{
		/// <summary>
		/// Property Descriptor for the ImportAirRoleSetting Entity.
		/// </summary>
		public partial class ImportAirRoleSettingPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Constructor used to create instances of the ImportAirRoleSettingPropertyDescriptor class as nested descriptors.
			/// </summary>
			public ImportAirRoleSettingPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
			
			/// <summary>
			/// Constructor used to create instances of the ImportAirRoleSettingPropertyDescriptor class as roots.
			/// </summary>
			protected ImportAirRoleSettingPropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
			
			/// <summary>
			/// The Primary Key for the ImportAirRoleSetting Entity.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor ImportAirRoleID { get { return Get("ImportAirRoleID");} }
			
			/// <summary>
			/// Foreign key to the Role entity. This is also a [unique] row identifier (i.e. 1:1 with Role).
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor RoleID { get { return Get("RoleID");} }
			
			/// <summary>
			/// The names of the settings - combined with part of the primary key (i.e. OrgID, SettingName).
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor Name_ { get { return Get("Name");} }
			#endregion
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor DefaultRepresentationID { get { return Get("DefaultRepresentationID");} }
			#endregion
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor DefaultImportersDan { get { return Get("DefaultImportersDan");} }
			#endregion
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor DefaultAgentsDan { get { return Get("DefaultAgentsDan");} }
			#endregion
			
			/// <summary>
			/// Optimistic locking counter, dont play with this.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor RowVersion { get { return Get("RowVersion");} }
			
		}
	}

    #endregion

    #endregion

    #region REFERENCE

    #region IDENTIFICATION REFERENCE TYPE

	public static partial class EntityPropertyDescriptors 
	{
		/// <summary>
		/// Property Descriptor for the IdentificationReferenceType Entity.
		/// </summary>
		public class IdentificationReferenceTypePropertyDescriptor : AdaptedPropertyDescriptor
		{
			/// <summary>
			/// Constructor used to create instances of the IdentificationReferenceTypePropertyDescriptor class as nested descriptors.
			/// </summary>
			public IdentificationReferenceTypePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
			
			/// <summary>
			/// Constructor used to create instances of the IdentificationReferenceTypePropertyDescriptor class as roots.
			/// </summary>
			protected IdentificationReferenceTypePropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
			
			/// <summary>
			/// Instance of the IdentificationReferenceTypePropertyDescriptor class.
			/// </summary>
			internal static IdentificationReferenceTypePropertyDescriptor Instance = new IdentificationReferenceTypePropertyDescriptor(typeof(IdentificationReferenceType)); 
			
			/// <summary>
			/// The Primary Key for the IdentificationReferenceType Entity.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor IdentificationReferenceTypeID { get { return Get("IdentificationReferenceTypeID");} }
			
			/// <summary>
			/// The BusinessObject property.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor Name_ { get { return Get("Name");} }
			
		}
	}

    #endregion

    #region GOODS LOCATION

    /// <summary>
    /// UN Location Code. This code represents a location of goods at any point in the exports process.
    /// </summary> 
    /// <remarks>
    /// <b>Description</b><br/>
    /// <i>Countries, Locations, Terminals and other locations as defined by the United Nations. </i><br /><br />
    /// <b>Example</b><br />
    /// 
    /// </remarks>
    
	
	public static partial class EntityPropertyDescriptors 
	{
		/// <summary>
		/// Property Descriptor for the GoodsLocation Entity.
		/// </summary>
		public class GoodsLocationPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor
		{
			/// <summary>
			/// Constructor used to create instances of the GoodsLocationPropertyDescriptor class as nested descriptors.
			/// </summary>
			public GoodsLocationPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) {} 
			
			/// <summary>
			/// Constructor used to create instances of the GoodsLocationPropertyDescriptor class as roots.
			/// </summary>
			protected GoodsLocationPropertyDescriptor(Type pComponentType) : base(pComponentType) {} 
			
			/// <summary>
			/// Instance of the GoodsLocationPropertyDescriptor class.
			/// </summary>
			internal static GoodsLocationPropertyDescriptor Instance = new GoodsLocationPropertyDescriptor(typeof(GoodsLocation)); 
			
			/// <summary>
			/// The Primary Key for the GoodsLocation Entity.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor GoodsLocationID { get { return Get("GoodsLocationID");} }
			
			/// <summary>
			/// Location Code (5 alpha-numeric)
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor Code { get { return Get("Code");} }
			
			/// <summary>
			/// The displayable location or state where the goods are currently located or have been dispatched to.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor Location { get { return Get("Location");} }
			
			/// <summary>
			/// Indicates that the Office should provide the service of Local Clearance.`
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			public AdaptedPropertyDescriptor IsLocalClearanceOffice { get { return Get("IsLocalClearanceOffice");} }
			
			/// <summary>
			/// Chief Code.
			/// Use this entity descriptor to access the data column of that name.
			/// </summary>
			#region ENTITY GROUP
			public AdaptedPropertyDescriptor ChiefCode { get { return Get("ChiefCode");} }
			#endregion
			
			/// <summary>
			/// One-to-One Relation with the unlocation entity.
			/// </summary>
			public EntityPropertyDescriptors.UnLocationPropertyDescriptor UnLocation { get { return Get<EntityPropertyDescriptors.UnLocationPropertyDescriptor>("UnLocation");} }		
			
		}
	}

    #endregion

    #endregion

    #endregion
}
