/*
 * Defines an abstract typed data row for roles of one role type, exposing row columns as typed
 * properties and foreign-key relations as navigation properties. Every public accessor first
 * offers the call to GetInterceptor or SetInterceptor under the property's name, and only falls
 * back to the matching private Impl method when that call does not handle it. The Impl methods
 * read and write through DataColumn objects owned by the StandingDataRoleDataTable, reached by
 * casting Table. Relation setters turn an entity into a key column value and raise PropertyChanged
 * with the relation's name. The static EntityColumn fields carry per-column metadata for the
 * StandingDataRole type, and their nullable flags line up with the flags the getters pass to
 * GetColumnValue.
 */
#pragma warning disable 1591
namespace CYRETIX.Sequoia.SecurityObjectModel {
	using System;
	using System.Data;
	using System.Data.SqlTypes;
	using System.Xml.Serialization;
	using System.ComponentModel;
	using FensaFen.Util;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;

	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	[Serializable]
	public abstract class StandingDataRoleDataRow : RoleBase, IRdbEntity {

		/// <summary>
		/// Ctor.
		/// </summary>
		/// <param name="pRowBuilder"></param>
		protected StandingDataRoleDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}

		/// <summary>
		/// Returns the strongly typed DataTable for the <see cref="EntityRow"/>.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public new StandingDataRoleDataTable TypedTable {
			// The cast throws InvalidCastException if this row belongs to a table of another type.
			// Every column accessor below goes through this property, so all of them depend on the
			// row living in a StandingDataRoleDataTable.
			get { return (StandingDataRoleDataTable)this.Table; }
		}

		/// <summary>
		/// Returns the type of the associated <see cref="TypedTable"/>.
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new static Type GetTableType() {
			// Declared with new, so it hides the base GetTableType rather than overriding it.
			// Which table type a caller gets depends on the class name the static call is made
			// through.
			return typeof(StandingDataRoleDataTable);
		}

		/// <summary>
		/// SQL predicate that limits rows to those whose RoleTypeID belongs to a RoleType row with
		/// RoleTypeKey 'SD'. It starts with a space so it can be concatenated onto other SQL text
		/// without a separator. It is virtual, so a subclass can replace the filter.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual string SqlWhereClause {
			get {
				return " (RoleTypeID IN (SELECT     RoleTypeID FROM System.RoleType WHERE (RoleTypeKey = 'SD')))";
			}
		}

		/// <summary>
		/// Returns false here. Being virtual, a subclass can override it to return true.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct {
			get {
				return false;
			}
		}

		#region Relations

		/// <summary>
		/// Returns a list of related <see cref="RoleMembership"/> entities.
		/// </summary>
