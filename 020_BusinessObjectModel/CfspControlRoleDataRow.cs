/*
 * Abstract typed data row for a role entity, built on RoleBase and always read through a
 * CfspControlRoleDataTable. Each data property finds its DataColumn through TypedTable and reads
 * or writes it with GetColumnValue or SetColumnValue inside a private Impl method. The public
 * accessor first passes its own name and a lambda for that Impl to GetInterceptor or
 * SetInterceptor. It runs the Impl itself only when the interceptor returns false for a get, or
 * false for a set. Relation properties use the same pattern: they load child lists with
 * GetManagedChildren and the RoleType parent with GetParent. The static EntityColumn fields
 * describe the same twelve columns by name, type and flags without needing a row, and
 * SqlWhereClause gives an SQL filter for rows of the role type keyed 'CF'.
 */
using System;
using System.Data;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Util;
using FensaFen.Persistence.Rdb;

using CYRETIX.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Abstract, so a table can only hand out instances of a concrete type derived from this one.
	/// </summary>
	[Serializable]
	public abstract class CfspControlRoleDataRow : RoleBase, IRdbEntity {
		#region Ctor

		/// <summary>
		/// Rows are not created with new directly: the owning DataTable supplies the DataRowBuilder
		/// when it builds a row, and it is passed on untouched to RoleBase.
		/// </summary>
		protected CfspControlRoleDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}
		#endregion

		#region Type Specific EntityList
		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public new CfspControlRoleDataTable TypedTable {
			// Casts the base Table property; the cast throws InvalidCastException if the row sits
			// in a table of another type, and every Column property below depends on it. Because
			// this is declared new rather than override, code holding a RoleBase reference still
			// reaches the base TypedTable.
			get { return (CfspControlRoleDataTable) Table; }
		}

		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new static Type GetTableType() {
			// Static and declared new, so the type returned depends on the compile-time type named
			// in the call: through this class it is CfspControlRoleDataTable.
			return typeof(CfspControlRoleDataTable);
		}

		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual  string SqlWhereClause {
			get {
				// The fragment has no WHERE keyword and starts with a space. It keeps rows whose
				// RoleTypeID is among the RoleTypeID values of System.RoleType rows with
				// RoleTypeKey 'CF'. A row whose RoleTypeID is NULL never satisfies IN, so such
				// rows are excluded.
				return " (RoleTypeID IN (SELECT     RoleTypeID FROM System.RoleType WHERE (RoleTypeKey = 'CF')))";
			}
		}

		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual  bool ForceSqlDistinct {
			get {
				// Constant false here; because the property is virtual, a derived row type can
				// return true instead.
				return false;
			}
		}
		#endregion

		#region Children and Parent Properties
		/// <summary>
		/// Gets the <see cref="CYRETIX.Sequoia.BusinessObjectModel.AccessRight"/> children for this <see cref="CfspControlRole"/> by the foreign key on the database table.
		/// </summary>
		[RelationProperty("CfspControlRole_AccessRight", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<AccessRight> AccessRights {
			get {
				ReadOnlyEntityList<AccessRight> result;
				// GetInterceptor receives the property name and a lambda that performs the normal
				// lookup. When it returns true, its out value is returned as is; otherwise the
				// lookup runs here. Every relation property and every data value property in this
				// class uses this two-step shape, and SetInterceptor plays the same role on the
				// write side.
				if (GetInterceptor("AccessRights", () => GetAccessRightsImpl(), out result)) return result;
				return GetAccessRightsImpl();
			}
		}
		private ReadOnlyEntityList<AccessRight> GetAccessRightsImpl() {
			// The relation key selects the foreign key from AccessRight rows back to this role;
			// the list returned is read-only.
			return GetManagedChildren<AccessRight>(EntityRelations.CfspControlRole_AccessRight);
		}

		/// <summary>
		/// Gets the <see cref="CYRETIX.Sequoia.BusinessObjectModel.CfspControlRoleSetting"/> children for this <see cref="CfspControlRole"/> by the foreign key on the database table.
		/// </summary>
		[RelationProperty("CfspControlRole_CfspControlRoleSetting", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<CfspControlRoleSetting> Settings {
			get {
				ReadOnlyEntityList<CfspControlRoleSetting> result;
				// The interceptor key is always the property name, here "Settings", and not the
				// child type or relation name, so a change to the name has to be made in both
				// places.
				if (GetInterceptor("Settings", () => GetSettingsImpl(), out result)) return result;
				return GetSettingsImpl();
			}
		}
		private ReadOnlyEntityList<CfspControlRoleSetting> GetSettingsImpl() {
			// Relation CfspControlRole_CfspControlRoleSetting links CfspControlRoleSetting rows to
			// this role.
			return GetManagedChildren<CfspControlRoleSetting>(EntityRelations.CfspControlRole_CfspControlRoleSetting);
		}

		/// <summary>
		/// Gets the <see cref="CYRETIX.Sequoia.BusinessObjectModel.RoleMembership"/> children for this <see cref="CfspControlRole"/> by the foreign key on the database table.
		/// </summary>
		[RelationProperty("CfspControlRole_RoleMembership", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<RoleMembership> RoleMemberships {
			get {
				ReadOnlyEntityList<RoleMembership> result;
				if (GetInterceptor("RoleMemberships", () => GetRoleMembershipsImpl(), out result)) return result;
				return GetRoleMembershipsImpl();
			}
		}
		private ReadOnlyEntityList<RoleMembership> GetRoleMembershipsImpl() {
			// Child RoleMembership rows are found through relation CfspControlRole_RoleMembership,
			// in the same way as the other two child lists.
			return GetManagedChildren<RoleMembership>(EntityRelations.CfspControlRole_RoleMembership);
		}

        /// <summary>
        /// Gets or sets the <see cref="CYRETIX.Sequoia.BusinessObjectModel.RoleType"/> parent for this <see cref="CfspControlRole"/> by the foreign key on the database table.
        /// </summary>
        [RelationProperty("RoleType_CfspControlRole", QueryDirection.ParentQuery)]
        public virtual RoleType RoleType {
            get {
                RoleType result;
                // The parent is fetched on each call that the interceptor does not answer.
                if (GetInterceptor("RoleType", () => GetRoleTypeImpl(), out result)) return result;
                return GetRoleTypeImpl();
            }
            set {
                // When SetInterceptor returns true, SetRoleTypeImpl is not called here, so the
                // write happens only if the interceptor invokes the lambda it was given.
                if (!SetInterceptor("RoleType", value, v => SetRoleTypeImpl(v))) SetRoleTypeImpl(value);
            }
        }
        private RoleType GetRoleTypeImpl() {
            // Unlike the child lists, the parent lookup passes the persistence manager's
            // DefaultQueryStrategy explicitly.
            return GetParent<RoleType>(EntityRelations.RoleType_CfspControlRole, this.PersistenceManager.DefaultQueryStrategy);
        }
        private void SetRoleTypeImpl(RoleType value) {
            // Assigning null clears the foreign key with SetNull. Otherwise SetColumnValue
            // receives this row's RoleTypeIDColumn together with the parent and the parent's
            // RoleTypeIDColumn to take the key from. As a result, the link is held in the same
            // column that the RoleTypeID property exposes.
            if (value == null) SetNull(RoleTypeIDColumn);
            else SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn);
            // This event is raised after either branch, so listeners are told about "RoleType"
            // even when the link is cleared. The RoleTypeID setter, which writes the same column,
            // makes no such explicit call.
            OnPropertyChanged( new PropertyChangedEventArgs("RoleType"));
        }
		#endregion

		#region Data Properties

		#region CfspControlRoleID

		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual  System.Data.DataColumn  CfspControlRoleIDColumn {
			get {
				// Every Column property delegates to the typed table in this way, so each one
				// depends on the TypedTable cast.
				return TypedTable.CfspControlRoleIDColumn;
			}
		}

		/// <summary>
		/// Gets the value for the CfspControlRoleID property.
		/// </summary>
		/// <remarks>
		/// <p class="body">Database description: </p>
		/// </remarks>
		[DBDataType(typeof(Guid))]
		public virtual  System.Guid  CfspControlRoleID {
			// This property has no setter, unlike every other column. Its EntityColumn is the only
			// one with the second flag set to true.
			get {
				Guid result;
				if (GetInterceptor("CfspControlRoleID", () => GetCfspControlRoleIDImpl(), out result)) return result;
				return GetCfspControlRoleIDImpl();
			}
		}
		private Guid GetCfspControlRoleIDImpl() {
				// The flag is false, as is the nullable flag of its EntityColumn. The unboxing
				// cast to Guid throws if GetColumnValue returns null.
				return (Guid)GetColumnValue(CfspControlRoleIDColumn, typeof(Guid), false);
		}

		#endregion

		#region RoleTypeID

		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual  System.Data.DataColumn  RoleTypeIDColumn {
			get {
				return TypedTable.RoleTypeIDColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value for the RoleTypeID property.
		/// </summary>
		/// <remarks>
		/// <p class="body">Database description: </p>
		/// </remarks>
		[DBDataType(typeof(Guid))]
		public virtual  System.Nullable<System.Guid>  RoleTypeID {
			// This property and the RoleType property both read and write RoleTypeIDColumn, so a
			// change made through either one is visible through the other.
			get {
				Nullable<Guid> result;
				if (GetInterceptor("RoleTypeID", () => GetRoleTypeIDImpl(), out result)) return result;
				return GetRoleTypeIDImpl();
			}
			set {
				if (!SetInterceptor("RoleTypeID", value, v => SetRoleTypeIDImpl(v))) SetRoleTypeIDImpl(value);
			}
		}
		private Nullable<Guid> GetRoleTypeIDImpl() {
				// The flag is true, matching the nullable EntityColumn. Casting to Guid? turns a
				// null from GetColumnValue into an empty Nullable, where the plain Guid cast used
				// by the ID getter would throw.
				return (Guid?)GetColumnValue(RoleTypeIDColumn, typeof(Guid), true);
		}
		private void SetRoleTypeIDImpl(Nullable<Guid> value) {
			// A Guid? with no value is handed to SetColumnValue as is, whereas the RoleType setter
			// calls SetNull for the null case.
			SetColumnValue(RoleTypeIDColumn, value);
		}

		#endregion

		#region OrganisationID

		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual  System.Data.DataColumn  OrganisationIDColumn {
			get {
				return TypedTable.OrganisationIDColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value for the OrganisationID property.
		/// </summary>
		/// <remarks>
		/// <p class="body">Database description: </p>
		/// </remarks>
		[DBDataType(typeof(Guid))]
		public virtual  System.Guid  OrganisationID {
			// A plain, non-nullable Guid with no relation property in this class, so it is written
			// only by value.
			get {
				Guid result;
				if (GetInterceptor("OrganisationID", () => GetOrganisationIDImpl(), out result)) return result;
				return GetOrganisationIDImpl();
			}
			set {
				if (!SetInterceptor("OrganisationID", value, v => SetOrganisationIDImpl(v))) SetOrganisationIDImpl(value);
			}
		}
		private Guid GetOrganisationIDImpl() {
				// The flag is false, matching the non-nullable EntityColumn; the result is unboxed
				// straight to Guid.
				return (Guid)GetColumnValue(OrganisationIDColumn, typeof(Guid), false);
		}
		private void SetOrganisationIDImpl(Guid value) {
			SetColumnValue(OrganisationIDColumn, value);
		}

		#endregion

		#region RoleName

		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual  System.Data.DataColumn  RoleNameColumn {
			get {
				return TypedTable.RoleNameColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value for the RoleName property.
		/// <para>
		/// Maximum length: 50
		/// </para>
		/// </summary>
		/// <remarks>
		/// <p class="body">Database description: </p>
		/// </remarks>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual  System.String  RoleName {
			// MaxTextLength(50) is metadata only; this setter does no length check before calling
			// SetColumnValue.
			get {
				string result;
				if (GetInterceptor("RoleName", () => GetRoleNameImpl(), out result)) return result;
				return GetRoleNameImpl();
			}
			set {
				if (!SetInterceptor("RoleName", value, v => SetRoleNameImpl(v))) SetRoleNameImpl(value);
			}
		}
		private string GetRoleNameImpl() {
				// The flag is false, matching the non-nullable EntityColumn, although the string
				// cast itself would accept null.
				return (string)GetColumnValue(RoleNameColumn, typeof(string), false);
		}
		private void SetRoleNameImpl(string value) {
			SetColumnValue(RoleNameColumn, value);
		}

		#endregion

		#region PrintClientName

		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual  System.Data.DataColumn  PrintClientNameColumn {
			get {
				return TypedTable.PrintClientNameColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value for the PrintClientName property.
		/// <para>
		/// Maximum length: 50
		/// </para>
		/// </summary>
		/// <remarks>
		/// <p class="body">Database description: </p>
		/// </remarks>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual  System.String  PrintClientName {
			// Unlike RoleName, this text column is nullable, but it has the same 50-character
			// metadata limit.
			get {
				string result;
				if (GetInterceptor("PrintClientName", () => GetPrintClientNameImpl(), out result)) return result;
				return GetPrintClientNameImpl();
			}
			set {
				if (!SetInterceptor("PrintClientName", value, v => SetPrintClientNameImpl(v))) SetPrintClientNameImpl(value);
			}
		}
		private string GetPrintClientNameImpl() {
				// The flag is true, matching the nullable EntityColumn, so callers must handle a
				// null result.
				return (string)GetColumnValue(PrintClientNameColumn, typeof(string), true);
		}
		private void SetPrintClientNameImpl(string value) {
			SetColumnValue(PrintClientNameColumn, value);
		}

		#endregion

		#region Description

		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual  System.Data.DataColumn  DescriptionColumn {
			get {
				return TypedTable.DescriptionColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value for the Description property.
		/// <para>
		/// Maximum length: 300
		/// </para>
		/// </summary>
		/// <remarks>
		/// <p class="body">Database description: </p>
		/// </remarks>
		[MaxTextLength(300)]
		[DBDataType(typeof(string))]
		public virtual  System.String  Description {
			// The length metadata here is 300, the largest of the fixed text limits apart from
			// RoleSettings.
			get {
				string result;
				if (GetInterceptor("Description", () => GetDescriptionImpl(), out result)) return result;
				return GetDescriptionImpl();
			}
			set {
				if (!SetInterceptor("Description", value, v => SetDescriptionImpl(v))) SetDescriptionImpl(value);
			}
		}
		private string GetDescriptionImpl() {
				// The flag is true; the nullable EntityColumn allows null here, as for
				// PrintClientName.
				return (string)GetColumnValue(DescriptionColumn, typeof(string), true);
		}
		private void SetDescriptionImpl(string value) {
			SetColumnValue(DescriptionColumn, value);
		}

		#endregion

		#region RoleSettings

		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual  System.Data.DataColumn  RoleSettingsColumn {
			get {
				return TypedTable.RoleSettingsColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value for the RoleSettings property.
		/// <para>
		/// Maximum length: 1073741823
		/// </para>
		/// </summary>
		/// <remarks>
		/// <p class="body">Database description: </p>
		/// </remarks>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual  System.String  RoleSettings {
			// The metadata limit 1073741823 equals 2^30 − 1, far above the 50, 85 and 300 limits
			// on the other text columns.
			get {
				string result;
				if (GetInterceptor("RoleSettings", () => GetRoleSettingsImpl(), out result)) return result;
				return GetRoleSettingsImpl();
			}
			set {
				if (!SetInterceptor("RoleSettings", value, v => SetRoleSettingsImpl(v))) SetRoleSettingsImpl(value);
			}
		}
		private string GetRoleSettingsImpl() {
				// The flag is true, so a null value is returned as a null string.
				return (string)GetColumnValue(RoleSettingsColumn, typeof(string), true);
		}
		private void SetRoleSettingsImpl(string value) {
			SetColumnValue(RoleSettingsColumn, value);
		}

		#endregion

		#region CreatedOn

		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual  System.Data.DataColumn  CreatedOnColumn {
			get {
				return TypedTable.CreatedOnColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value for the CreatedOn property.
		/// </summary>
		/// <remarks>
		/// <p class="body">Database description: </p>
		/// </remarks>
		[DBDataType(typeof(System.DateTime))]
		public virtual  System.DateTime  CreatedOn {
			// This is a non-nullable DateTime with a public setter, so nothing in this class stops
			// a caller from overwriting it.
			get {
				DateTime result;
				if (GetInterceptor("CreatedOn", () => GetCreatedOnImpl(), out result)) return result;
				return GetCreatedOnImpl();
			}
			set {
				if (!SetInterceptor("CreatedOn", value, v => SetCreatedOnImpl(v))) SetCreatedOnImpl(value);
			}
		}
		private DateTime GetCreatedOnImpl() {
				// Unboxed straight to DateTime, so a null from GetColumnValue would throw here.
				return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
		}
		private void SetCreatedOnImpl(DateTime value) {
			SetColumnValue(CreatedOnColumn, value);
		}

		#endregion

		#region CreatedBy

		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual  System.Data.DataColumn  CreatedByColumn {
			get {
				return TypedTable.CreatedByColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value for the CreatedBy property.
		/// <para>
		/// Maximum length: 85
		/// </para>
		/// </summary>
		/// <remarks>
		/// <p class="body">Database description: </p>
		/// </remarks>
		[MaxTextLength(85)]
		[DBDataType(typeof(string))]
		public virtual  System.String  CreatedBy {
			// The metadata length is 85, the same as ModifiedBy, and the column is non-nullable.
			get {
				string result;
				if (GetInterceptor("CreatedBy", () => GetCreatedByImpl(), out result)) return result;
				return GetCreatedByImpl();
			}
			set {
				if (!SetInterceptor("CreatedBy", value, v => SetCreatedByImpl(v))) SetCreatedByImpl(value);
			}
		}
		private string GetCreatedByImpl() {
				// The flag is false, matching the non-nullable EntityColumn.
				return (string)GetColumnValue(CreatedByColumn, typeof(string), false);
		}
		private void SetCreatedByImpl(string value) {
			SetColumnValue(CreatedByColumn, value);
		}

		#endregion

		#region ModifiedOn

		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual  System.Data.DataColumn  ModifiedOnColumn {
			get {
				return TypedTable.ModifiedOnColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value for the ModifiedOn property.
		/// </summary>
		/// <remarks>
		/// <p class="body">Database description: </p>
		/// </remarks>
		[DBDataType(typeof(System.DateTime))]
		public virtual  System.DateTime  ModifiedOn {
			// Like CreatedOn, this is a non-nullable DateTime with a public setter; nothing here
			// updates it automatically.
			get {
				DateTime result;
				if (GetInterceptor("ModifiedOn", () => GetModifiedOnImpl(), out result)) return result;
				return GetModifiedOnImpl();
			}
			set {
				if (!SetInterceptor("ModifiedOn", value, v => SetModifiedOnImpl(v))) SetModifiedOnImpl(value);
			}
		}
		private DateTime GetModifiedOnImpl() {
				// Unboxed straight to DateTime, with the non-nullable flag.
				return (DateTime)GetColumnValue(ModifiedOnColumn, typeof(DateTime), false);
		}
		private void SetModifiedOnImpl(DateTime value) {
			SetColumnValue(ModifiedOnColumn, value);
		}

		#endregion

		#region ModifiedBy

		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual  System.Data.DataColumn  ModifiedByColumn {
			get {
				return TypedTable.ModifiedByColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value for the ModifiedBy property.
		/// <para>
		/// Maximum length: 85
		/// </para>
		/// </summary>
		/// <remarks>
		/// <p class="body">Database description: </p>
		/// </remarks>
		[MaxTextLength(85)]
		[DBDataType(typeof(string))]
		public virtual  System.String  ModifiedBy {
			// A non-nullable text column with an 85-character metadata limit, paired with
			// ModifiedOn.
			get {
				string result;
				if (GetInterceptor("ModifiedBy", () => GetModifiedByImpl(), out result)) return result;
				return GetModifiedByImpl();
			}
			set {
				if (!SetInterceptor("ModifiedBy", value, v => SetModifiedByImpl(v))) SetModifiedByImpl(value);
			}
		}
		private string GetModifiedByImpl() {
				// The flag is false, matching the non-nullable EntityColumn.
				return (string)GetColumnValue(ModifiedByColumn, typeof(string), false);
		}
		private void SetModifiedByImpl(string value) {
			SetColumnValue(ModifiedByColumn, value);
		}

		#endregion

		#region RowVersion

		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual  System.Data.DataColumn  RowVersionColumn {
			get {
				return TypedTable.RowVersionColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value for the RowVersion property.
		/// </summary>
		/// <remarks>
		/// <p class="body">Database description: </p>
		/// </remarks>
		[DBDataType(typeof(int))]
		public virtual  System.Int32  RowVersion {
			// An int with a public setter, like the other columns, and marked non-nullable in its
			// EntityColumn.
			get {
				int result;
				if (GetInterceptor("RowVersion", () => GetRowVersionImpl(), out result)) return result;
				return GetRowVersionImpl();
			}
			set {
				if (!SetInterceptor("RowVersion", value, v => SetRowVersionImpl(v))) SetRowVersionImpl(value);
			}
		}
		private int GetRowVersionImpl() {
				// Unboxed straight to int, so a null from GetColumnValue would throw here.
				return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
		}
		private void SetRowVersionImpl(int value) {
			SetColumnValue(RowVersionColumn, value);
		}

		#endregion
		#endregion

		#region Optimized Properties and EntityColumns

		/// <exclude/>
		public static readonly EntityColumn CfspControlRoleIDEntityColumn = new EntityColumn(typeof(CfspControlRole), "CfspControlRoleID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn RoleTypeIDEntityColumn = new EntityColumn(typeof(CfspControlRole), "RoleTypeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn OrganisationIDEntityColumn = new EntityColumn(typeof(CfspControlRole), "OrganisationID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn RoleNameEntityColumn = new EntityColumn(typeof(CfspControlRole), "RoleName", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn PrintClientNameEntityColumn = new EntityColumn(typeof(CfspControlRole), "PrintClientName", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(CfspControlRole), "Description", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn RoleSettingsEntityColumn = new EntityColumn(typeof(CfspControlRole), "RoleSettings", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(CfspControlRole), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(CfspControlRole), "CreatedBy", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(CfspControlRole), "ModifiedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(CfspControlRole), "ModifiedBy", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CfspControlRole), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
	}
}
