/*
 * Defines persistence-backed entity and table types for import air and ocean roles, their settings
 * and their badges, built on ADO.NET DataTable and DataRow through the FensaFen persistence layer.
 * Each table class caches its DataColumn objects the first time they are asked for, maps every
 * column one-to-one onto a source table owned by "System", and makes the typed row class through
 * NewRowFromBuilder. Row properties first offer each read and write to an interceptor, and only
 * touch the underlying column when the interceptor does not handle it. ImportOceanRole creates its
 * settings object when the role is created, copies it when the role is cloned, and adds it to the
 * save list whenever the role itself is saved. ImportOceanRoleBadge.Create fills in an ID,
 * creation time and creating user before registering the new entity with its manager.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel {
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.Common;
	using System.Runtime.Serialization;
	using System.Collections;
	using System.Collections.Generic;
	using FensaFen.Util;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	
	
	/// <summary>
	/// Table for ImportAirRoleSetting rows; it supplies the column objects that the
	/// ImportAirRoleSettingDataRow properties read through TypedTable.
	/// </summary>
	[Serializable()]
	[BindingBrowsable(false)]
	public class ImportAirRoleSettingDataTable : CyretixBusinessObjectDataTable, IRdbTable {
		
		/// <summary>
		/// Cached column objects, each null until its accessor property first runs.
		/// </summary>
		private System.Data.DataColumn mImportAirRoleIDColumn;
		
		private System.Data.DataColumn mRoleIDColumn;
		
		private System.Data.DataColumn mNameColumn;
		
		private System.Data.DataColumn mDefaultRepresentationIDColumn;
		
		private System.Data.DataColumn mDefaultImportersDanColumn;
		
		private System.Data.DataColumn mDefaultAgentsDanColumn;
		
		private System.Data.DataColumn mRowVersionColumn;
		
		public ImportAirRoleSettingDataTable() : 
				base() {
		}
		
		protected ImportAirRoleSettingDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
				base(pInfo, pContext) {
		}
		
		/// <summary>
		/// Makes each new row an ImportAirRoleSetting, so Table casts in the row class succeed;
		/// GetRowType must name the same type.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new ImportAirRoleSetting(pRowBuilder);
		}
		
		protected override Type GetRowType() {
			return typeof(ImportAirRoleSetting);
		}
		
		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}
		
		/// <summary>
		/// Lazy lookup: the first call fetches the column by name through GetColumn and caches it,
		/// and later calls return the cached field without another lookup. The six accessors below
		/// work the same way.
		/// </summary>
		public System.Data.DataColumn ImportAirRoleIDColumn {
			get {
				if ((mImportAirRoleIDColumn != null)) {
					return mImportAirRoleIDColumn;
				}
				mImportAirRoleIDColumn = base.GetColumn("ImportAirRoleID", true);
				return mImportAirRoleIDColumn;
			}
		}
		
		public System.Data.DataColumn RoleIDColumn {
			get {
				if ((mRoleIDColumn != null)) {
					return mRoleIDColumn;
				}
				mRoleIDColumn = base.GetColumn("RoleID", true);
				return mRoleIDColumn;
			}
		}
		
		public System.Data.DataColumn NameColumn {
			get {
				if ((mNameColumn != null)) {
					return mNameColumn;
				}
				mNameColumn = base.GetColumn("Name", true);
				return mNameColumn;
			}
		}
		
		public System.Data.DataColumn DefaultRepresentationIDColumn {
			get {
				if ((mDefaultRepresentationIDColumn != null)) {
					return mDefaultRepresentationIDColumn;
				}
				mDefaultRepresentationIDColumn = base.GetColumn("DefaultRepresentationID", true);
				return mDefaultRepresentationIDColumn;
			}
		}
		
		public System.Data.DataColumn DefaultImportersDanColumn {
			get {
				if ((mDefaultImportersDanColumn != null)) {
					return mDefaultImportersDanColumn;
				}
				mDefaultImportersDanColumn = base.GetColumn("DefaultImportersDan", true);
				return mDefaultImportersDanColumn;
			}
		}
		
		public System.Data.DataColumn DefaultAgentsDanColumn {
			get {
				if ((mDefaultAgentsDanColumn != null)) {
					return mDefaultAgentsDanColumn;
				}
				mDefaultAgentsDanColumn = base.GetColumn("DefaultAgentsDan", true);
				return mDefaultAgentsDanColumn;
			}
		}
		
		public System.Data.DataColumn RowVersionColumn {
			get {
				if ((mRowVersionColumn != null)) {
					return mRowVersionColumn;
				}
				mRowVersionColumn = base.GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}
		
		/// <summary>
		/// Builds the mapping to the source table ImportAirRoleSetting owned by "System", with each
		/// of the seven DataColumns mapped to a source column of the same name. Clear runs before
		/// the Add calls so no inherited mapping is left in place.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo tempResult191 = new RdbTableMappingInfo(this);
			tempResult191.SourceOwnerName = "System";
			tempResult191.SourceTableName = "ImportAirRoleSetting";
			tempResult191.ConcurrencyColumnName = "";
			tempResult191.SourceColumnNames = "*";
			DataColumnMappingCollection colMappings = tempResult191.TableMapping.ColumnMappings;
			colMappings.Clear();
			colMappings.Add("ImportAirRoleID", "ImportAirRoleID");
			colMappings.Add("RoleID", "RoleID");
			colMappings.Add("Name", "Name");
			colMappings.Add("DefaultRepresentationID", "DefaultRepresentationID");
			colMappings.Add("DefaultImportersDan", "DefaultImportersDan");
			colMappings.Add("DefaultAgentsDan", "DefaultAgentsDan");
			colMappings.Add("RowVersion", "RowVersion");
			return tempResult191;
		}
		
		/// <summary>
		/// After the base update, RowVersion is mapped to the expression RowVersion+1, so an update
		/// writes the stored value plus one; a row stored with version 4 is written back as 5. The
		/// ocean badge table adds no such entry.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
			base.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
		}
		
		/// <summary>
		/// Reading each accessor here also fills its cached field, so all seven columns are
		/// resolved once the captions are set.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			ImportAirRoleIDColumn.Caption = "ImportAirRoleID";
			RoleIDColumn.Caption = "RoleID";
			NameColumn.Caption = "Name";
			DefaultRepresentationIDColumn.Caption = "DefaultRepresentationID";
			DefaultImportersDanColumn.Caption = "DefaultImportersDan";
			DefaultAgentsDanColumn.Caption = "DefaultAgentsDan";
			RowVersionColumn.Caption = "RowVersion";
		}
	}
	
	/// <summary>
	/// Base for ImportAirRoleSetting; each scalar property has a public Column accessor, a get/set
	/// pair passed through the interceptor, private Impl methods that do the real column access,
	/// and a static EntityColumn descriptor.
	/// </summary>
	[Serializable()]
	public abstract class ImportAirRoleSettingDataRow : CyretixBusinessObject, IRdbEntity {
		
		protected ImportAirRoleSettingDataRow(DataRowBuilder pRowBuilder) : 
				base(pRowBuilder) {
		}
		
		/// <summary>
		/// Casts the owning DataTable; this works because ImportAirRoleSettingDataTable creates
		/// every row of this type through NewRowFromBuilder.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public ImportAirRoleSettingDataTable TypedTable {
			get {
				return ((ImportAirRoleSettingDataTable)(Table));
			}
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			return typeof(ImportAirRoleSettingDataTable);
		}
		
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			get {
				return "";
			}
		}
		
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			get {
				return false;
			}
		}
		
		/// <summary>
		/// Parent role joined through the ImportAirRole_ImportAirRoleSetting relation, which the
		/// setter writes by way of the RoleID column.
		/// </summary>
		[RelationProperty("ImportAirRole_ImportAirRoleSetting", QueryDirection.ParentQuery)]
		public virtual ImportAirRole ImportAirRole {
			get {
				ImportAirRole value = default(ImportAirRole);
				// If GetInterceptor returns true, its out value is the result and the Impl method
				// is not called here; otherwise the getter falls through to the direct read.
				if (this.GetInterceptor<ImportAirRole>("ImportAirRole", new PropertyGetterCore<ImportAirRole>(this.GetImportAirRoleImpl), out value)) {
					return value;
				}
				return GetImportAirRoleImpl();
			}
			set {
				// SetInterceptor returns false when it has not handled the write, and only then
				// does the Impl method run directly.
				if ((this.SetInterceptor<ImportAirRole>("ImportAirRole", value, new PropertySetterCore<ImportAirRole>(this.SetImportAirRoleImpl)) == false)) {
					SetImportAirRoleImpl(value);
				}
			}
		}
		
		private ImportAirRole GetImportAirRoleImpl() {
			return GetParent<ImportAirRole>(EntityRelations.ImportAirRole_ImportAirRoleSetting, PersistenceManager.DefaultQueryStrategy);
		}
		
		/// <summary>
		/// A null role clears the RoleID column; any other role has its own RoleID column value
		/// copied into this row's RoleID. PropertyChanged for "ImportAirRole" is raised on both
		/// paths.
		/// </summary>
		private void SetImportAirRoleImpl(ImportAirRole value) {
			if ((value == null)) {
				base.SetNull(RoleIDColumn);
			}
			else {
				SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("ImportAirRole"));
		}
		
		/// <summary>
		/// Parent Representation joined through DefaultRepresentationID, the only foreign key here
		/// that the getter reads as nullable.
		/// </summary>
		[RelationProperty("Representation_ImportAirRoleSetting", QueryDirection.ParentQuery)]
		public virtual Representation DefaultRepresentation {
			get {
				Representation value = default(Representation);
				if (this.GetInterceptor<Representation>("DefaultRepresentation", new PropertyGetterCore<Representation>(this.GetDefaultRepresentationImpl), out value)) {
					return value;
				}
				return GetDefaultRepresentationImpl();
			}
			set {
				if ((this.SetInterceptor<Representation>("DefaultRepresentation", value, new PropertySetterCore<Representation>(this.SetDefaultRepresentationImpl)) == false)) {
					SetDefaultRepresentationImpl(value);
				}
			}
		}
		
		private Representation GetDefaultRepresentationImpl() {
			return GetParent<Representation>(EntityRelations.Representation_ImportAirRoleSetting, PersistenceManager.DefaultQueryStrategy);
		}
		
		/// <summary>
		/// Works like SetImportAirRoleImpl, but for DefaultRepresentationID and the
		/// representation's RepresentationIDColumn.
		/// </summary>
		private void SetDefaultRepresentationImpl(Representation value) {
			if ((value == null)) {
				base.SetNull(DefaultRepresentationIDColumn);
			}
			else {
				SetColumnValue(DefaultRepresentationIDColumn, value, value.RepresentationIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("DefaultRepresentation"));
		}
		
		/// <summary>
		/// Child badges exposed as a read-only list with no setter; membership changes go through
		/// the badge entities themselves.
		/// </summary>
		[RelationProperty("ImportAirRoleSetting_ImportAirRoleBadge", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<ImportAirRoleBadge> ImportAirRoleBadges {
			get {
				ReadOnlyEntityList<ImportAirRoleBadge> value = default(ReadOnlyEntityList<ImportAirRoleBadge>);
				if (this.GetInterceptor<ReadOnlyEntityList<ImportAirRoleBadge>>("ImportAirRoleBadges", new PropertyGetterCore<ReadOnlyEntityList<ImportAirRoleBadge>>(this.GetImportAirRoleBadgesImpl), out value)) {
					return value;
				}
				return GetImportAirRoleBadgesImpl();
			}
		}
		
		private ReadOnlyEntityList<ImportAirRoleBadge> GetImportAirRoleBadgesImpl() {
			return GetManagedChildren<ImportAirRoleBadge>(EntityRelations.ImportAirRoleSetting_ImportAirRoleBadge);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn ImportAirRoleIDColumn {
			get {
				return TypedTable.ImportAirRoleIDColumn;
			}
		}
		
		/// <summary>
		/// Row identifier: it has a getter but no setter, so it cannot be changed through this
		/// property.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid ImportAirRoleID {
			get {
				System.Guid value = default(System.Guid);
				if (this.GetInterceptor<System.Guid>("ImportAirRoleID", new PropertyGetterCore<System.Guid>(this.GetImportAirRoleIDImpl), out value)) {
					return value;
				}
				return GetImportAirRoleIDImpl();
			}
		}
		
		private System.Guid GetImportAirRoleIDImpl() {
			// The false argument is passed for every non-nullable property; only
			// DefaultRepresentationID passes true.
			return ((System.Guid)(GetColumnValue(ImportAirRoleIDColumn, typeof(System.Guid), false)));
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn RoleIDColumn {
			get {
				return TypedTable.RoleIDColumn;
			}
		}
		
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid RoleID {
			get {
				System.Guid value = default(System.Guid);
				if (this.GetInterceptor<System.Guid>("RoleID", new PropertyGetterCore<System.Guid>(this.GetRoleIDImpl), out value)) {
					return value;
				}
				return GetRoleIDImpl();
			}
			set {
				if ((this.SetInterceptor<System.Guid>("RoleID", value, new PropertySetterCore<System.Guid>(this.SetRoleIDImpl)) == false)) {
					SetRoleIDImpl(value);
				}
			}
		}
		
		private System.Guid GetRoleIDImpl() {
			return ((System.Guid)(GetColumnValue(RoleIDColumn, typeof(System.Guid), false)));
		}
		
		private void SetRoleIDImpl(System.Guid value) {
			SetColumnValue(RoleIDColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn NameColumn {
			get {
				return TypedTable.NameColumn;
			}
		}
		
		/// <summary>
		/// The MaxTextLength attribute declares a 30-character limit for Name; no check happens in
		/// these accessors.
		/// </summary>
		[MaxTextLength(30)]
		[DBDataType(typeof(string))]
		public virtual string Name {
			get {
				string value = default(string);
				if (this.GetInterceptor<string>("Name", new PropertyGetterCore<string>(this.GetNameImpl), out value)) {
					return value;
				}
				return GetNameImpl();
			}
			set {
				if ((this.SetInterceptor<string>("Name", value, new PropertySetterCore<string>(this.SetNameImpl)) == false)) {
					SetNameImpl(value);
				}
			}
		}
		
		private string GetNameImpl() {
			return ((string)(GetColumnValue(NameColumn, typeof(string), false)));
		}
		
		private void SetNameImpl(string value) {
			SetColumnValue(NameColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn DefaultRepresentationIDColumn {
			get {
				return TypedTable.DefaultRepresentationIDColumn;
			}
		}
		
		[DBDataType(typeof(System.Guid))]
		public virtual System.Nullable<System.Guid> DefaultRepresentationID {
			get {
				System.Nullable<System.Guid> value = default(System.Nullable<System.Guid>);
				if (this.GetInterceptor<System.Nullable<System.Guid>>("DefaultRepresentationID", new PropertyGetterCore<System.Nullable<System.Guid>>(this.GetDefaultRepresentationIDImpl), out value)) {
					return value;
				}
				return GetDefaultRepresentationIDImpl();
			}
			set {
				if ((this.SetInterceptor<System.Nullable<System.Guid>>("DefaultRepresentationID", value, new PropertySetterCore<System.Nullable<System.Guid>>(this.SetDefaultRepresentationIDImpl)) == false)) {
					SetDefaultRepresentationIDImpl(value);
				}
			}
		}
		
		/// <summary>
		/// Passes true and casts to Nullable&lt;Guid&gt;, so a database null comes back as a null
		/// value, not as Guid.Empty.
		/// </summary>
		private System.Nullable<System.Guid> GetDefaultRepresentationIDImpl() {
			return ((System.Nullable<System.Guid>)(GetColumnValue(DefaultRepresentationIDColumn, typeof(System.Guid), true)));
		}
		
		/// <summary>
		/// A null value passed in is handed straight to SetColumnValue; unlike
		/// SetDefaultRepresentationImpl, it does not call SetNull and raises no PropertyChanged
		/// event.
		/// </summary>
		private void SetDefaultRepresentationIDImpl(System.Nullable<System.Guid> value) {
			SetColumnValue(DefaultRepresentationIDColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn DefaultImportersDanColumn {
			get {
				return TypedTable.DefaultImportersDanColumn;
			}
		}
		
		[DBDataType(typeof(bool))]
		public virtual bool DefaultImportersDan {
			get {
				bool value = default(bool);
				if (this.GetInterceptor<bool>("DefaultImportersDan", new PropertyGetterCore<bool>(this.GetDefaultImportersDanImpl), out value)) {
					return value;
				}
				return GetDefaultImportersDanImpl();
			}
			set {
				if ((this.SetInterceptor<bool>("DefaultImportersDan", value, new PropertySetterCore<bool>(this.SetDefaultImportersDanImpl)) == false)) {
					SetDefaultImportersDanImpl(value);
				}
			}
		}
		
		private bool GetDefaultImportersDanImpl() {
			return ((bool)(GetColumnValue(DefaultImportersDanColumn, typeof(bool), false)));
		}
		
		private void SetDefaultImportersDanImpl(bool value) {
			SetColumnValue(DefaultImportersDanColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn DefaultAgentsDanColumn {
			get {
				return TypedTable.DefaultAgentsDanColumn;
			}
		}
		
		[DBDataType(typeof(bool))]
		public virtual bool DefaultAgentsDan {
			get {
				bool value = default(bool);
				if (this.GetInterceptor<bool>("DefaultAgentsDan", new PropertyGetterCore<bool>(this.GetDefaultAgentsDanImpl), out value)) {
					return value;
				}
				return GetDefaultAgentsDanImpl();
			}
			set {
				if ((this.SetInterceptor<bool>("DefaultAgentsDan", value, new PropertySetterCore<bool>(this.SetDefaultAgentsDanImpl)) == false)) {
					SetDefaultAgentsDanImpl(value);
				}
			}
		}
		
		private bool GetDefaultAgentsDanImpl() {
			return ((bool)(GetColumnValue(DefaultAgentsDanColumn, typeof(bool), false)));
		}
		
		private void SetDefaultAgentsDanImpl(bool value) {
			SetColumnValue(DefaultAgentsDanColumn, value);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn RowVersionColumn {
			get {
				return TypedTable.RowVersionColumn;
			}
		}
		
		/// <summary>
		/// Version counter that UpdateTableMappingInfo increments in the update statement itself.
		/// </summary>
		[DBDataType(typeof(int))]
		public virtual int RowVersion {
			get {
				int value = default(int);
				if (this.GetInterceptor<int>("RowVersion", new PropertyGetterCore<int>(this.GetRowVersionImpl), out value)) {
					return value;
				}
				return GetRowVersionImpl();
			}
			set {
				if ((this.SetInterceptor<int>("RowVersion", value, new PropertySetterCore<int>(this.SetRowVersionImpl)) == false)) {
					SetRowVersionImpl(value);
				}
			}
		}
		
		private int GetRowVersionImpl() {
			return ((int)(GetColumnValue(RowVersionColumn, typeof(int), false)));
		}
		
		private void SetRowVersionImpl(int value) {
			SetColumnValue(RowVersionColumn, value);
		}
		
		/// <summary>
		/// Static column descriptors for ImportAirRoleSetting. The first boolean flag is true only
		/// for DefaultRepresentationID, the one nullable property, and the second only for
		/// ImportAirRoleID, the row's own ID.
		/// </summary>
		public static readonly EntityColumn ImportAirRoleIDEntityColumn = new EntityColumn(typeof(ImportAirRoleSetting), "ImportAirRoleID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(ImportAirRoleSetting), "RoleID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(ImportAirRoleSetting), "Name", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn DefaultRepresentationIDEntityColumn = new EntityColumn(typeof(ImportAirRoleSetting), "DefaultRepresentationID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn DefaultImportersDanEntityColumn = new EntityColumn(typeof(ImportAirRoleSetting), "DefaultImportersDan", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn DefaultAgentsDanEntityColumn = new EntityColumn(typeof(ImportAirRoleSetting), "DefaultAgentsDan", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ImportAirRoleSetting), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
	}
	
	/// <summary>
	/// Concrete ocean import role that keeps a single ImportOceanRoleSetting in Settings and keeps
	/// it in step with the role when the role is created, cloned and saved.
	/// </summary>
	[SerializableAttribute()]
	public sealed class ImportOceanRole : ImportOceanRoleDataRow, IRole, IModifiedByNameAndTimeStamp {
		
		/// <summary>
		/// Being private, this constructor cannot be called from outside the class; other code
		/// builds rows through the DataRowBuilder overload.
		/// </summary>
		private ImportOceanRole() : 
				base(null) {
		}
		
		public ImportOceanRole(DataRowBuilder pRowBuilder) : 
				base(pRowBuilder) {
		}
		
		/// <summary>
		/// Looks up the RoleType registered under the controller name string, creates the role
		/// under the given organisation, and only then builds its settings, because
		/// ImportOceanRoleSetting.Create takes the finished role.
		/// </summary>
		public static ImportOceanRole Create(PersistenceManager persMgr, Organisation parentOrganisation) {
			RoleType roleType = CYRETIX.Sequoia.SecurityObjectModel.RoleBase.GetRoleTypeByRoleControllerName(@"CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Role.ImportOceanRoleController", persMgr);
			ImportOceanRole tempResult195 = RoleBase.CreateNewRole<ImportOceanRole>(persMgr, roleType, parentOrganisation);
			tempResult195.CreateRoleSettings();
			return tempResult195;
		}
		
		/// <summary>
		/// Copies the role, then clones its settings and points the copy's RoleID at the new role
		/// so the two copies do not share a parent. If Clone does not return an
		/// ImportOceanRoleSetting, the `as` cast yields null and the new role keeps the settings
		/// CloneRole left it with.
		/// </summary>
		public static ImportOceanRole Create(ImportOceanRole roleToCopy) {
			ImportOceanRole newRole = CloneRole(roleToCopy);
			ImportOceanRoleSetting newSetting = (roleToCopy.Settings.Clone() as ImportOceanRoleSetting);
			if ((newSetting != null)) {
				newSetting.RoleID = newRole.RoleID;
				newRole.Settings = newSetting;
			}
			return newRole;
		}
		
		/// <summary>
		/// Called from Create right after the role exists; it replaces Settings with a newly
		/// created setting for this role.
		/// </summary>
		protected override void CreateRoleSettings() {
			ImportOceanRoleSetting importSetting = ImportOceanRoleSetting.Create(this);
			this.Settings = importSetting;
		}
		
		/// <summary>
		/// If this role is in the save list and its Settings object is not, Settings is appended
		/// before the base runs. For example, [role] becomes [role, settings], while a list holding
		/// only settings, or both, is left as it is.
		/// </summary>
		public override void OnPersistenceManagerSaving(IList<Entity> entitiesToSave) {
			EntityList<Entity> entities = new EntityList<Entity>(entitiesToSave);
			if (((entities.Find(delegate(Entity c) {
							return (c == this);
						}) != null) 
						&& (entities.Find(delegate(Entity c) {
							return (c == Settings);
						}) == null))) {
				entitiesToSave.Add(Settings);
			}
			base.OnPersistenceManagerSaving(entitiesToSave);
		}
		
		/// <summary>
		/// Orders roles by RoleName. A role that is not an ImportOceanRole throws
		/// ArgumentException, and only an Equals match returns 0. Two different roles with the same
		/// name return 1 rather than 0, so they never compare as equal.
		/// </summary>
		public override int CompareTo(object pObject) {
			ImportOceanRole role = (pObject as ImportOceanRole);
			if ((role == null)) {
				throw new ArgumentException(string.Format("Comparison failed because object to compare to is not of type {0}", GetType()));
			}
			if (this.Equals(role)) {
				return 0;
			}
			int result = RoleName.CompareTo(role.RoleName);
			if ((result == 0)) {
				result = 1;
			}
			return result;
		}
		
		/// <summary>
		/// Cloning goes through Create(ImportOceanRole), so a cloned role also gets a copy of its
		/// settings.
		/// </summary>
		public override object Clone() {
			return Create(this);
		}
		
		/// <summary>
		/// Explicit IRole member that returns this entity's own PersistenceManager.
		/// </summary>
		PersistenceManager IRole.PersistenceManager {
			get {
				return this.PersistenceManager;
			}
		}
	}
	
	/// <summary>
	/// Badge entity linking an ImportOceanRole to a badge, with audit fields set when it is
	/// created.
	/// </summary>
	[Serializable()]
	public sealed class ImportOceanRoleBadge : ImportOceanRoleBadgeDataRow {
		
		private ImportOceanRoleBadge() : 
				base(null) {
		}
		
		public ImportOceanRoleBadge(DataRowBuilder pRowBuilder) : 
				base(pRowBuilder) {
		}
		
		/// <summary>
		/// Creates the entity through the manager and sets its ID through the indexer, keyed by the
		/// property descriptor's name, to a value from GuidComb.NewComb. CreatedOn takes the local
		/// DateTime.Now; CreatedBy is set only when WindowsIdentity.GetCurrent returns an identity
		/// and otherwise keeps its default. AddToManager runs last, after these fields are filled
		/// in.
		/// </summary>
		public static ImportOceanRoleBadge Create(PersistenceManager pManager) {
			ImportOceanRoleBadge entityInstance = pManager.CreateEntity<ImportOceanRoleBadge>();
			entityInstance[EntityPropertyDescriptors.ImportOceanRoleBadge.ImportOceanRoleBadgeID.Name] = CYRETIX.Common.GuidComb.NewComb();
			entityInstance.CreatedOn = System.DateTime.Now;
			System.Security.Principal.WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent();
			if ((identity != null)) {
				entityInstance.CreatedBy = identity.Name;
			}
			entityInstance.AddToManager();
			return entityInstance;
		}
	}
	
	/// <summary>
	/// Table for ImportOceanRoleBadge rows, built the same way as ImportAirRoleSettingDataTable:
	/// lazily cached columns and a one-to-one column mapping.
	/// </summary>
	[Serializable()]
	[BindingBrowsable(false)]
	public class ImportOceanRoleBadgeDataTable : CyretixBusinessObjectDataTable, IRdbTable {
		
		private System.Data.DataColumn mImportOceanRoleBadgeIDColumn;
		
		private System.Data.DataColumn mImportOceanRoleIDColumn;
		
		private System.Data.DataColumn mBadgeIDColumn;
		
		private System.Data.DataColumn mCreatedOnColumn;
		
		private System.Data.DataColumn mCreatedByColumn;
		
		private System.Data.DataColumn mRowVersionColumn;
		
		public ImportOceanRoleBadgeDataTable() : 
				base() {
		}
		
		protected ImportOceanRoleBadgeDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
				base(pInfo, pContext) {
		}
		
		/// <summary>
		/// Must agree with GetRowType, so that rows cast back as ImportOceanRoleBadge.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new ImportOceanRoleBadge(pRowBuilder);
		}
		
		protected override Type GetRowType() {
			return typeof(ImportOceanRoleBadge);
		}
		
		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}
		
		/// <summary>
		/// The first call fetches the column through GetColumn and caches it; the other five
		/// accessors follow the same pattern.
		/// </summary>
		public System.Data.DataColumn ImportOceanRoleBadgeIDColumn {
			get {
				if ((mImportOceanRoleBadgeIDColumn != null)) {
					return mImportOceanRoleBadgeIDColumn;
				}
				mImportOceanRoleBadgeIDColumn = base.GetColumn("ImportOceanRoleBadgeID", true);
				return mImportOceanRoleBadgeIDColumn;
			}
		}
		
		public System.Data.DataColumn ImportOceanRoleIDColumn {
			get {
				if ((mImportOceanRoleIDColumn != null)) {
					return mImportOceanRoleIDColumn;
				}
				mImportOceanRoleIDColumn = base.GetColumn("ImportOceanRoleID", true);
				return mImportOceanRoleIDColumn;
			}
		}
		
		public System.Data.DataColumn BadgeIDColumn {
			get {
				if ((mBadgeIDColumn != null)) {
					return mBadgeIDColumn;
				}
				mBadgeIDColumn = base.GetColumn("BadgeID", true);
				return mBadgeIDColumn;
			}
		}
		
		public System.Data.DataColumn CreatedOnColumn {
			get {
				if ((mCreatedOnColumn != null)) {
					return mCreatedOnColumn;
				}
				mCreatedOnColumn = base.GetColumn("CreatedOn", true);
				return mCreatedOnColumn;
			}
		}
		
		public System.Data.DataColumn CreatedByColumn {
			get {
				if ((mCreatedByColumn != null)) {
					return mCreatedByColumn;
				}
				mCreatedByColumn = base.GetColumn("CreatedBy", true);
				return mCreatedByColumn;
			}
		}
		
		public System.Data.DataColumn RowVersionColumn {
			get {
				if ((mRowVersionColumn != null)) {
					return mRowVersionColumn;
				}
				mRowVersionColumn = base.GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}
		
		/// <summary>
		/// Maps the six columns one-to-one onto the source table ImportOceanRoleBadge owned by
		/// "System", clearing any earlier mappings first.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo tempResult201 = new RdbTableMappingInfo(this);
			tempResult201.SourceOwnerName = "System";
			tempResult201.SourceTableName = "ImportOceanRoleBadge";
			tempResult201.ConcurrencyColumnName = "";
			tempResult201.SourceColumnNames = "*";
			DataColumnMappingCollection colMappings = tempResult201.TableMapping.ColumnMappings;
			colMappings.Clear();
			colMappings.Add("ImportOceanRoleBadgeID", "ImportOceanRoleBadgeID");
			colMappings.Add("ImportOceanRoleID", "ImportOceanRoleID");
			colMappings.Add("BadgeID", "BadgeID");
			colMappings.Add("CreatedOn", "CreatedOn");
			colMappings.Add("CreatedBy", "CreatedBy");
			colMappings.Add("RowVersion", "RowVersion");
			return tempResult201;
		}
		
		/// <summary>
		/// Adds nothing beyond the base update, so RowVersion gets no increment expression here.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		
		/// <summary>
		/// Sets each caption to its column name; reading the accessors also caches all six columns.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			ImportOceanRoleBadgeIDColumn.Caption = "ImportOceanRoleBadgeID";
			ImportOceanRoleIDColumn.Caption = "ImportOceanRoleID";
			BadgeIDColumn.Caption = "BadgeID";
			CreatedOnColumn.Caption = "CreatedOn";
			CreatedByColumn.Caption = "CreatedBy";
			RowVersionColumn.Caption = "RowVersion";
		}
	}
}
