using System;
using System.Data;
using System.Collections;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security;
using System.Security.Principal;
using System.Security.Permissions;
using System.Xml.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using SM = CYRETIX.Sequoia.SecurityObjectModel;
using Props = CYRETIX.Sequoia.SecurityObjectModel.Properties;

namespace CYRETIX.Sequoia.SecurityObjectModel {   
   ///<summary>Wraps a database row in the <see cref="ImportAirRole"/> table.</summary>
   ///<remarks>This class is intended to be a base class for the ImportAirRole entity class.<para/>
   /// Each instance of this class defines strongly typed members based on the
   /// <see cref="ImportAirRoleTable"/> and represents a single row within that table.<para/>
   /// You access the values of the row through the associated read-only and read-write properties.</remarks>
   [Serializable]
   public abstract class ImportAirRoleDataRow : RoleBase, IRdbEntity{
      /// <summary>Creates a new entity and initializes its DataRow.</summary>
      protected ImportAirRoleDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
      #region TypedTable Property (Table)
      /// <summary>Gets the typed Table of this ImportAirRoleDataRow</summary>
      [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
      public ImportAirRoleDataTable TypedTable { get { return (ImportAirRoleDataTable)Table; } }

      #endregion // property

      /// <summary> Get the Type of the associated DataTable</summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      public static Type GetTableType(){ return typeof(ImportAirRoleDataTable); }
      /// <summary>Gets the SQL where clause that restricts the underlying data source to import air roles.</summary>      
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      [BindingBrowsable(false)]
      public virtual string SqlWhereClause {
          get {
               return @" (RoleTypeID IN (SELECT     RoleTypeID FROM System.RoleType WHERE (RoleTypeKey = 'IA')))";
          }
      }
      /// <summary>Indicates if the underlying data source will force a Distinct clause if read all.</summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      [BindingBrowsable(false)]
      public virtual bool ForceSqlDistinct {
          get {
               return false;
          }
      }
   //EntityChildList
      [RelationProperty("ImportAirRole_AccessRights", QueryDirection.ChildQuery)]
      public virtual ReadOnlyEntityList<AccessRights> AccessRightses {
         get { ReadOnlyEntityList<AccessRights> v; return (GetInterceptor<ReadOnlyEntityList<AccessRights>>("AccessRightses",  new PropertyGetterCore<ReadOnlyEntityList<AccessRights>>(GetAccessRightsesImpl), out v)) ? v : GetAccessRightsesImpl(); }
      }
      private ReadOnlyEntityList<AccessRights> GetAccessRightsesImpl(){
         return GetManagedChildren<AccessRights>(EntityRelations.ImportAirRole_AccessRights);
      }

   //Child as DataMember with a 1:1 relationship.
      [RelationProperty("ImportAirRole_ImportAirRoleSetting", QueryDirection.ChildQuery)]
      public virtual ImportAirRoleSetting Settings {
         get { ImportAirRoleSetting v; return (GetInterceptor<ImportAirRoleSetting>("Settings",  new PropertyGetterCore<ImportAirRoleSetting>(GetSettingsImpl), out v)) ? v : GetSettingsImpl(); }
         set { if (!SetInterceptor<ImportAirRoleSetting>("Settings", value, new PropertySetterCore<ImportAirRoleSetting>(SetSettingsImpl)))
                 SetSettingsImpl(value);
         }
      }
      private ImportAirRoleSetting GetSettingsImpl() {
         return GetChild<ImportAirRoleSetting>(EntityRelations.ImportAirRole_ImportAirRoleSetting,  base.PersistenceManager.DefaultQueryStrategy);
      }

      private void SetSettingsImpl(ImportAirRoleSetting value) {
         if (value == null) {
            SetNull(RoleIDColumn);
         }
         else {
            SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
         }
         OnPropertyChanged(new PropertyChangedEventArgs("Settings"));
      }

   //EntityChildList
      [RelationProperty("ImportAirRole_RoleMembership", QueryDirection.ChildQuery)]
      public virtual ReadOnlyEntityList<RoleMembership> RoleMemberships {
         get { ReadOnlyEntityList<RoleMembership> v; return (GetInterceptor<ReadOnlyEntityList<RoleMembership>>("RoleMemberships",  new PropertyGetterCore<ReadOnlyEntityList<RoleMembership>>(GetRoleMembershipsImpl), out v)) ? v : GetRoleMembershipsImpl(); }
      }
      private ReadOnlyEntityList<RoleMembership> GetRoleMembershipsImpl(){
         return GetManagedChildren<RoleMembership>(EntityRelations.ImportAirRole_RoleMembership);
      }

   //Parent as DataMember
      [RelationProperty("Organisation_ImportAirRole", QueryDirection.ParentQuery)]
      public virtual Organisation Organisation {
         get { Organisation v; return (GetInterceptor<Organisation>("Organisation", new PropertyGetterCore<Organisation>(GetOrganisationImpl), out v)) ? v : GetOrganisationImpl(); }
         set { if (!SetInterceptor<Organisation>("Organisation", value, new PropertySetterCore<Organisation>(SetOrganisationImpl)))
                 SetOrganisationImpl(value);
         }
      }

      private Organisation GetOrganisationImpl() {
         return GetParent<Organisation>(EntityRelations.Organisation_ImportAirRole, base.PersistenceManager.DefaultQueryStrategy);
      }

      private void SetOrganisationImpl(Organisation value) {
            if (value == null) {
                SetNull(OrganisationIDColumn);
            }
            else {
                SetColumnValue(OrganisationIDColumn, value, value.OrganisationIDColumn);
            }
         OnPropertyChanged(new PropertyChangedEventArgs("Organisation"));
      }

   //Parent as DataMember
      [RelationProperty("RoleType_ImportAirRole", QueryDirection.ParentQuery)]
      public virtual RoleType RoleType {
         get { RoleType v; return (GetInterceptor<RoleType>("RoleType", new PropertyGetterCore<RoleType>(GetRoleTypeImpl), out v)) ? v : GetRoleTypeImpl(); }
         set { if (!SetInterceptor<RoleType>("RoleType", value, new PropertySetterCore<RoleType>(SetRoleTypeImpl)))
                 SetRoleTypeImpl(value);
         }
      }

      private RoleType GetRoleTypeImpl() {
         return GetParent<RoleType>(EntityRelations.RoleType_ImportAirRole, base.PersistenceManager.DefaultQueryStrategy);
      }

      private void SetRoleTypeImpl(RoleType value) {
            if (value == null) {
                SetNull(RoleTypeIDColumn);
            }
            else {
                SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn);
            }
         OnPropertyChanged(new PropertyChangedEventArgs("RoleType"));
      }


