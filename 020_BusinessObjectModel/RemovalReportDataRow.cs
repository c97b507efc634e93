namespace CYRETIX.Sequoia.BusinessObjectModel
{
	using System;
	using System.Data;
	using System.Data.SqlTypes;
	using System.Xml.Serialization;
	
	using FensaFen.Rdb;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;
	using System.ComponentModel;
	
	[Serializable]
	[FensaFen.Util.BindingBrowsableAttribute(false)]
	public class RemovalReportDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable {

		private DataColumn mRemovalReportIDColumn;
		private DataColumn mRemovalIDColumn;
		private DataColumn mReportTypeIDColumn;
		private DataColumn mNumberOfPiecesColumn;
		private DataColumn mReportDateColumn;
		private DataColumn mIsReprintColumn;

		public RemovalReportDataTable() {
		}
		
		protected RemovalReportDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : 
				base(pInfo, pContext) {
		}
		
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new RemovalReport(pRowBuilder);
		}
		
		protected override Type GetRowType() {
			return typeof(RemovalReport);
		}
		
		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}

		public DataColumn RemovalReportIDColumn {
			get {
				if ((mRemovalReportIDColumn != null)) {
					return mRemovalReportIDColumn;
				}
				mRemovalReportIDColumn = base.GetColumn("RemovalReportID", true);
				return mRemovalReportIDColumn;
			}
		}

		public DataColumn RemovalIDColumn {
			get {
				if ((mRemovalIDColumn != null)) {
					return mRemovalIDColumn;
				}
				mRemovalIDColumn = base.GetColumn("RemovalID", true);
				return mRemovalIDColumn;
			}
		}

		public DataColumn ReportTypeIDColumn {
			get {
				if ((mReportTypeIDColumn != null)) {
					return mReportTypeIDColumn;
				}
				mReportTypeIDColumn = base.GetColumn("ReportTypeID", true);
				return mReportTypeIDColumn;
			}
		}

		public DataColumn NumberOfPiecesColumn {
			get {
				if ((mNumberOfPiecesColumn != null)) {
					return mNumberOfPiecesColumn;
				}
				mNumberOfPiecesColumn = base.GetColumn("NumberOfPieces", true);
				return mNumberOfPiecesColumn;
			}
		}

		public DataColumn ReportDateColumn {
			get {
				if ((mReportDateColumn != null)) {
					return mReportDateColumn;
				}
				mReportDateColumn = base.GetColumn("ReportDate", true);
				return mReportDateColumn;
			}
		}

		public DataColumn IsReprintColumn {
			get {
				if ((mIsReprintColumn != null)) {
					return mIsReprintColumn;
				}
				mIsReprintColumn = base.GetColumn("IsReprint", true);
				return mIsReprintColumn;
			}
		}
		
		#region Database table mapping
		
		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo rdbMappingInfo = new RdbTableMappingInfo(this);
			rdbMappingInfo.SourceOwnerName = "Declaration";
			rdbMappingInfo.SourceTableName = "RemovalReport";
			rdbMappingInfo.ConcurrencyColumnName = "";
			rdbMappingInfo.SourceColumnNames = "*";			
			System.Data.Common.DataColumnMappingCollection colMappings = rdbMappingInfo.TableMapping.ColumnMappings;			
			colMappings.Clear();
			colMappings.Add("RemovalReportID", "RemovalReportID");
			colMappings.Add("RemovalID", "RemovalID");
			colMappings.Add("ReportTypeID", "ReportTypeID");
			colMappings.Add("NumberOfPieces", "NumberOfPieces");
			colMappings.Add("ReportDate", "ReportDate");
			colMappings.Add("IsReprint", "IsReprint");
			return rdbMappingInfo;
		}
		
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			this.RemovalReportIDColumn.Caption = "RemovalReportID";
			this.RemovalIDColumn.Caption = "RemovalID";
			this.ReportTypeIDColumn.Caption = "ReportTypeID";
			this.NumberOfPiecesColumn.Caption = "NumberOfPieces";
			this.ReportDateColumn.Caption = "ReportDate";
			this.IsReprintColumn.Caption = "IsReprint";
		}
		#endregion
	}
	
	/// <summary>
    /// The data-aware class for RemovalReport instances.
    /// </summary>
	[Serializable]
	public abstract class RemovalReportDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity {

		protected RemovalReportDataRow(DataRowBuilder pRowBuilder) : 
				base(pRowBuilder) {
		}

		/// <summary>
        /// Gets the strongly typed parent table.
        /// </summary>
		[FensaFen.Util.BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public RemovalReportDataTable TypedTable {
			get {
				return ((RemovalReportDataTable)(this.Table));
			}
		}

		/// <summary>
        /// Return the type of the table that corresponds to this Row.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			return typeof(RemovalReportDataTable);
		}

		/// <summary>
        /// Gets the general 'where' clause used by queries that return instances of this entity type.
        /// </summary>
		/// <value>The 'where' clause string.</value>
		[FensaFen.Util.BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			get {
				return "";
			}
		}

		/// <summary>
        /// Indicates whether queries that return instances of this entity type should have their 'SELECT' statements modified so as to only retrieve unique records.
        /// </summary>
		[FensaFen.Util.BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			get {
				return false;
			}
		}

		#region Parent Property Removal

		/// <summary>
        /// Returns a strongly typed object that represents the parent Removal object.
        /// </summary>
		/// <value>The parent Removal attached to this object.</value>
		[RelationProperty("Removal_RemovalReport", QueryDirection.ParentQuery)]
		public virtual Removal Removal {
			get {
				Removal value;
				if (GetInterceptor<Removal>("Removal", this.GetRemovalImpl, out value))
					return value;
				else return GetRemovalImpl();
			}
			set {
				if (!SetInterceptor<Removal>("Removal", value, this.SetRemovalImpl))
					SetRemovalImpl(value);
			}
		}

		private Removal GetRemovalImpl() {
			return this.GetParent<Removal>(EntityRelations.Removal_RemovalReport, this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetRemovalImpl(Removal value) {
			if ((value == null)) {
				this.SetNull(this.RemovalIDColumn);
			}
			else {
				this.SetColumnValue(this.RemovalIDColumn, value, value.RemovalIDColumn);
			}
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Removal"));
		}

		#endregion

		#region Parent Property ReportType

		/// <summary>
        /// Returns a strongly typed object that represents the parent ReportType object.
        /// </summary>
		/// <value>The parent ReportType attached to this object.</value>
		[RelationProperty("ReportType_RemovalReport", QueryDirection.ParentQuery)]
		public virtual ReportType ReportType {
			get {
				ReportType value;
				if (GetInterceptor<ReportType>("ReportType", this.GetReportTypeImpl, out value))
					return value;
				else return GetReportTypeImpl();
			}
			set {
				if (!SetInterceptor<ReportType>("ReportType", value, this.SetReportTypeImpl))
					SetReportTypeImpl(value);
			}
		}

		private ReportType GetReportTypeImpl() {
			return this.GetParent<ReportType>(EntityRelations.ReportType_RemovalReport, this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetReportTypeImpl(ReportType value) {
			if ((value == null)) {
				this.SetNull(this.ReportTypeIDColumn);
			}
			else {
				this.SetColumnValue(this.ReportTypeIDColumn, value, value.ReportTypeIDColumn);
			}
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ReportType"));
		}

		#endregion

		#region Property RemovalReportIDColumn

		/// <summary>
        /// The DataColumn for the RemovalReportID field.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsableAttribute(false)]
		public virtual DataColumn RemovalReportIDColumn {
			get {
				return this.TypedTable.RemovalReportIDColumn;
			}
		}

		/// <summary>
		/// Gets the <see cref="Guid"/> value that is the primary key for this entity. 
		/// <remarks> The <see cref="RemovalReportIDColumn"/> is the primary key DataColumn object. </remarks>
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid RemovalReportID {
			get {
				Guid value;
				if (GetInterceptor<System.Guid>("RemovalReportID", this.GetRemovalReportIDImpl, out value))
					return value;
				else return GetRemovalReportIDImpl();
			}
		}
		
		private Guid GetRemovalReportIDImpl() {
			return ((Guid)(this.GetColumnValue(this.RemovalReportIDColumn, typeof(Guid), false)));
		}
		#endregion

		#region Property RemovalIDColumn

		/// <summary>
        /// The DataColumn for the RemovalID field.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsableAttribute(false)]
		public virtual DataColumn RemovalIDColumn {
			get {
				return this.TypedTable.RemovalIDColumn;
			}
		}

		/// <summary>
        /// Gets or sets the RemovalID.
        /// </summary>
		/// <value>The RemovalID.</value> 
		[DBDataType(typeof(Guid))]
		public virtual Guid RemovalID {
			get {
				Guid value;
				if (GetInterceptor<System.Guid>("RemovalID", this.GetRemovalIDImpl, out value))
					return value;
				else return GetRemovalIDImpl();
			}
			set {
				if (!SetInterceptor<System.Guid>("RemovalID", value, this.SetRemovalIDImpl))
					SetRemovalIDImpl(value);
			}
		}
		
		private Guid GetRemovalIDImpl() {
			return ((Guid)(this.GetColumnValue(this.RemovalIDColumn, typeof(Guid), false)));
		}
		
		private void SetRemovalIDImpl(Guid value) {
			this.SetColumnValue(this.RemovalIDColumn, value);
		}
		#endregion

		#region Property ReportTypeIDColumn

		/// <summary>
        /// The DataColumn for the ReportTypeID field.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsableAttribute(false)]
		public virtual DataColumn ReportTypeIDColumn {
			get {
				return this.TypedTable.ReportTypeIDColumn;
			}
		}

		/// <summary>
        /// Gets or sets the ReportTypeID.
        /// </summary>
		/// <value>The ReportTypeID.</value> 
		[DBDataType(typeof(Guid))]
		public virtual Guid ReportTypeID {
			get {
				Guid value;
				if (GetInterceptor<System.Guid>("ReportTypeID", this.GetReportTypeIDImpl, out value))
					return value;
				else return GetReportTypeIDImpl();
			}
			set {
				if (!SetInterceptor<System.Guid>("ReportTypeID", value, this.SetReportTypeIDImpl))
					SetReportTypeIDImpl(value);
			}
		}
		
		private Guid GetReportTypeIDImpl() {
			return ((Guid)(this.GetColumnValue(this.ReportTypeIDColumn, typeof(Guid), false)));
		}
		
		private void SetReportTypeIDImpl(Guid value) {
			this.SetColumnValue(this.ReportTypeIDColumn, value);
		}
		#endregion

		#region Property NumberOfPiecesColumn

		/// <summary>
        /// The DataColumn for the NumberOfPieces field.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsableAttribute(false)]
		public virtual DataColumn NumberOfPiecesColumn {
			get {
				return this.TypedTable.NumberOfPiecesColumn;
			}
		}

		/// <summary>
        /// Gets or sets the NumberOfPieces.
        /// </summary>
		/// <value>The NumberOfPieces.</value> 
		[DBDataType(typeof(int))]
		public virtual int NumberOfPieces {
			get {
				int value;
				if (GetInterceptor<System.Int32>("NumberOfPieces", this.GetNumberOfPiecesImpl, out value))
					return value;
				else return GetNumberOfPiecesImpl();
			}
			set {
				if (!SetInterceptor<System.Int32>("NumberOfPieces", value, this.SetNumberOfPiecesImpl))
					SetNumberOfPiecesImpl(value);
			}
		}
		
		private int GetNumberOfPiecesImpl() {
			return ((int)(this.GetColumnValue(this.NumberOfPiecesColumn, typeof(int), false)));
		}
		
		private void SetNumberOfPiecesImpl(int value) {
			this.SetColumnValue(this.NumberOfPiecesColumn, value);
		}
		#endregion

		#region Property ReportDateColumn

		/// <summary>
        /// The DataColumn for the ReportDate field.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsableAttribute(false)]
		public virtual DataColumn ReportDateColumn {
			get {
				return this.TypedTable.ReportDateColumn;
			}
		}

		/// <summary>
        /// Gets or sets the ReportDate.
        /// </summary>
		/// <value>The ReportDate.</value> 
		[DBDataType(typeof(DateTime))]
		public virtual System.Nullable<DateTime> ReportDate {
			get {
				System.Nullable<DateTime> value;
				if (GetInterceptor<System.Nullable<DateTime>>("ReportDate", this.GetReportDateImpl, out value))
					return value;
				else return GetReportDateImpl();
			}
			set {
				if (!SetInterceptor<System.Nullable<DateTime>>("ReportDate", value, this.SetReportDateImpl))
					SetReportDateImpl(value);
			}
		}
		
		private System.Nullable<DateTime> GetReportDateImpl() {
			return ((System.Nullable<DateTime>)(this.GetColumnValue(this.ReportDateColumn, typeof(DateTime), true)));
		}
		
		private void SetReportDateImpl(System.Nullable<DateTime> value) {
			this.SetColumnValue(this.ReportDateColumn, value);
		}
		#endregion

		#region Property IsReprintColumn

		/// <summary>
        /// The DataColumn for the IsReprint field.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsableAttribute(false)]
		public virtual DataColumn IsReprintColumn {
			get {
				return this.TypedTable.IsReprintColumn;
			}
		}

		/// <summary>
        /// Gets or sets the IsReprint.
        /// </summary>
		/// <value>The IsReprint.</value> 
		[DBDataType(typeof(bool))]
		public virtual System.Nullable<bool> IsReprint {
			get {
				System.Nullable<bool> value;
				if (GetInterceptor<System.Nullable<System.Boolean>>("IsReprint", this.GetIsReprintImpl, out value))
					return value;
				else return GetIsReprintImpl();
			}
			set {
				if (!SetInterceptor<System.Nullable<System.Boolean>>("IsReprint", value, this.SetIsReprintImpl))
					SetIsReprintImpl(value);
			}
		}
		
		private System.Nullable<bool> GetIsReprintImpl() {
			return ((System.Nullable<bool>)(this.GetColumnValue(this.IsReprintColumn, typeof(bool), true)));
		}
		
		private void SetIsReprintImpl(System.Nullable<bool> value) {
			this.SetColumnValue(this.IsReprintColumn, value);
		}
		#endregion
		/// <summary>
        /// The EntityColumn for the RemovalReportID field. Can be accessed without instantiating the entity.
        /// </summary>
		public static readonly EntityColumn RemovalReportIDEntityColumn = new EntityColumn(
			typeof(RemovalReport), 
			"RemovalReportID", 
			typeof(Guid), 
			false, 
			true, 
			false, 
			DataSourceAccessType.ReadWrite);

		/// <summary>
        /// The EntityColumn for the RemovalID field. Can be accessed without instantiating the entity.
        /// </summary>
		public static readonly EntityColumn RemovalIDEntityColumn = new EntityColumn(
			typeof(RemovalReport), 
			"RemovalID", 
			typeof(Guid), 
			false, 
			false, 
			false, 
			DataSourceAccessType.ReadWrite);

		/// <summary>
        /// The EntityColumn for the ReportTypeID field. Can be accessed without instantiating the entity.
        /// </summary>
		public static readonly EntityColumn ReportTypeIDEntityColumn = new EntityColumn(
			typeof(RemovalReport), 
			"ReportTypeID", 
			typeof(Guid), 
			false, 
			false, 
			false, 
			DataSourceAccessType.ReadWrite);

		/// <summary>
        /// The EntityColumn for the NumberOfPieces field. Can be accessed without instantiating the entity.
        /// </summary>
		public static readonly EntityColumn NumberOfPiecesEntityColumn = new EntityColumn(
			typeof(RemovalReport), 
			"NumberOfPieces", 
			typeof(Int32), 
			false, 
			false, 
			false, 
			DataSourceAccessType.ReadWrite);

		/// <summary>
        /// The EntityColumn for the ReportDate field. Can be accessed without instantiating the entity.
        /// </summary>
		public static readonly EntityColumn ReportDateEntityColumn = new EntityColumn(
			typeof(RemovalReport), 
			"ReportDate", 
			typeof(DateTime), 
			true, 
			false, 
			false, 
			DataSourceAccessType.ReadWrite);

		/// <summary>
        /// The EntityColumn for the IsReprint field. Can be accessed without instantiating the entity.
        /// </summary>
		public static readonly EntityColumn IsReprintEntityColumn = new EntityColumn(
			typeof(RemovalReport), 
			"IsReprint", 
			typeof(bool), 
			true, 
			false, 
			false, 
			DataSourceAccessType.ReadWrite);
	}
}
