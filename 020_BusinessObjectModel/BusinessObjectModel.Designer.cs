using CYRETIX.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using FensaFen.Util;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Strongly typed Business Object base implementation used by all ExportAirRoleBadge instances
	/// </summary>
	[BindingBrowsable(false), Serializable]
	public class ExportAirRoleBadgeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		#region Private Data
		// Columns
		private DataColumn mExportAirRoleBadgeIDColumn;
		private DataColumn mExportAirRoleIDColumn;
		private DataColumn mBadgeIDColumn;
		private DataColumn mCreatedOnColumn;
		private DataColumn mCreatedByColumn;
		private DataColumn mRowVersionColumn;
		#endregion
		
		#region Constructors
		/// <summary>
		///  Constructor used when creating new tables internally.
		/// </summary>
		public ExportAirRoleBadgeDataTable() : base() {
		}
		
		/// <summary>
		/// Constructor used during Serialization, can't be public beause automatically
		/// invoked by .NET framework
		/// </summary>
		/// <param name="pInfo"></param>
		/// <param name="pContext"></param>
		protected ExportAirRoleBadgeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
		}
		
		/// <summary>
		/// Called when reading a row of data to determine build type to use for new row.
		/// </summary>
		/// <param name="pRowBuilder"></param>
		/// <returns></returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new ExportAirRoleBadge(pRowBuilder);
		}
		
		/// <summary>
		/// Called to get the type to use for a new strongly typed row.
		/// </summary>
		protected override Type GetRowType() {
			return typeof(ExportAirRoleBadge);
		}
		#endregion
		
		#region Public Properties
		/// <summary>
		/// Name of the related DataSourceKey
		/// </summary>
		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}
		
		/// <summary>
		/// Gets the column ExportAirRoleBadgeID.
		/// </summary>
		public DataColumn ExportAirRoleBadgeIDColumn {
			get {
				if ((mExportAirRoleBadgeIDColumn != null)) {
					return mExportAirRoleBadgeIDColumn;
				}
				mExportAirRoleBadgeIDColumn = GetColumn("ExportAirRoleBadgeID", true);
				return mExportAirRoleBadgeIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the column ExportAirRoleID.
		/// </summary>
		public DataColumn ExportAirRoleIDColumn {
			get {
				if ((mExportAirRoleIDColumn != null)) {
					return mExportAirRoleIDColumn;
				}
				mExportAirRoleIDColumn = GetColumn("ExportAirRoleID", true);
				return mExportAirRoleIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the column BadgeID.
		/// </summary>
		public DataColumn BadgeIDColumn {
			get {
				if ((mBadgeIDColumn != null)) {
					return mBadgeIDColumn;
				}
				mBadgeIDColumn = GetColumn("BadgeID", true);
				return mBadgeIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the column CreatedOn.
		/// </summary>
		public DataColumn CreatedOnColumn {
			get {
				if ((mCreatedOnColumn != null)) {
					return mCreatedOnColumn;
				}
				mCreatedOnColumn = GetColumn("CreatedOn", true);
				return mCreatedOnColumn;
			}
		}
		
		/// <summary>
		/// Gets the column CreatedBy.
		/// </summary>
		public DataColumn CreatedByColumn {
			get {
				if ((mCreatedByColumn != null)) {
					return mCreatedByColumn;
				}
				mCreatedByColumn = GetColumn("CreatedBy", true);
				return mCreatedByColumn;
			}
		}
		
		/// <summary>
		/// Gets the column RowVersion.
		/// </summary>
		public DataColumn RowVersionColumn {
			get {
				if ((mRowVersionColumn != null)) {
					return mRowVersionColumn;
				}
				mRowVersionColumn = GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}
		#endregion
		
		#region Protected Methods
		/// <summary>
		/// Creates the TableMappingInfo for use with a datastore mapping
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			var tableMappingInfo = new RdbTableMappingInfo(this);
			tableMappingInfo.SourceOwnerName = "System";
			tableMappingInfo.SourceTableName = "ExportAirRoleBadge";
			tableMappingInfo.ConcurrencyColumnName = "";
			tableMappingInfo.SourceColumnNames = "*";
			var d0 = tableMappingInfo.TableMapping.ColumnMappings;
			d0.Clear();
			d0.Add("ExportAirRoleBadgeID", "ExportAirRoleBadgeID");
			d0.Add("ExportAirRoleID", "ExportAirRoleID");
			d0.Add("BadgeID", "BadgeID");
			d0.Add("CreatedOn", "CreatedOn");
			d0.Add("CreatedBy", "CreatedBy");
			d0.Add("RowVersion", "RowVersion");
			return tableMappingInfo;
		}
		
		/// <summary>
		/// Allows TableMappingInfo to be customized with additional information after base creation or after
		/// mappingInfo has been reset from its saved state.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		
		/// <summary>
		/// Defines the per-row Properties and column relationsip used by the DataContextDesigner
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			ExportAirRoleBadgeIDColumn.Caption = "ExportAirRoleBadgeID";
			ExportAirRoleIDColumn.Caption = "ExportAirRoleID";
			BadgeIDColumn.Caption = "BadgeID";
			CreatedOnColumn.Caption = "CreatedOn";
			CreatedByColumn.Caption = "CreatedBy";
			RowVersionColumn.Caption = "RowVersion";
		}
		#endregion
	}
	
	#region ExportAirRoleBadge
	/// <summary>
	/// Strongly typed class that represents a single ExportAirRoleBadge
	/// </summary>
	[Serializable]
	public abstract class ExportAirRoleBadgeDataRow : CYRETIXBusinessObject, IRdbEntity {
		
		#region Constructors
		/// <summary>
		/// Constructor used when creating rows.
		/// </summary>
		protected ExportAirRoleBadgeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}
		#endregion
		
		#region Public Properties
		/// <summary>
		/// Gets the strongly typed table instance to which this row belongs.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public new ExportAirRoleBadgeDataTable TypedTable {
			get {
				return ((ExportAirRoleBadgeDataTable)(base.Table));
			}
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			return typeof(ExportAirRoleBadgeDataTable);
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual string SqlWhereClause {
			get {
				return "";
			}
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct {
			get {
				return false;
			}
		}
		
		/// <summary>
		/// Gets/sets the related Badge.
		/// </summary>
		[RelationProperty("Badge_ExportAirRoleBadge", QueryDirection.ParentQuery)]
		public virtual Badge Badge {
			get {
				Badge result;
				if (GetInterceptor<Badge>("Badge", new PropertyGetterCore<Badge>(GetBadgeImpl), out result)) {
					return result;
				}
				return GetBadgeImpl();
			}
			set {
				if (!SetInterceptor<Badge>("Badge", value, new PropertySetterCore<Badge>(SetBadgeImpl))) {
					SetBadgeImpl(value);
				}
			}
		}
		
		private Badge GetBadgeImpl() {
			return GetParent<Badge>(EntityRelations.Badge_ExportAirRoleBadge, PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetBadgeImpl(Badge value) {
			if ((value == null)) {
				SetNull(BadgeIDColumn);
			}
			else {
				SetColumnValue(BadgeIDColumn, value, value.BadgeIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("Badge"));
		}
		/// <summary>
		/// Gets/sets the related ExportAirRoleSetting.
		/// </summary>
		[RelationProperty("ExportAirRoleSetting_ExportAirRoleBadge", QueryDirection.ParentQuery)]
		public virtual ExportAirRoleSetting ExportAirRoleSetting {
			get {
				ExportAirRoleSetting result;
				if (GetInterceptor<ExportAirRoleSetting>("ExportAirRoleSetting", new PropertyGetterCore<ExportAirRoleSetting>(GetExportAirRoleSettingImpl), out result)) {
					return result;
				}
				return GetExportAirRoleSettingImpl();
			}
			set {
				if (!SetInterceptor<ExportAirRoleSetting>("ExportAirRoleSetting", value, new PropertySetterCore<ExportAirRoleSetting>(SetExportAirRoleSettingImpl))) {
					SetExportAirRoleSettingImpl(value);
				}
			}
		}
		
		private ExportAirRoleSetting GetExportAirRoleSettingImpl() {
			return GetParent<ExportAirRoleSetting>(EntityRelations.ExportAirRoleSetting_ExportAirRoleBadge, PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetExportAirRoleSettingImpl(ExportAirRoleSetting value) {
			if ((value == null)) {
				SetNull(ExportAirRoleIDColumn);
			}
			else {
				SetColumnValue(ExportAirRoleIDColumn, value, value.ExportAirRoleIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("ExportAirRoleSetting"));
		}
		#endregion
		
		#region Public Column Wrappers
		/// <summary>
		/// Gets the column object for ExportAirRoleBadgeID.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ExportAirRoleBadgeIDColumn {
			get {
				return TypedTable.ExportAirRoleBadgeIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the value of the ExportAirRoleBadgeID column.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid ExportAirRoleBadgeID {
			get {
				Guid result;
				if (GetInterceptor<Guid>("ExportAirRoleBadgeID", new PropertyGetterCore<Guid>(GetExportAirRoleBadgeIDImpl), out result)) {
					return result;
				}
				return GetExportAirRoleBadgeIDImpl();
			}
		}
		
		private Guid GetExportAirRoleBadgeIDImpl() {
			return ((Guid)(GetColumnValue(ExportAirRoleBadgeIDColumn, typeof(Guid), false)));
		}
		
		/// <summary>
		/// Gets the column object for ExportAirRoleID.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ExportAirRoleIDColumn {
			get {
				return TypedTable.ExportAirRoleIDColumn;
			}
		}
		
		/// <summary>
		/// Gets/sets the value of the ExportAirRoleID column.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid ExportAirRoleID {
			get {
				Guid result;
				if (GetInterceptor<Guid>("ExportAirRoleID", new PropertyGetterCore<Guid>(GetExportAirRoleIDImpl), out result)) {
					return result;
				}
				return GetExportAirRoleIDImpl();
			}
			set {
				if (!SetInterceptor<Guid>("ExportAirRoleID", value, new PropertySetterCore<Guid>(SetExportAirRoleIDImpl))) {
					SetExportAirRoleIDImpl(value);
				}
			}
		}
		
		private Guid GetExportAirRoleIDImpl() {
			return ((Guid)(GetColumnValue(ExportAirRoleIDColumn, typeof(Guid), false)));
		}
		
		private void SetExportAirRoleIDImpl(Guid value) {
			SetColumnValue(ExportAirRoleIDColumn, value);
		}
		
		/// <summary>
		/// Gets the column object for BadgeID.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn BadgeIDColumn {
			get {
				return TypedTable.BadgeIDColumn;
			}
		}
		
		/// <summary>
		/// Gets/sets the value of the BadgeID column.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid BadgeID {
			get {
				Guid result;
				if (GetInterceptor<Guid>("BadgeID", new PropertyGetterCore<Guid>(GetBadgeIDImpl), out result)) {
					return result;
				}
				return GetBadgeIDImpl();
			}
			set {
				if (!SetInterceptor<Guid>("BadgeID", value, new PropertySetterCore<Guid>(SetBadgeIDImpl))) {
					SetBadgeIDImpl(value);
				}
			}
		}
		
		private Guid GetBadgeIDImpl() {
			return ((Guid)(GetColumnValue(BadgeIDColumn, typeof(Guid), false)));
		}
		
		private void SetBadgeIDImpl(Guid value) {
			SetColumnValue(BadgeIDColumn, value);
		}
		
		/// <summary>
		/// Gets the column object for CreatedOn.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CreatedOnColumn {
			get {
				return TypedTable.CreatedOnColumn;
			}
		}
		
		/// <summary>
		/// Gets/sets the value of the CreatedOn column.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime CreatedOn {
			get {
				DateTime result;
				if (GetInterceptor<DateTime>("CreatedOn", new PropertyGetterCore<DateTime>(GetCreatedOnImpl), out result)) {
					return result;
				}
				return GetCreatedOnImpl();
			}
			set {
				if (!SetInterceptor<DateTime>("CreatedOn", value, new PropertySetterCore<DateTime>(SetCreatedOnImpl))) {
					SetCreatedOnImpl(value);
				}
			}
		}
		
		private DateTime GetCreatedOnImpl() {
			return ((DateTime)(GetColumnValue(CreatedOnColumn, typeof(DateTime), false)));
		}
		
		private void SetCreatedOnImpl(DateTime value) {
			SetColumnValue(CreatedOnColumn, value);
		}
		
		/// <summary>
		/// Gets the column object for CreatedBy.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CreatedByColumn {
			get {
				return TypedTable.CreatedByColumn;
			}
		}
		
		/// <summary>
		/// Gets/sets the value of the CreatedBy column.
		/// </summary>
		[MaxTextLength(85), DBDataType(typeof(string))]
		public virtual string CreatedBy {
			get {
				string result;
				if (GetInterceptor<string>("CreatedBy", new PropertyGetterCore<string>(GetCreatedByImpl), out result)) {
					return result;
				}
				return GetCreatedByImpl();
			}
			set {
				if (!SetInterceptor<string>("CreatedBy", value, new PropertySetterCore<string>(SetCreatedByImpl))) {
					SetCreatedByImpl(value);
				}
			}
		}
		
		private string GetCreatedByImpl() {
			return ((string)(GetColumnValue(CreatedByColumn, typeof(string), false)));
		}
		
		private void SetCreatedByImpl(string value) {
			SetColumnValue(CreatedByColumn, value);
		}
		
		/// <summary>
		/// Gets the column object for RowVersion.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn {
			get {
				return TypedTable.RowVersionColumn;
			}
		}
		
		/// <summary>
		/// Gets/sets the value of the RowVersion column.
		/// </summary>
		[DBDataType(typeof(int))]
		public virtual int RowVersion {
			get {
				int result;
				if (GetInterceptor<int>("RowVersion", new PropertyGetterCore<int>(GetRowVersionImpl), out result)) {
					return result;
				}
				return GetRowVersionImpl();
			}
			set {
				if (!SetInterceptor<int>("RowVersion", value, new PropertySetterCore<int>(SetRowVersionImpl))) {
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
		#endregion

		#region EntityColumns
		/// <summary>
		/// Returns an EntityColumn for the ExportAirRoleBadgeID column.
		/// </summary>
		public static readonly EntityColumn ExportAirRoleBadgeIDEntityColumn = new EntityColumn(typeof(ExportAirRoleBadge), "ExportAirRoleBadgeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Returns an EntityColumn for the ExportAirRoleID column.
		/// </summary>
		public static readonly EntityColumn ExportAirRoleIDEntityColumn = new EntityColumn(typeof(ExportAirRoleBadge), "ExportAirRoleID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Returns an EntityColumn for the BadgeID column.
		/// </summary>
		public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(ExportAirRoleBadge), "BadgeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Returns an EntityColumn for the CreatedOn column.
		/// </summary>
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ExportAirRoleBadge), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Returns an EntityColumn for the CreatedBy column.
		/// </summary>
		public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ExportAirRoleBadge), "CreatedBy", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Returns an EntityColumn for the RowVersion column.
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ExportAirRoleBadge), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
	}
	#endregion
	
	#region ExportAirRoleDataTable
	/// <summary>
	/// Strongly typed Business Object base implementation used by all ExportAirRole instances
	/// </summary>
	[BindingBrowsable(false), Serializable]
	public class ExportAirRoleDataTable : RoleBaseDataTable, IRdbTable {
		#region Private Data
		// Columns
		private DataColumn mExportAirRoleIDColumn;
		private DataColumn mRoleTypeIDColumn;
		private DataColumn mRoleNameColumn;
		private DataColumn mOrganisationIDColumn;
		private DataColumn mPrintClientNameColumn;
		private DataColumn mDescriptionColumn;
		private DataColumn mRoleSettingsColumn;
		private DataColumn mCreatedOnColumn;
		private DataColumn mCreatedByColumn;
		private DataColumn mModifiedOnColumn;
		private DataColumn mModifiedByColumn;
		private DataColumn mRowVersionColumn;
		#endregion
		
		#region Constructors
		/// <summary>
		///  Constructor used when creating new tables internally.
		/// </summary>
		public ExportAirRoleDataTable() : base() {
		}
		
		/// <summary>
		/// Constructor used during Serialization, can't be public beause automatically
		/// invoked by .NET framework
		/// </summary>
		/// <param name="pInfo"></param>
		/// <param name="pContext"></param>
		protected ExportAirRoleDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
		}
		
		/// <summary>
		/// Called when reading a row of data to determine build type to use for new row.
		/// </summary>
		/// <param name="pRowBuilder"></param>
		/// <returns></returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new ExportAirRole(pRowBuilder);
		}
		
		/// <summary>
		/// Called to get the type to use for a new strongly typed row.
		/// </summary>
		protected override Type GetRowType() {
			return typeof(ExportAirRole);
		}
		#endregion
		
		#region Public Properties
		/// <summary>
		/// Name of the related DataSourceKey
		/// </summary>
		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}
		
		/// <summary>
		/// Gets the column ExportAirRoleID.
		/// </summary>
		public DataColumn ExportAirRoleIDColumn {
			get {
				if ((mExportAirRoleIDColumn != null)) {
					return mExportAirRoleIDColumn;
				}
				mExportAirRoleIDColumn = GetColumn("ExportAirRoleID", true);
				return mExportAirRoleIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the column RoleTypeID.
		/// </summary>
		public DataColumn RoleTypeIDColumn {
			get {
				if ((mRoleTypeIDColumn != null)) {
					return mRoleTypeIDColumn;
				}
				mRoleTypeIDColumn = GetColumn("RoleTypeID", true);
				return mRoleTypeIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the column RoleName.
		/// </summary>
		public DataColumn RoleNameColumn {
			get {
				if ((mRoleNameColumn != null)) {
					return mRoleNameColumn;
				}
				mRoleNameColumn = GetColumn("RoleName", true);
				return mRoleNameColumn;
			}
		}
		
		/// <summary>
		/// Gets the column OrganisationID.
		/// </summary>
		public DataColumn OrganisationIDColumn {
			get {
				if ((mOrganisationIDColumn != null)) {
					return mOrganisationIDColumn;
				}
				mOrganisationIDColumn = GetColumn("OrganisationID", true);
				return mOrganisationIDColumn;
			}
		}
		
		/// <summary>
		/// Gets the column PrintClientName.
		/// </summary>
		public DataColumn PrintClientNameColumn {
			get {
				if ((mPrintClientNameColumn != null)) {
					return mPrintClientNameColumn;
				}
				mPrintClientNameColumn = GetColumn("PrintClientName", true);
				return mPrintClientNameColumn;
			}
		}
		
		/// <summary>
		/// Gets the column Description.
		/// </summary>
		public DataColumn DescriptionColumn {
			get {
				if ((mDescriptionColumn != null)) {
					return mDescriptionColumn;
				}
				mDescriptionColumn = GetColumn("Description", true);
				return mDescriptionColumn;
			}
		}
		
		/// <summary>
		/// Gets the column RoleSettings.
		/// </summary>
		public DataColumn RoleSettingsColumn {
			get {
				if ((mRoleSettingsColumn != null)) {
					return mRoleSettingsColumn;
				}
				mRoleSettingsColumn = GetColumn("RoleSettings", true);
				return mRoleSettingsColumn;
			}
		}
		
		/// <summary>
		/// Gets the column CreatedOn.
		/// </summary>
		public DataColumn CreatedOnColumn {
			get {
				if ((mCreatedOnColumn != null)) {
					return mCreatedOnColumn;
				}
				mCreatedOnColumn = GetColumn("CreatedOn", true);
				return mCreatedOnColumn;
			}
		}
		
		/// <summary>
		/// Gets the column CreatedBy.
		/// </summary>
		public DataColumn CreatedByColumn {
			get {
				if ((mCreatedByColumn != null)) {
					return mCreatedByColumn;
				}
				mCreatedByColumn = GetColumn("CreatedBy", true);
				return mCreatedByColumn;
			}
		}
		
		/// <summary>
		/// Gets the column ModifiedOn.
		/// </summary>
		public DataColumn ModifiedOnColumn {
			get {
				if ((mModifiedOnColumn != null)) {
					return mModifiedOnColumn;
				}
				mModifiedOnColumn = GetColumn("ModifiedOn", true);
				return mModifiedOnColumn;
			}
		}
		
		/// <summary>
		/// Gets the column ModifiedBy.
		/// </summary>
		public DataColumn ModifiedByColumn {
			get {
				if ((mModifiedByColumn != null)) {
					return mModifiedByColumn;
				}
				mModifiedByColumn = GetColumn("ModifiedBy", true);
				return mModifiedByColumn;
			}
		}
		
		/// <summary>
		/// Gets the column RowVersion.
		/// </summary>
		public DataColumn RowVersionColumn {
			get {
				if ((mRowVersionColumn != null)) {
					return mRowVersionColumn;
				}
				mRowVersionColumn = GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}
		#endregion
		
		#region Protected Methods
		/// <summary>
		/// Creates the TableMappingInfo for use with a datastore mapping
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			var tableMappingInfo = new RdbTableMappingInfo(this);
			tableMappingInfo.SourceOwnerName = "System";
			tableMappingInfo.SourceTableName = "Role";
			tableMappingInfo.ConcurrencyColumnName = "RowVersion";
			tableMappingInfo.SourceColumnNames = "*";
			var d0 = tableMappingInfo.TableMapping.ColumnMappings;
			d0.Clear();
			d0.Add("RoleID", "ExportAirRoleID");
			d0.Add("RoleTypeID", "RoleTypeID");
			d0.Add("RoleName", "RoleName");
			d0.Add("OrganisationID", "OrganisationID");
			d0.Add("PrintClientName", "PrintClientName");
			d0.Add("Description", "Description");
			d0.Add("RoleSettings", "RoleSettings");
			d0.Add("CreatedOn", "CreatedOn");
			d0.Add("CreatedBy", "CreatedBy");
			d0.Add("ModifiedOn", "ModifiedOn");
			d0.Add("ModifiedBy", "ModifiedBy");
			d0.Add("RowVersion", "RowVersion");
			return tableMappingInfo;
		}
		
		/// <summary>
		/// Allows TableMappingInfo to be customized with additional information after base creation or after
		/// mappingInfo has been reset from its saved state.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		
		/// <summary>
		/// Defines the per-row Properties and column relationsip used by the DataContextDesigner
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			ExportAirRoleIDColumn.Caption = "RoleID";
			RoleTypeIDColumn.Caption = "RoleTypeID";
			RoleNameColumn.Caption = "RoleName";
			OrganisationIDColumn.Caption = "OrganisationID";
			PrintClientNameColumn.Caption = "PrintClientName";
			DescriptionColumn.Caption = "Description";
			RoleSettingsColumn.Caption = "RoleSettings";
			CreatedOnColumn.Caption = "CreatedOn";
			CreatedByColumn.Caption = "CreatedBy";
			ModifiedOnColumn.Caption = "ModifiedOn";
			ModifiedByColumn.Caption = "ModifiedBy";
			RowVersionColumn.Caption = "RowVersion";
		}
		#endregion
	}
	#endregion
}