      #region Strongly Typed Properties

      /// <summary>The column that provides access to the strongly typed value for the <see cref="RoleID"/> property.</summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      [BindingBrowsable(false)]
      public virtual DataColumn RoleIDColumn { get { return TypedTable.RoleIDColumn; } }
      /// <summary>Gets the value of the RoleID column.</summary>
      [DBDataType(typeof(Guid))]
      public virtual Guid RoleID {
         get { Guid v; return (GetInterceptor<Guid>("RoleID", new PropertyGetterCore<Guid>(GetRoleIDImpl), out v)) ? v : GetRoleIDImpl(); }
      }
      private Guid GetRoleIDImpl() {
          return (Guid)GetColumnValue(RoleIDColumn, typeof(Guid), false);
      }
      /// <summary>The column that provides access to the strongly typed value for the <see cref="RoleTypeID"/> property.</summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      [BindingBrowsable(false)]
      protected internal virtual DataColumn RoleTypeIDColumn { get { return TypedTable.RoleTypeIDColumn; } }
      /// <summary>Gets or sets the value of the RoleTypeID column.</summary>
      [DBDataType(typeof(Guid))]
      protected internal virtual Guid? RoleTypeID {
         get { Guid? v; return (GetInterceptor<Guid?>("RoleTypeID", new PropertyGetterCore<Guid?>(GetRoleTypeIDImpl), out v)) ? v : GetRoleTypeIDImpl(); }
         set { if (!SetInterceptor<Guid?>("RoleTypeID", value, new PropertySetterCore<Guid?>(SetRoleTypeIDImpl)))
                 SetRoleTypeIDImpl(value); }
      }

      private Guid? GetRoleTypeIDImpl() {
          return (Guid?)GetColumnValue(RoleTypeIDColumn, typeof(Guid), true);
      }

      private void SetRoleTypeIDImpl(Guid? value) {
            SetColumnValue(RoleTypeIDColumn, value);
      }

      /// <summary>The column that provides access to the strongly typed value for the <see cref="OrganisationID"/> property.</summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      [BindingBrowsable(false)]
      public virtual DataColumn OrganisationIDColumn { get { return TypedTable.OrganisationIDColumn; } }
      /// <summary>Gets or sets the value of the OrganisationID column.</summary>
      [DBDataType(typeof(Guid))]
      public virtual Guid OrganisationID {
         get { Guid v; return (GetInterceptor<Guid>("OrganisationID", new PropertyGetterCore<Guid>(GetOrganisationIDImpl), out v)) ? v : GetOrganisationIDImpl(); }
         set { if (!SetInterceptor<Guid>("OrganisationID", value, new PropertySetterCore<Guid>(SetOrganisationIDImpl)))
                 SetOrganisationIDImpl(value); }
      }

