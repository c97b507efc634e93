/*
 * Typed row for role records of one role type: it exposes each column of a DepRoleDataTable as a
 * property, three child lists and one RoleType parent, plus settings that give queries a SQL
 * filter clause. Every value and relation property takes one path. The getter first calls
 * GetInterceptor with its property name and its private Impl method, and returns the intercepted
 * value if that call returns true. Otherwise it calls the Impl, which reads the column through
 * GetColumnValue or follows an EntityRelations relation. Setters work the same way with
 * SetInterceptor, falling back to an Impl that writes through SetColumnValue or SetNull. Static
 * EntityColumn fields at the end describe the same columns.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Data.Common;
using System.Security.Permissions;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Abstract, so only a derived type can be created; the constructor just forwards the
	/// DataRowBuilder to RoleBase.
	/// </summary>
	[Serializable]
	public abstract class DepRoleDataRow : RoleBase, IRdbEntity {
		protected DepRoleDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}
		/// <summary>
		/// Hides the base TypedTable with a narrower type. Every *Column property below goes
		/// through this cast, which throws InvalidCastException if the row's Table is any other
		/// table type.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public new DepRoleDataTable TypedTable {
			get { return (DepRoleDataTable)Table; }
		}
		/// <summary>
		/// Static, so the table type can be found from the row type without an instance.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			return typeof(DepRoleDataTable);
		}
		/// <summary>
		/// Virtual, so a derived type can override the filter that decides which rows count as this
		/// entity.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual string SqlWhereClause {
			get {
				// The leading space lets the clause be joined to other SQL text. The subquery
				// keeps only rows whose RoleTypeID belongs to a System.RoleType row with
				// RoleTypeKey 'DP'. A row given a RoleType with another key through the setters
				// below falls outside this filter on later queries.
				return " (RoleTypeID IN (SELECT     RoleTypeID FROM System.RoleType WHERE (RoleTypeKey = 'DP')))";
			}
		}
		/// <summary>
		/// False leaves DISTINCT off. The IN subquery in SqlWhereClause only filters rows and never
		/// repeats them, so the filter adds no duplicates.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct {
			get { return false; }
		}
		///<summary>1-<see cref="CYRETIX.Sequoia.BusinessObjectModel.AccessRight"/> child of <see cref="DepRole"/> accessed via <see cref="EntityRelations.DepRole_AccessRight"/></summary>
		[RelationProperty("DepRole_AccessRight", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<AccessRight> AccessRights {
			get {
				ReadOnlyEntityList<AccessRight> pAccessRights;
				// When GetInterceptor returns true, pAccessRights already holds the result and the
				// relation is not read here. The interceptor also receives GetAccessRightsImpl, so
				// it can fall back to the standard read. When it returns false, the out value is
				// ignored and the Impl runs.
				if (GetInterceptor<ReadOnlyEntityList<AccessRight>>("AccessRights", GetAccessRightsImpl, out pAccessRights)) return pAccessRights;
				return GetAccessRightsImpl();
			}
		}
		private ReadOnlyEntityList<AccessRight> GetAccessRightsImpl() {
			// Children come through the DepRole_AccessRight relation as a read-only list, so this
			// property offers no way to add or remove an access right.
			return GetManagedChildren<AccessRight>(EntityRelations.DepRole_AccessRight);
		}
		///<summary>1-<see cref="CYRETIX.Sequoia.BusinessObjectModel.DepRoleSetting"/> child of <see cref="DepRole"/> accessed via <see cref="EntityRelations.DepRole_DepRoleSetting"/></summary>
		[RelationProperty("DepRole_DepRoleSetting", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<DepRoleSetting> Settings {
			get {
				ReadOnlyEntityList<DepRoleSetting> pSettings;
				// Same interception rule as AccessRights: a true result returns pSettings, and a
				// false one runs GetSettingsImpl.
				if (GetInterceptor<ReadOnlyEntityList<DepRoleSetting>>("Settings", GetSettingsImpl, out pSettings)) return pSettings;
				return GetSettingsImpl();
			}
		}
		private ReadOnlyEntityList<DepRoleSetting> GetSettingsImpl() {
			// A DepRoleSetting links to this row through its RoleID column: its DepRole setter
			// copies this row's DepRoleIDColumn value into its RoleIDColumn. Adding a setting
			// therefore means setting that property on the child, not editing this list.
			return GetManagedChildren<DepRoleSetting>(EntityRelations.DepRole_DepRoleSetting);
		}
		///<summary>1-<see cref="CYRETIX.Sequoia.BusinessObjectModel.RoleMembership"/> child of <see cref="DepRole"/> accessed via <see cref="EntityRelations.DepRole_RoleMembership"/></summary>
		[RelationProperty("DepRole_RoleMembership", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<RoleMembership> RoleMemberships {
			get {
				ReadOnlyEntityList<RoleMembership> pRoleMemberships;
				if (GetInterceptor<ReadOnlyEntityList<RoleMembership>>("RoleMemberships", GetRoleMembershipsImpl, out pRoleMemberships)) return pRoleMemberships;
				return GetRoleMembershipsImpl();
			}
		}
		private ReadOnlyEntityList<RoleMembership> GetRoleMembershipsImpl() {
			// None of the three child lists has a setter, and each is read through
			// GetManagedChildren with its own relation.
			return GetManagedChildren<RoleMembership>(EntityRelations.DepRole_RoleMembership);
		}
		///<summary>0-1 <see cref="CYRETIX.Sequoia.BusinessObjectModel.RoleType"/> parent of <see cref="DepRole"/> accessed via <see cref="EntityRelations.RoleType_DepRole"/></summary>
		[RelationProperty("RoleType_DepRole", QueryDirection.ParentQuery)]
		public virtual RoleType RoleType {
			get {
				RoleType pRoleType;
				// The parent lookup is intercepted in the same way as the child lists.
				if (GetInterceptor<RoleType>("RoleType", GetRoleTypeImpl, out pRoleType)) return pRoleType;
				return GetRoleTypeImpl();
			}
			set {
				// When SetInterceptor returns false it has not taken over the assignment, so
				// SetRoleTypeImpl writes the column itself.
				if (!SetInterceptor<RoleType>("RoleType", value, SetRoleTypeImpl)) SetRoleTypeImpl(value);
			}
		}
		private RoleType GetRoleTypeImpl() {
			// Always uses PersistenceManager.DefaultQueryStrategy, with no way for the caller to
			// pick a strategy; the 0-1 summary above allows a null result.
			return GetParent<RoleType>(EntityRelations.RoleType_DepRole, PersistenceManager.DefaultQueryStrategy);
		}
		private void SetRoleTypeImpl(RoleType value) {
			// A null value clears the column with SetNull. Any other value has its own
			// RoleTypeIDColumn passed as the source column to SetColumnValue for this row's
			// RoleTypeIDColumn. For example, assigning a RoleType whose RoleTypeID is G gives this
			// row RoleTypeID G.
			if (value == null)
				SetNull(RoleTypeIDColumn);
			else
				SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn);
			// Both branches raise this "RoleType" notice; the RoleTypeID setter writes the same
			// column but raises no event here.
			OnPropertyChanged(new PropertyChangedEventArgs("RoleType"));
		}
		/// <summary>
		/// Each column accessor returns the DataColumn from TypedTable. That column is the key
		/// passed to GetColumnValue and SetColumnValue, and the relation setters use it, as with
		/// value.RoleTypeIDColumn above.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn DepRoleIDColumn {
			get { return TypedTable.DepRoleIDColumn; }
		}
		/// <summary>
		/// Read-only: the only value property without a setter, and the only EntityColumn below
		/// with true in its second flag.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual Guid DepRoleID {
			get {
				Guid pDepRoleID;
				if (GetInterceptor<Guid>("DepRoleID", GetDepRoleIDImpl, out pDepRoleID)) return pDepRoleID;
				return GetDepRoleIDImpl();
			}
		}
		private Guid GetDepRoleIDImpl() {
			// The false flag matches the false first flag in DepRoleIDEntityColumn.
			return (Guid)GetColumnValue(DepRoleIDColumn, typeof(System.Guid), false);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn RoleTypeIDColumn {
			get { return TypedTable.RoleTypeIDColumn; }
		}
		[DBDataType(typeof(System.Guid))]
		public virtual Guid? RoleTypeID {
			get {
				Guid? pRoleTypeID;
				// RoleTypeID is the only property here with a nullable type.
				if (GetInterceptor<Guid?>("RoleTypeID", GetRoleTypeIDImpl, out pRoleTypeID)) return pRoleTypeID;
				return GetRoleTypeIDImpl();
			}
			set {
				if (!SetInterceptor<Guid?>("RoleTypeID", value, SetRoleTypeIDImpl)) SetRoleTypeIDImpl(value);
			}
		}
		private Guid? GetRoleTypeIDImpl() {
			// The true flag matches the true first flag of RoleTypeIDEntityColumn, which lets the
			// value come back as null for the Guid? cast.
			return (Guid?)GetColumnValue(RoleTypeIDColumn, typeof(System.Guid), true);
		}
		private void SetRoleTypeIDImpl(Guid? value) {
			// Writes the value as given, null included, and raises no PropertyChanged, unlike
			// SetRoleTypeImpl.
			SetColumnValue(RoleTypeIDColumn, value);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn RoleNameColumn {
			get { return TypedTable.RoleNameColumn; }
		}
		/// <summary>
		/// Records a 50-character limit as metadata; SetRoleNameImpl passes the string on
		/// unchanged.
		/// </summary>
		[MaxTextLength(50), DBDataType(typeof(System.String))]
		public virtual String RoleName {
			get {
				String pRoleName;
				if (GetInterceptor<String>("RoleName", GetRoleNameImpl, out pRoleName)) return pRoleName;
				return GetRoleNameImpl();
			}
			set {
				if (!SetInterceptor<String>("RoleName", value, SetRoleNameImpl)) SetRoleNameImpl(value);
			}
		}
		private String GetRoleNameImpl() {
			// Read with the false flag, while PrintClientName and Description use true; the
			// EntityColumn table below has the same split.
			return (String)GetColumnValue(RoleNameColumn, typeof(System.String), false);
		}
		private void SetRoleNameImpl(String value) {
			SetColumnValue(RoleNameColumn, value);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn OrganisationIDColumn {
			get { return TypedTable.OrganisationIDColumn; }
		}
		[DBDataType(typeof(System.Guid))]
		public virtual Guid OrganisationID {
			get {
				Guid pOrganisationID;
				if (GetInterceptor<Guid>("OrganisationID", GetOrganisationIDImpl, out pOrganisationID)) return pOrganisationID;
				return GetOrganisationIDImpl();
			}
			set {
				if (!SetInterceptor<Guid>("OrganisationID", value, SetOrganisationIDImpl)) SetOrganisationIDImpl(value);
			}
		}
		private Guid GetOrganisationIDImpl() {
			// The false flag matches OrganisationIDEntityColumn, whose first flag is also false.
			return (Guid)GetColumnValue(OrganisationIDColumn, typeof(System.Guid), false);
		}
		private void SetOrganisationIDImpl(Guid value) {
			SetColumnValue(OrganisationIDColumn, value);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn PrintClientNameColumn {
			get { return TypedTable.PrintClientNameColumn; }
		}
		[MaxTextLength(50), DBDataType(typeof(System.String))]
		public virtual String PrintClientName {
			get {
				String pPrintClientName;
				if (GetInterceptor<String>("PrintClientName", GetPrintClientNameImpl, out pPrintClientName)) return pPrintClientName;
				return GetPrintClientNameImpl();
			}
			set {
				if (!SetInterceptor<String>("PrintClientName", value, SetPrintClientNameImpl)) SetPrintClientNameImpl(value);
			}
		}
		private String GetPrintClientNameImpl() {
			// True flag: PrintClientName, Description and RoleSettings are the three string
			// columns read this way.
			return (String)GetColumnValue(PrintClientNameColumn, typeof(System.String), true);
		}
		private void SetPrintClientNameImpl(String value) {
			SetColumnValue(PrintClientNameColumn, value);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn DescriptionColumn {
			get { return TypedTable.DescriptionColumn; }
		}
		/// <summary>
		/// The limit is 300 characters, six times that of RoleName and PrintClientName.
		/// </summary>
		[MaxTextLength(300), DBDataType(typeof(System.String))]
		public virtual String Description {
			get {
				String pDescription;
				if (GetInterceptor<String>("Description", GetDescriptionImpl, out pDescription)) return pDescription;
				return GetDescriptionImpl();
			}
			set {
				if (!SetInterceptor<String>("Description", value, SetDescriptionImpl)) SetDescriptionImpl(value);
			}
		}
		private String GetDescriptionImpl() {
			return (String)GetColumnValue(DescriptionColumn, typeof(System.String), true);
		}
		private void SetDescriptionImpl(String value) {
			SetColumnValue(DescriptionColumn, value);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn RoleSettingsColumn {
			get { return TypedTable.RoleSettingsColumn; }
		}
		/// <summary>
		/// At 1073741823, which is 2^30 − 1, this limit is far above every other one in this row.
		/// </summary>
		[MaxTextLength(1073741823), DBDataType(typeof(System.String))]
		public virtual String RoleSettings {
			get {
				String pRoleSettings;
				if (GetInterceptor<String>("RoleSettings", GetRoleSettingsImpl, out pRoleSettings)) return pRoleSettings;
				return GetRoleSettingsImpl();
			}
			set {
				if (!SetInterceptor<String>("RoleSettings", value, SetRoleSettingsImpl)) SetRoleSettingsImpl(value);
			}
		}
		private String GetRoleSettingsImpl() {
			return (String)GetColumnValue(RoleSettingsColumn, typeof(System.String), true);
		}
		private void SetRoleSettingsImpl(String value) {
			SetColumnValue(RoleSettingsColumn, value);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn CreatedOnColumn {
			get { return TypedTable.CreatedOnColumn; }
		}
		/// <summary>
		/// CreatedOn, CreatedBy, ModifiedOn and ModifiedBy all have public setters and are read
		/// with the false flag. Nothing in this class fills them in, so their values come only from
		/// whatever code assigns them.
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual DateTime CreatedOn {
			get {
				DateTime pCreatedOn;
				if (GetInterceptor<DateTime>("CreatedOn", GetCreatedOnImpl, out pCreatedOn)) return pCreatedOn;
				return GetCreatedOnImpl();
			}
			set {
				if (!SetInterceptor<DateTime>("CreatedOn", value, SetCreatedOnImpl)) SetCreatedOnImpl(value);
			}
		}
		private DateTime GetCreatedOnImpl() {
			// The (DateTime) cast unboxes whatever GetColumnValue returns for this column.
			return (DateTime)GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false);
		}
		private void SetCreatedOnImpl(DateTime value) {
			SetColumnValue(CreatedOnColumn, value);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn CreatedByColumn {
			get { return TypedTable.CreatedByColumn; }
		}
		/// <summary>
		/// Same 85-character limit as ModifiedBy.
		/// </summary>
		[MaxTextLength(85), DBDataType(typeof(System.String))]
		public virtual String CreatedBy {
			get {
				String pCreatedBy;
				if (GetInterceptor<String>("CreatedBy", GetCreatedByImpl, out pCreatedBy)) return pCreatedBy;
				return GetCreatedByImpl();
			}
			set {
				if (!SetInterceptor<String>("CreatedBy", value, SetCreatedByImpl)) SetCreatedByImpl(value);
			}
		}
		private String GetCreatedByImpl() {
			return (String)GetColumnValue(CreatedByColumn, typeof(System.String), false);
		}
		private void SetCreatedByImpl(String value) {
			SetColumnValue(CreatedByColumn, value);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ModifiedOnColumn {
			get { return TypedTable.ModifiedOnColumn; }
		}
		[DBDataType(typeof(System.DateTime))]
		public virtual DateTime ModifiedOn {
			get {
				DateTime pModifiedOn;
				if (GetInterceptor<DateTime>("ModifiedOn", GetModifiedOnImpl, out pModifiedOn)) return pModifiedOn;
				return GetModifiedOnImpl();
			}
			set {
				if (!SetInterceptor<DateTime>("ModifiedOn", value, SetModifiedOnImpl)) SetModifiedOnImpl(value);
			}
		}
		private DateTime GetModifiedOnImpl() {
			return (DateTime)GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), false);
		}
		private void SetModifiedOnImpl(DateTime value) {
			SetColumnValue(ModifiedOnColumn, value);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ModifiedByColumn {
			get { return TypedTable.ModifiedByColumn; }
		}
		[MaxTextLength(85), DBDataType(typeof(System.String))]
		public virtual String ModifiedBy {
			get {
				String pModifiedBy;
				if (GetInterceptor<String>("ModifiedBy", GetModifiedByImpl, out pModifiedBy)) return pModifiedBy;
				return GetModifiedByImpl();
			}
			set {
				if (!SetInterceptor<String>("ModifiedBy", value, SetModifiedByImpl)) SetModifiedByImpl(value);
			}
		}
		private String GetModifiedByImpl() {
			return (String)GetColumnValue(ModifiedByColumn, typeof(System.String), false);
		}
		private void SetModifiedByImpl(String value) {
			SetColumnValue(ModifiedByColumn, value);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn {
			get { return TypedTable.RowVersionColumn; }
		}
		/// <summary>
		/// RowVersion has a public setter, and no member of this class changes it on its own.
		/// </summary>
		[DBDataType(typeof(System.Int32))]
		public virtual Int32 RowVersion {
			get {
				Int32 pRowVersion;
				if (GetInterceptor<Int32>("RowVersion", GetRowVersionImpl, out pRowVersion)) return pRowVersion;
				return GetRowVersionImpl();
			}
			set {
				if (!SetInterceptor<Int32>("RowVersion", value, SetRowVersionImpl)) SetRowVersionImpl(value);
			}
		}
		private Int32 GetRowVersionImpl() {
			// Read with the false flag, like every other value-type column here except RoleTypeID.
			return (Int32)GetColumnValue(RowVersionColumn, typeof(System.Int32), false);
		}
		private void SetRowVersionImpl(Int32 value) {
			SetColumnValue(RowVersionColumn, value);
		}
		#region Static Metadata
		/// <summary>
		/// Static descriptors, one per column, each registered against typeof(DepRole) rather than
		/// this abstract type. After the CLR type come three flags and an access type. DepRoleID
		/// alone has true in the second flag, and every entry uses DataSourceAccessType.ReadWrite.
		/// </summary>
		public static readonly EntityColumn DepRoleIDEntityColumn = new EntityColumn(typeof(DepRole), "DepRoleID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn RoleTypeIDEntityColumn = new EntityColumn(typeof(DepRole), "RoleTypeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn RoleNameEntityColumn = new EntityColumn(typeof(DepRole), "RoleName", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn OrganisationIDEntityColumn = new EntityColumn(typeof(DepRole), "OrganisationID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// True in the first flag, as for RoleTypeID, Description and RoleSettings, matching the
		/// true passed to GetColumnValue for those columns.
		/// </summary>
		public static readonly EntityColumn PrintClientNameEntityColumn = new EntityColumn(typeof(DepRole), "PrintClientName", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(DepRole), "Description", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn RoleSettingsEntityColumn = new EntityColumn(typeof(DepRole), "RoleSettings", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(DepRole), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(DepRole), "CreatedBy", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(DepRole), "ModifiedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(DepRole), "ModifiedBy", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Every column here has three parts: a Column accessor, a property with its Impl methods,
		/// and an entry in this list.
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(DepRole), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
	}
}