#pragma warning disable 1591
		[RelationProperty("StandingDataRole_RoleMembership", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<RoleMembership> RoleMemberships {
			// Getter pattern used by every property in this class: GetInterceptor receives the
			// property name and the Impl delegate. When it returns true, its out value is returned
			// unchanged; otherwise the Impl method computes the value directly.
			get {
				ReadOnlyEntityList<RoleMembership> interceptorRetVal;
				if (GetInterceptor("RoleMemberships", GetRoleMembershipsImpl, out interceptorRetVal)) {
					return interceptorRetVal;
				}
				return GetRoleMembershipsImpl();
			}
		}
#pragma warning restore 1591

		private ReadOnlyEntityList<RoleMembership> GetRoleMembershipsImpl() {
			// Children come from GetManagedChildren with only the relation. The parent and
			// single-child lookups below also pass PersistenceManager.DefaultQueryStrategy.
			return GetManagedChildren<RoleMembership>(EntityRelations.StandingDataRole_RoleMembership);
		}

		/// <summary>
		/// Returns a list of related <see cref="AccessRights"/> entities.
		/// </summary>
#pragma warning disable 1591
		[RelationProperty("StandingDataRole_AccessRights", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<AccessRights> AccessRightses {
			get {
				ReadOnlyEntityList<AccessRights> interceptorRetVal;
				if (GetInterceptor("AccessRightses", GetAccessRightsesImpl, out interceptorRetVal)) {
					return interceptorRetVal;
				}
				return GetAccessRightsesImpl();
			}
		}
#pragma warning restore 1591

		private ReadOnlyEntityList<AccessRights> GetAccessRightsesImpl() {
			// Same lookup as RoleMemberships, over the StandingDataRole_AccessRights relation,
			// returned as a read-only list.
			return GetManagedChildren<AccessRights>(EntityRelations.StandingDataRole_AccessRights);
		}

		/// <summary>
		/// Returns the parent <see cref="Organisation"/> entity.
		/// </summary>
#pragma warning disable 1591
		[RelationProperty("Organisation_StandingDataRole", QueryDirection.ParentQuery)]
		public virtual Organisation Organisation {
			get {
				Organisation interceptorRetVal;
				if (GetInterceptor("Organisation", GetOrganisationImpl, out interceptorRetVal)) {
					return interceptorRetVal;
				}
				return GetOrganisationImpl();
			}
			set {
				// Setter pattern used throughout: SetInterceptor gets the name, the new value and
				// the Impl delegate. The Impl runs only when SetInterceptor returns false, so an
				// interceptor that returns true takes over storing the value entirely.
				if (!SetInterceptor("Organisation", value, SetOrganisationImpl)) {
					SetOrganisationImpl(value);
				}
			}
		}
#pragma warning restore 1591

		private Organisation GetOrganisationImpl() {
			// Resolves the parent organisation through the Organisation_StandingDataRole relation
			// with the default query strategy.
			return GetParent<Organisation>(EntityRelations.Organisation_StandingDataRole, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetOrganisationImpl(Organisation value) {
			// Null clears OrganisationID through SetNull. Otherwise the value is taken from the
			// given organisation's OrganisationIDColumn.
			if (value == null) {
				SetNull(OrganisationIDColumn);
			} else {
				SetColumnValue(OrganisationIDColumn, value, value.OrganisationIDColumn);
			}
			// Raised in both branches. Setting OrganisationID directly writes the same column but
			// raises no event from this class.
			OnPropertyChanged(new PropertyChangedEventArgs("Organisation"));
		}

		/// <summary>
		/// Returns the parent <see cref="RoleType"/> entity.
		/// </summary>
#pragma warning disable 1591
		[RelationProperty("RoleType_StandingDataRole", QueryDirection.ParentQuery)]
		public virtual RoleType RoleType {
			get {
				RoleType interceptorRetVal;
				if (GetInterceptor("RoleType", GetRoleTypeImpl, out interceptorRetVal)) {
					return interceptorRetVal;
				}
				return GetRoleTypeImpl();
			}
			set {
				if (!SetInterceptor("RoleType", value, SetRoleTypeImpl)) {
					SetRoleTypeImpl(value);
				}
			}
		}
#pragma warning restore 1591

		private RoleType GetRoleTypeImpl() {
			return GetParent<RoleType>(EntityRelations.RoleType_StandingDataRole, PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// Mirrors SetOrganisationImpl: null clears RoleTypeID, otherwise the value comes from the
		/// given role type's RoleTypeIDColumn. Changing the role type changes the column that
		/// SqlWhereClause filters on, so the row can fall outside that filter.
		/// </summary>
		private void SetRoleTypeImpl(RoleType value) {
			if (value == null) {
				SetNull(RoleTypeIDColumn);
			} else {
				SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("RoleType"));
		}

		/// <summary>
		/// Returns child <see cref="StandingDataRoleSetting"/> entity.
		/// </summary>
#pragma warning disable 1591
		[RelationProperty("StandingDataRole_StandingDataRoleSetting", QueryDirection.ChildQuery)]
		public virtual StandingDataRoleSetting Settings {
			get {
				StandingDataRoleSetting interceptorRetVal;
				if (GetInterceptor("Settings", GetSettingsImpl, out interceptorRetVal)) {
					return interceptorRetVal;
				}
				return GetSettingsImpl();
			}
			set {
				if (!SetInterceptor("Settings", value, SetSettingsImpl)) {
					SetSettingsImpl(value);
				}
			}
		}
#pragma warning restore 1591

		private StandingDataRoleSetting GetSettingsImpl() {
			// Returns a single child, not a list: GetChild resolves the one
			// StandingDataRoleSetting on the StandingDataRole_StandingDataRoleSetting relation,
			// using the default query strategy.
			return GetChild<StandingDataRoleSetting>(EntityRelations.StandingDataRole_StandingDataRoleSetting, PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// Unlike the parent setters, this writes this row's own RoleID column from the setting's
		/// RoleIDColumn, and null clears RoleID. RoleID has no public setter, so this is the only
		/// place in the class that changes it.
		/// </summary>
		private void SetSettingsImpl(StandingDataRoleSetting value) {
			if (value == null) {
				SetNull(RoleIDColumn);
			} else {
				SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("Settings"));
		}

		#endregion

		#region Column accessors

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn RoleIDColumn {
			// The typed table owns the DataColumn objects. These accessors hand them to the Impl
			// methods, and subclasses can override them because they are virtual.
			get { return TypedTable.RoleIDColumn; }
		}

		/// <summary>
		/// Maps to the underlying column <c>RoleID</c>.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid RoleID {
			// Read-only here: there is no setter and no SetRoleIDImpl.
			get {
				Guid interceptorRetVal;
				if (GetInterceptor("RoleID", GetRoleIDImpl, out interceptorRetVal)) {
					return interceptorRetVal;
				}
				return GetRoleIDImpl();
			}
		}

		private Guid GetRoleIDImpl() {
			// The false flag matches the non-nullable metadata in RoleIDEntityColumn. RoleTypeID,
			// PrintClientName, Description and RoleSettings pass true, in step with the fourth
			// argument of their EntityColumn.
			return (Guid)GetColumnValue(RoleIDColumn, typeof(Guid), false);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn RoleTypeIDColumn {
			get { return TypedTable.RoleTypeIDColumn; }
		}

		/// <summary>
		/// Maps to the underlying column <c>RoleTypeID</c>.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? RoleTypeID {
			get {
				Guid? interceptorRetVal;
				if (GetInterceptor("RoleTypeID", GetRoleTypeIDImpl, out interceptorRetVal)) {
					return interceptorRetVal;
				}
				return GetRoleTypeIDImpl();
			}
			set {
				if (!SetInterceptor("RoleTypeID", value, SetRoleTypeIDImpl)) {
					SetRoleTypeIDImpl(value);
				}
			}
		}

		private Guid? GetRoleTypeIDImpl() {
			// The true flag and the Guid? cast let this property carry a missing value. RoleID and
			// OrganisationID are read as plain Guid.
			return (Guid?)GetColumnValue(RoleTypeIDColumn, typeof(Guid), true);
		}

		private void SetRoleTypeIDImpl(Guid? value) {
			// Writes the value straight to the column. Unlike the RoleType relation setter, this
			// raises no PropertyChanged.
			SetColumnValue(RoleTypeIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn OrganisationIDColumn {
			get { return TypedTable.OrganisationIDColumn; }
		}

		/// <summary>
		/// Maps to the underlying column <c>OrganisationID</c>.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid OrganisationID {
			get {
				Guid interceptorRetVal;
				if (GetInterceptor("OrganisationID", GetOrganisationIDImpl, out interceptorRetVal)) {
					return interceptorRetVal;
				}
				return GetOrganisationIDImpl();
			}
			set {
				if (!SetInterceptor("OrganisationID", value, SetOrganisationIDImpl)) {
					SetOrganisationIDImpl(value);
				}
			}
		}

		private Guid GetOrganisationIDImpl() {
			return (Guid)GetColumnValue(OrganisationIDColumn, typeof(Guid), false);
		}

		/// <summary>
		/// The column written here is the one the Organisation setter writes, but this path skips
		/// the PropertyChanged for "Organisation".
		/// </summary>
		private void SetOrganisationIDImpl(Guid value) {
			SetColumnValue(OrganisationIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn PrintClientNameColumn {
			get { return TypedTable.PrintClientNameColumn; }
		}

		/// <summary>
		/// Maps to the underlying column <c>PrintClientName</c>.
		/// </summary>
		[DBDataType(typeof(string)), MaxTextLength(50)]
		public virtual string PrintClientName {
			get {
				string interceptorRetVal;
				if (GetInterceptor("PrintClientName", GetPrintClientNameImpl, out interceptorRetVal)) {
					return interceptorRetVal;
				}
				return GetPrintClientNameImpl();
			}
			set {
				if (!SetInterceptor("PrintClientName", value, SetPrintClientNameImpl)) {
					SetPrintClientNameImpl(value);
				}
			}
		}

		private string GetPrintClientNameImpl() {
			// Nullable read. MaxTextLength(50) on the property is an attribute only;
			// SetPrintClientNameImpl passes the value to SetColumnValue without checking its
			// length in this class.
			return (string)GetColumnValue(PrintClientNameColumn, typeof(string), true);
		}

		private void SetPrintClientNameImpl(string value) {
			SetColumnValue(PrintClientNameColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn DescriptionColumn {
			get { return TypedTable.DescriptionColumn; }
		}

		/// <summary>
		/// Maps to the underlying column <c>Description</c>.
		/// </summary>
		[DBDataType(typeof(string)), MaxTextLength(300)]
		public virtual string Description {
			get {
				string interceptorRetVal;
				if (GetInterceptor("Description", GetDescriptionImpl, out interceptorRetVal)) {
					return interceptorRetVal;
				}
				return GetDescriptionImpl();
			}
			set {
				if (!SetInterceptor("Description", value, SetDescriptionImpl)) {
					SetDescriptionImpl(value);
				}
			}
		}

		private string GetDescriptionImpl() {
			// Nullable text read with the same pattern as PrintClientName, with a MaxTextLength of
			// 300 on the property.
			return (string)GetColumnValue(DescriptionColumn, typeof(string), true);
		}

		private void SetDescriptionImpl(string value) {
			SetColumnValue(DescriptionColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn RoleSettingsColumn {
			get { return TypedTable.RoleSettingsColumn; }
		}

		/// <summary>
		/// Maps to the underlying column <c>RoleSettings</c>.
		/// </summary>
		[DBDataType(typeof(string)), MaxTextLength(1073741823)]
		public virtual string RoleSettings {
			get {
				string interceptorRetVal;
				if (GetInterceptor("RoleSettings", GetRoleSettingsImpl, out interceptorRetVal)) {
					return interceptorRetVal;
				}
				return GetRoleSettingsImpl();
			}
			set {
				if (!SetInterceptor("RoleSettings", value, SetRoleSettingsImpl)) {
					SetRoleSettingsImpl(value);
				}
			}
		}

		private string GetRoleSettingsImpl() {
			// Nullable text column read and written as a plain string. This class does no parsing
			// or validation of its content.
			return (string)GetColumnValue(RoleSettingsColumn, typeof(string), true);
		}

		private void SetRoleSettingsImpl(string value) {
			SetColumnValue(RoleSettingsColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn CreatedOnColumn {
			get { return TypedTable.CreatedOnColumn; }
		}

		/// <summary>
		/// Maps to the underlying column <c>CreatedOn</c>.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime CreatedOn {
			get {
				DateTime interceptorRetVal;
				if (GetInterceptor("CreatedOn", GetCreatedOnImpl, out interceptorRetVal)) {
					return interceptorRetVal;
				}
				return GetCreatedOnImpl();
			}
			set {
				if (!SetInterceptor("CreatedOn", value, SetCreatedOnImpl)) {
					SetCreatedOnImpl(value);
				}
			}
		}

		private DateTime GetCreatedOnImpl() {
			// Read with the non-null flag. The audit columns CreatedOn, CreatedBy, ModifiedOn and
			// ModifiedBy are plain read/write properties, and nothing in this class fills them
			// automatically.
			return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
		}

		private void SetCreatedOnImpl(DateTime value) {
			SetColumnValue(CreatedOnColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn CreatedByColumn {
			get { return TypedTable.CreatedByColumn; }
		}

		/// <summary>
		/// Maps to the underlying column <c>CreatedBy</c>.
		/// </summary>
		[DBDataType(typeof(string)), MaxTextLength(85)]
		public virtual string CreatedBy {
			get {
				string interceptorRetVal;
				if (GetInterceptor("CreatedBy", GetCreatedByImpl, out interceptorRetVal)) {
					return interceptorRetVal;
				}
				return GetCreatedByImpl();
			}
			set {
				if (!SetInterceptor("CreatedBy", value, SetCreatedByImpl)) {
					SetCreatedByImpl(value);
				}
			}
		}

		private string GetCreatedByImpl() {
			// These are strings yet pass false, matching their non-nullable EntityColumn metadata
			// rather than that of the nullable string columns above.
			return (string)GetColumnValue(CreatedByColumn, typeof(string), false);
		}

		private void SetCreatedByImpl(string value) {
			SetColumnValue(CreatedByColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ModifiedOnColumn {
			get { return TypedTable.ModifiedOnColumn; }
		}

		/// <summary>
		/// Maps to the underlying column <c>ModifiedOn</c>.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime ModifiedOn {
			get {
				DateTime interceptorRetVal;
				if (GetInterceptor("ModifiedOn", GetModifiedOnImpl, out interceptorRetVal)) {
					return interceptorRetVal;
				}
				return GetModifiedOnImpl();
			}
			set {
				if (!SetInterceptor("ModifiedOn", value, SetModifiedOnImpl)) {
					SetModifiedOnImpl(value);
				}
			}
		}

		private DateTime GetModifiedOnImpl() {
			return (DateTime)GetColumnValue(ModifiedOnColumn, typeof(DateTime), false);
		}

		private void SetModifiedOnImpl(DateTime value) {
			SetColumnValue(ModifiedOnColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ModifiedByColumn {
			get { return TypedTable.ModifiedByColumn; }
		}

		/// <summary>
		/// Maps to the underlying column <c>ModifiedBy</c>.
		/// </summary>
		[DBDataType(typeof(string)), MaxTextLength(85)]
		public virtual string ModifiedBy {
			get {
				string interceptorRetVal;
				if (GetInterceptor("ModifiedBy", GetModifiedByImpl, out interceptorRetVal)) {
					return interceptorRetVal;
				}
				return GetModifiedByImpl();
			}
			set {
				if (!SetInterceptor("ModifiedBy", value, SetModifiedByImpl)) {
					SetModifiedByImpl(value);
				}
			}
		}

		private string GetModifiedByImpl() {
			return (string)GetColumnValue(ModifiedByColumn, typeof(string), false);
		}

		private void SetModifiedByImpl(string value) {
			SetColumnValue(ModifiedByColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn {
			get { return TypedTable.RowVersionColumn; }
		}

		/// <summary>
		/// Maps to the underlying column <c>RowVersion</c>.
		/// </summary>
		[DBDataType(typeof(int))]
		public virtual int RowVersion {
			get {
				int interceptorRetVal;
				if (GetInterceptor("RowVersion", GetRowVersionImpl, out interceptorRetVal)) {
					return interceptorRetVal;
				}
				return GetRowVersionImpl();
			}
			set {
				if (!SetInterceptor("RowVersion", value, SetRowVersionImpl)) {
					SetRowVersionImpl(value);
				}
			}
		}

		private int GetRowVersionImpl() {
			// Read as a non-nullable int and settable like any other column here. Its EntityColumn
			// metadata is ReadWrite, as it is for every column in this class.
			return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
		}

		private void SetRowVersionImpl(int value) {
			SetColumnValue(RowVersionColumn, value);
		}

		#endregion

		/// <summary>
		/// Represents the metadata for this <see cref="EntityRow"/>.
		/// </summary>
		public static readonly EntityColumn RoleIDEntityColumn
			= new EntityColumn(typeof(StandingDataRole), "RoleID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Represents the metadata for this <see cref="EntityRow"/>.
		/// </summary>
		public static readonly EntityColumn RoleTypeIDEntityColumn
			= new EntityColumn(typeof(StandingDataRole), "RoleTypeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Represents the metadata for this <see cref="EntityRow"/>.
		/// </summary>
		public static readonly EntityColumn OrganisationIDEntityColumn
			= new EntityColumn(typeof(StandingDataRole), "OrganisationID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Represents the metadata for this <see cref="EntityRow"/>.
		/// </summary>
		public static readonly EntityColumn RoleNameEntityColumn
			= new EntityColumn(typeof(StandingDataRole), "RoleName", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Represents the metadata for this <see cref="EntityRow"/>.
		/// </summary>
		public static readonly EntityColumn PrintClientNameEntityColumn
			= new EntityColumn(typeof(StandingDataRole), "PrintClientName", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Represents the metadata for this <see cref="EntityRow"/>.
		/// </summary>
		public static readonly EntityColumn DescriptionEntityColumn
			= new EntityColumn(typeof(StandingDataRole), "Description", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Represents the metadata for this <see cref="EntityRow"/>.
		/// </summary>
		public static readonly EntityColumn RoleSettingsEntityColumn
			= new EntityColumn(typeof(StandingDataRole), "RoleSettings", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Represents the metadata for this <see cref="EntityRow"/>.
		/// </summary>
		public static readonly EntityColumn CreatedOnEntityColumn
			= new EntityColumn(typeof(StandingDataRole), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Represents the metadata for this <see cref="EntityRow"/>.
		/// </summary>
		public static readonly EntityColumn CreatedByEntityColumn
			= new EntityColumn(typeof(StandingDataRole), "CreatedBy", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Represents the metadata for this <see cref="EntityRow"/>.
		/// </summary>
		public static readonly EntityColumn ModifiedOnEntityColumn
			= new EntityColumn(typeof(StandingDataRole), "ModifiedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Represents the metadata for this <see cref="EntityRow"/>.
		/// </summary>
		public static readonly EntityColumn ModifiedByEntityColumn
			= new EntityColumn(typeof(StandingDataRole), "ModifiedBy", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Represents the metadata for this <see cref="EntityRow"/>.
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn
			= new EntityColumn(typeof(StandingDataRole), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
	}
}
#pragma warning restore 1591