      private Guid GetOrganisationIDImpl() {
          return (Guid)GetColumnValue(OrganisationIDColumn, typeof(Guid), false);
      }

      private void SetOrganisationIDImpl(Guid value) {
            SetColumnValue(OrganisationIDColumn, value);
      }

      /// <summary>The column that provides access to the strongly typed value for the <see cref="PrintClientName"/> property.</summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      [BindingBrowsable(false)]
      public virtual DataColumn PrintClientNameColumn { get { return TypedTable.PrintClientNameColumn; } }
      /// <summary>Gets or sets the value of the PrintClientName column.</summary>
      [MaxTextLength(50)]
      [DBDataType(typeof(String))]
      public virtual String PrintClientName {
         get { String v; return (GetInterceptor<String>("PrintClientName", new PropertyGetterCore<String>(GetPrintClientNameImpl), out v)) ? v : GetPrintClientNameImpl(); }
         set { if (!SetInterceptor<String>("PrintClientName", value, new PropertySetterCore<String>(SetPrintClientNameImpl)))
                 SetPrintClientNameImpl(value); }
      }

      private String GetPrintClientNameImpl() {
          return (String)GetColumnValue(PrintClientNameColumn, typeof(String), true);
      }

      private void SetPrintClientNameImpl(String value) {
            SetColumnValue(PrintClientNameColumn, value);
      }

      /// <summary>The column that provides access to the strongly typed value for the <see cref="Description"/> property.</summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      [BindingBrowsable(false)]
      public virtual DataColumn DescriptionColumn { get { return TypedTable.DescriptionColumn; } }
      /// <summary>Gets or sets the value of the Description column.</summary>
      [MaxTextLength(300)]
      [DBDataType(typeof(String))]
      public virtual String Description {
         get { String v; return (GetInterceptor<String>("Description", new PropertyGetterCore<String>(GetDescriptionImpl), out v)) ? v : GetDescriptionImpl(); }
         set { if (!SetInterceptor<String>("Description", value, new PropertySetterCore<String>(SetDescriptionImpl)))
                 SetDescriptionImpl(value); }
      }

      private String GetDescriptionImpl() {
          return (String)GetColumnValue(DescriptionColumn, typeof(String), true);
      }

      private void SetDescriptionImpl(String value) {
            SetColumnValue(DescriptionColumn, value);
      }

      /// <summary>The column that provides access to the strongly typed value for the <see cref="RoleSettings"/> property.</summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      [BindingBrowsable(false)]
      public virtual DataColumn RoleSettingsColumn { get { return TypedTable.RoleSettingsColumn; } }
      /// <summary>Gets or sets the value of the RoleSettings column.</summary>
      [MaxTextLength(1073741823)]
      [DBDataType(typeof(String))]
      public virtual String RoleSettings {
         get { String v; return (GetInterceptor<String>("RoleSettings", new PropertyGetterCore<String>(GetRoleSettingsImpl), out v)) ? v : GetRoleSettingsImpl(); }
         set { if (!SetInterceptor<String>("RoleSettings", value, new PropertySetterCore<String>(SetRoleSettingsImpl)))
                 SetRoleSettingsImpl(value); }
      }

      private String GetRoleSettingsImpl() {
          return (String)GetColumnValue(RoleSettingsColumn, typeof(String), true);
      }

      private void SetRoleSettingsImpl(String value) {
            SetColumnValue(RoleSettingsColumn, value);
      }

      /// <summary>The column that provides access to the strongly typed value for the <see cref="CreatedOn"/> property.</summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      [BindingBrowsable(false)]
      public virtual DataColumn CreatedOnColumn { get { return TypedTable.CreatedOnColumn; } }
      /// <summary>Gets or sets the value of the CreatedOn column.</summary>
      [DBDataType(typeof(DateTime))]
      public virtual DateTime CreatedOn {
         get { DateTime v; return (GetInterceptor<DateTime>("CreatedOn", new PropertyGetterCore<DateTime>(GetCreatedOnImpl), out v)) ? v : GetCreatedOnImpl(); }
         set { if (!SetInterceptor<DateTime>("CreatedOn", value, new PropertySetterCore<DateTime>(SetCreatedOnImpl)))
                 SetCreatedOnImpl(value); }
      }

