using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	///  ImportOceanRoleSetting Entity
	/// </summary>
	[Serializable]
	[BindingBrowsable(false)]
	public class ImportOceanRoleSettingDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		public ImportOceanRoleSettingDataTable () : base () {
		}

		protected ImportOceanRoleSettingDataTable (SerializationInfo info, StreamingContext context) : base(info, context) {
		}

		protected sealed override DataRow NewRowFromBuilder (DataRowBuilder rowBuilder) {
			return new ImportOceanRoleSetting(rowBuilder);
		}

		protected sealed override Type GetRowType () {
			return typeof(ImportOceanRoleSetting);
		}

		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}

		#region Column Properties

		private DataColumn mImportOceanRoleIDColumn;
		public DataColumn ImportOceanRoleIDColumn {
			get {
				if(mImportOceanRoleIDColumn != null) return mImportOceanRoleIDColumn;
				mImportOceanRoleIDColumn = GetColumn("ImportOceanRoleID", true);
				return mImportOceanRoleIDColumn;
			}
		}

		private DataColumn mRoleIDColumn;
		public DataColumn RoleIDColumn {
			get {
				if(mRoleIDColumn != null) return mRoleIDColumn;
				mRoleIDColumn = GetColumn("RoleID", true);
				return mRoleIDColumn;
			}
		}

		private DataColumn mNameColumn;
		public DataColumn NameColumn {
			get {
				if(mNameColumn != null) return mNameColumn;
				mNameColumn = GetColumn("Name", true);
				return mNameColumn;
			}
		}

		private DataColumn mDefaultRepresentationIDColumn;
		public DataColumn DefaultRepresentationIDColumn {
			get {
				if(mDefaultRepresentationIDColumn != null) return mDefaultRepresentationIDColumn;
				mDefaultRepresentationIDColumn = GetColumn("DefaultRepresentationID", true);
				return mDefaultRepresentationIDColumn;
			}
		}

		private DataColumn mRowVersionColumn;
		public DataColumn RowVersionColumn {
			get {
				if(mRowVersionColumn != null) return mRowVersionColumn;
				mRowVersionColumn = GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}

		#endregion Column Properties

		#region Table Mapping

		protected sealed override TableMappingInfo CreateTableMappingInfo () {
			RdbTableMappingInfo result = new RdbTableMappingInfo(this) {SourceOwnerName = "System", SourceTableName = "ImportOceanRoleSetting"};
			result.ConcurrencyColumnName = "RowVersion";
			result.SourceColumnNames = "*";
			DataColumnMappingCollection cmap = result.TableMapping.ColumnMappings;
			cmap.Clear();
			cmap.Add("ImportOceanRoleID","ImportOceanRoleID");
			cmap.Add("RoleID","RoleID");
			cmap.Add("Name","Name");
			cmap.Add("DefaultRepresentationID","DefaultRepresentationID");
			cmap.Add("RowVersion","RowVersion");
			return result;
		}

		protected override void UpdateTableMappingInfo () {
			base.UpdateTableMappingInfo();
		}

		#endregion

		public override void InitColumnProperties() {
			base.InitColumnProperties();
			ImportOceanRoleIDColumn.Caption = "ImportOceanRoleID";
			RoleIDColumn.Caption = "RoleID";
			NameColumn.Caption = "Name";
			DefaultRepresentationIDColumn.Caption = "DefaultRepresentationID";
			RowVersionColumn.Caption = "RowVersion";
		}
	}

	/// <summary>
	/// Base class for ImportOceanRoleSetting that defines typed properties for each column in the ImportOceanRoleSetting Entity
	/// </summary>
	[Serializable]
	public abstract class ImportOceanRoleSettingDataRow : CYRETIXBusinessObject, IRdbEntity {
		protected ImportOceanRoleSettingDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) {}

		[BindingBrowsable(false)][EditorBrowsable(EditorBrowsableState.Advanced)]
		public ImportOceanRoleSettingDataTable TypedTable {get {return (ImportOceanRoleSettingDataTable)base.Table;}}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			return typeof(ImportOceanRoleSettingDataTable);
		}

		[BindingBrowsable(false)][EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {get {return "";}}
		[BindingBrowsable(false)][EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {get {return false;}}

		#region Relation Properties

		[RelationProperty("ImportOceanRole_ImportOceanRoleSetting", QueryDirection.ParentQuery)]
		public virtual ImportOceanRole ImportOceanRole {
			get {
				ImportOceanRole result;
				if(GetInterceptor("ImportOceanRole", () => GetImportOceanRoleImpl(), out result)) return result;
				return GetImportOceanRoleImpl();
			}
			set {
				if (!SetInterceptor("ImportOceanRole", value, SetImportOceanRoleImpl)) {
					SetImportOceanRoleImpl(value);
				}
			}
		}

		private ImportOceanRole GetImportOceanRoleImpl() {
			return GetParent<ImportOceanRole>(EntityRelations.ImportOceanRole_ImportOceanRoleSetting, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetImportOceanRoleImpl(ImportOceanRole value) {
			if (value == null) SetNull(RoleIDColumn);
			else SetColumnValue(RoleIDColumn, value, value.ImportOceanRoleIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("ImportOceanRole"));
		}

		[RelationProperty("Representation_ImportOceanRoleSetting", QueryDirection.ParentQuery)]
		public virtual Representation Representation {
			get {
				Representation result;
				if(GetInterceptor("Representation", () => GetRepresentationImpl(), out result)) return result;
				return GetRepresentationImpl();
			}
			set {
				if (!SetInterceptor("Representation", value, SetRepresentationImpl)) {
					SetRepresentationImpl(value);
				}
			}
		}

		private Representation GetRepresentationImpl() {
			return GetParent<Representation>(EntityRelations.Representation_ImportOceanRoleSetting, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetRepresentationImpl(Representation value) {
			if (value == null) SetNull(DefaultRepresentationIDColumn);
			else SetColumnValue(DefaultRepresentationIDColumn, value, value.RepresentationIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("Representation"));
		}

		[RelationProperty("ImportOceanRoleSetting_ImportOceanRoleBadge", QueryDirection.ChildQuery)]
		protected virtual ReadOnlyEntityList<ImportOceanRoleBadge> ImportOceanRoleBadges {
			get {
				ReadOnlyEntityList<ImportOceanRoleBadge> result;
				if(GetInterceptor("ImportOceanRoleBadges", () => GetImportOceanRoleBadgesImpl(), out result)) return result;
				return GetImportOceanRoleBadgesImpl();
			}
		}

		private ReadOnlyEntityList<ImportOceanRoleBadge> GetImportOceanRoleBadgesImpl() {
			return GetManagedChildren<ImportOceanRoleBadge>(EntityRelations.ImportOceanRoleSetting_ImportOceanRoleBadge);
		}

		#endregion Relation Properties

		#region Column Properties

		[BindingBrowsable(false)][EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ImportOceanRoleIDColumn {
			get {return TypedTable.ImportOceanRoleIDColumn;}
		}

		[DBDataType(typeof(Guid))]
		public virtual Guid ImportOceanRoleID {
			get {
				Guid result;
				if(GetInterceptor("ImportOceanRoleID", () => GetImportOceanRoleIDImpl(), out result)) return result;
				return GetImportOceanRoleIDImpl();
			}
		}

		private Guid GetImportOceanRoleIDImpl() {
			return (Guid)GetColumnValue(ImportOceanRoleIDColumn, typeof(Guid), false);
		}

		[BindingBrowsable(false)][EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RoleIDColumn {
			get {return TypedTable.RoleIDColumn;}
		}

		[DBDataType(typeof(Guid))]
		public virtual Guid RoleID {
			get {
				Guid result;
				if(GetInterceptor("RoleID", () => GetRoleIDImpl(), out result)) return result;
				return GetRoleIDImpl();
			}
			set {
				if(!SetInterceptor("RoleID", value, SetRoleIDImpl)) SetRoleIDImpl(value);
			}
		}

		private Guid GetRoleIDImpl() {
			return (Guid)GetColumnValue(RoleIDColumn, typeof(Guid), false);
		}

		private void SetRoleIDImpl(Guid value) {
			SetColumnValue(RoleIDColumn, value);
		}

		[BindingBrowsable(false)][EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NameColumn {
			get {return TypedTable.NameColumn;}
		}

		[MaxTextLength(10)]
		[DBDataType(typeof(string))]
		public virtual string Name {
			get {
				string result;
				if(GetInterceptor("Name", () => GetNameImpl(), out result)) return result;
				return GetNameImpl();
			}
			set {
				if(!SetInterceptor("Name", value, SetNameImpl)) SetNameImpl(value);
			}
		}

		private string GetNameImpl() {
			return (string)GetColumnValue(NameColumn, typeof(string), false);
		}

		private void SetNameImpl(string value) {
			SetColumnValue(NameColumn, value);
		}

		[BindingBrowsable(false)][EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DefaultRepresentationIDColumn {
			get {return TypedTable.DefaultRepresentationIDColumn;}
		}

		[DBDataType(typeof(Guid))]
		public virtual Guid? DefaultRepresentationID {
			get {
				Guid? result;
				if(GetInterceptor("DefaultRepresentationID", () => GetDefaultRepresentationIDImpl(), out result)) return result;
				return GetDefaultRepresentationIDImpl();
			}
			set {
				if(!SetInterceptor("DefaultRepresentationID", value, SetDefaultRepresentationIDImpl)) SetDefaultRepresentationIDImpl(value);
			}
		}

		private Guid? GetDefaultRepresentationIDImpl() {
			return (Guid?)GetColumnValue(DefaultRepresentationIDColumn, typeof(Guid), true);
		}

		private void SetDefaultRepresentationIDImpl(Guid? value) {
			SetColumnValue(DefaultRepresentationIDColumn, value);
		}

		[BindingBrowsable(false)][EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RowVersionColumn {
			get {return TypedTable.RowVersionColumn;}
		}

		[DBDataType(typeof(int))]
		public virtual int RowVersion {
			get {
				int result;
				if(GetInterceptor("RowVersion", () => GetRowVersionImpl(), out result)) return result;
				return GetRowVersionImpl();
			}
			set {
				if(!SetInterceptor("RowVersion", value, SetRowVersionImpl)) SetRowVersionImpl(value);
			}
		}

		private int GetRowVersionImpl() {
			return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
		}

		private void SetRowVersionImpl(int value) {
			SetColumnValue(RowVersionColumn, value);
		}

		#endregion Column Properties

		public static readonly EntityColumn ImportOceanRoleIDEntityColumn = new EntityColumn(typeof(ImportOceanRoleSetting), "ImportOceanRoleID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(ImportOceanRoleSetting), "RoleID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(ImportOceanRoleSetting), "Name", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DefaultRepresentationIDEntityColumn = new EntityColumn(typeof(ImportOceanRoleSetting), "DefaultRepresentationID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ImportOceanRoleSetting), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
	}
}