      private DateTime GetCreatedOnImpl() {
          return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
      }

      private void SetCreatedOnImpl(DateTime value) {
            SetColumnValue(CreatedOnColumn, value);
      }

      /// <summary>The column that provides access to the strongly typed value for the <see cref="CreatedBy"/> property.</summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      [BindingBrowsable(false)]
      public virtual DataColumn CreatedByColumn { get { return TypedTable.CreatedByColumn; } }
      /// <summary>Gets or sets the value of the CreatedBy column.</summary>
      [MaxTextLength(85)]
      [DBDataType(typeof(String))]
      public virtual String CreatedBy {
         get { String v; return (GetInterceptor<String>("CreatedBy", new PropertyGetterCore<String>(GetCreatedByImpl), out v)) ? v : GetCreatedByImpl(); }
         set { if (!SetInterceptor<String>("CreatedBy", value, new PropertySetterCore<String>(SetCreatedByImpl)))
                 SetCreatedByImpl(value); }
      }

      private String GetCreatedByImpl() {
          return (String)GetColumnValue(CreatedByColumn, typeof(String), false);
      }

      private void SetCreatedByImpl(String value) {
            SetColumnValue(CreatedByColumn, value);
      }

      /// <summary>The column that provides access to the strongly typed value for the <see cref="ModifiedOn"/> property.</summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      [BindingBrowsable(false)]
      public virtual DataColumn ModifiedOnColumn { get { return TypedTable.ModifiedOnColumn; } }
      /// <summary>Gets or sets the value of the ModifiedOn column.</summary>
      [DBDataType(typeof(DateTime))]
      public virtual DateTime ModifiedOn {
         get { DateTime v; return (GetInterceptor<DateTime>("ModifiedOn", new PropertyGetterCore<DateTime>(GetModifiedOnImpl), out v)) ? v : GetModifiedOnImpl(); }
         set { if (!SetInterceptor<DateTime>("ModifiedOn", value, new PropertySetterCore<DateTime>(SetModifiedOnImpl)))
                 SetModifiedOnImpl(value); }
      }

      private DateTime GetModifiedOnImpl() {
          return (DateTime)GetColumnValue(ModifiedOnColumn, typeof(DateTime), false);
      }

      private void SetModifiedOnImpl(DateTime value) {
            SetColumnValue(ModifiedOnColumn, value);
      }

      /// <summary>The column that provides access to the strongly typed value for the <see cref="ModifiedBy"/> property.</summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      [BindingBrowsable(false)]
      public virtual DataColumn ModifiedByColumn { get { return TypedTable.ModifiedByColumn; } }
      /// <summary>Gets or sets the value of the ModifiedBy column.</summary>
      [MaxTextLength(85)]
      [DBDataType(typeof(String))]
      public virtual String ModifiedBy {
         get { String v; return (GetInterceptor<String>("ModifiedBy", new PropertyGetterCore<String>(GetModifiedByImpl), out v)) ? v : GetModifiedByImpl(); }
         set { if (!SetInterceptor<String>("ModifiedBy", value, new PropertySetterCore<String>(SetModifiedByImpl)))
                 SetModifiedByImpl(value); }
      }

      private String GetModifiedByImpl() {
          return (String)GetColumnValue(ModifiedByColumn, typeof(String), false);
      }

      private void SetModifiedByImpl(String value) {
            SetColumnValue(ModifiedByColumn, value);
      }

      /// <summary>The column that provides access to the strongly typed value for the <see cref="RowVersion"/> property.</summary>
      [EditorBrowsable(EditorBrowsableState.Advanced)]
      [BindingBrowsable(false)]
      public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }
      /// <summary>Gets or sets the value of the RowVersion column.</summary>
      [DBDataType(typeof(Int32))]
      public virtual Int32 RowVersion {
         get { Int32 v; return (GetInterceptor<Int32>("RowVersion", new PropertyGetterCore<Int32>(GetRowVersionImpl), out v)) ? v : GetRowVersionImpl(); }
         set { if (!SetInterceptor<Int32>("RowVersion", value, new PropertySetterCore<Int32>(SetRowVersionImpl)))
                 SetRowVersionImpl(value); }
      }

      private Int32 GetRowVersionImpl() {
          return (Int32)GetColumnValue(RowVersionColumn, typeof(Int32), false);
      }

      private void SetRowVersionImpl(Int32 value) {
            SetColumnValue(RowVersionColumn, value);
      }

      #endregion // property

      #region EntityColumn FieldNameConstants

      /// <summary>Provides strong typing for entity queries.</summary>
      public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(ImportAirRole), "RoleID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
      /// <summary>Provides strong typing for entity queries.</summary>
      public static readonly EntityColumn RoleTypeIDEntityColumn = new EntityColumn(typeof(ImportAirRole), "RoleTypeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
      /// <summary>Provides strong typing for entity queries.</summary>
      public static readonly EntityColumn OrganisationIDEntityColumn = new EntityColumn(typeof(ImportAirRole), "OrganisationID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
      /// <summary>Provides strong typing for entity queries.</summary>
      public static readonly EntityColumn RoleNameEntityColumn = new EntityColumn(typeof(ImportAirRole), "RoleName", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
      /// <summary>Provides strong typing for entity queries.</summary>
      public static readonly EntityColumn PrintClientNameEntityColumn = new EntityColumn(typeof(ImportAirRole), "PrintClientName", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
      /// <summary>Provides strong typing for entity queries.</summary>
      public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(ImportAirRole), "Description", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
      /// <summary>Provides strong typing for entity queries.</summary>
      public static readonly EntityColumn RoleSettingsEntityColumn = new EntityColumn(typeof(ImportAirRole), "RoleSettings", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
      /// <summary>Provides strong typing for entity queries.</summary>
      public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ImportAirRole), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
      /// <summary>Provides strong typing for entity queries.</summary>
      public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ImportAirRole), "CreatedBy", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
      /// <summary>Provides strong typing for entity queries.</summary>
      public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(ImportAirRole), "ModifiedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
      /// <summary>Provides strong typing for entity queries.</summary>
      public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(ImportAirRole), "ModifiedBy", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
      /// <summary>Provides strong typing for entity queries.</summary>
      public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ImportAirRole), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);
      #endregion
   } // class

   /// <summary>
   /// Holds the settings of an <see cref="ImportAirRole"/> and the agent badges associated with them.
   /// </summary>
   [Serializable]
   public sealed class ImportAirRoleSetting : ImportAirRoleSettingDataRow, ICloneable {
      /// <summary>The Badges property provides access to any Badges whose ImportAirRoleSetting property is the value of this ImportAirRoleSetting instance.</summary>
      public IEnumerable<Badge> Badges {
         get {
            foreach (ImportAirRoleBadge xRef in ImportAirRoleBadges)
               yield return xRef.Badge;
         }
      }

      private ImportAirRoleSetting() : this(null) { }

      /// <summary>Creates a new entity and initializes its DataRow.</summary>
      public ImportAirRoleSetting(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

      /// <summary>Provides the ability to add Badges to the object. Use this method to associate Badges to the ImportAirRoleSettings object.</summary>
      /// <param name="badge">The badge object to add to this object.</param>
      public void AddBadge(Badge badge) {
         AddBadgeChecks(badge);
         var xRef = ImportAirRoleBadge.Create(PersistenceManager);
         xRef.Badge = badge;
         xRef.ImportAirRoleSetting = this;
      }
      private void AddBadgeChecks(BadgeDataRow badge) {
         if (badge.BadgeType.BadgeTypeName != "Agent")
            throw new InvalidOperationException("The badge has an invalid badge type");
         foreach (Badge b in Badges)
            if (badge == b) throw new InvalidOperationException("Badge already associated to this object");
      }

      /// <summary>Provides the ability to remove Badges from the object. Use this method to disassociate Badges from the ImportAirRoleSettings object.</summary>
      /// <param name="badge">The badge object to remove from this object.</param>
      public void RemoveBadge(Badge badge) {
         if (badge.BadgeType.BadgeTypeName != "Agent")
            throw new InvalidOperationException("The badge has an invalid badge type");
         for (Int32 n = 0; n < ImportAirRoleBadges.Count; n++) {
            if (ImportAirRoleBadges[n].Badge == badge)
               ImportAirRoleBadges[n].Delete();
         }
      }

      internal static ImportAirRoleSetting Create(ImportAirRole roleToCreateSettingFor) {
         var importAirRoleSetting = Create<ImportAirRoleSetting>(roleToCreateSettingFor.PersistenceManager);
         importAirRoleSetting.ImportAirRole = roleToCreateSettingFor;
         return importAirRoleSetting;
      }

      /// <summary>Gets a copy of this entity</summary>
      public Object Clone() {
         var clone = Create<ImportAirRoleSetting>(PersistenceManager);
         CloneEntityValues(this, clone);
         return clone;
      }
   } // class
} // namespace
