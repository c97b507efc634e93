#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// The default, non-abstract row class for SadHeaderAiStatements.
	/// </summary>
	/// <remarks>If you prefer, you may replace the default class with your own that inherits <see cref="SadHeaderAiStatementDataRow"/>.  To replace an entire business object, replace each of the three artifacts that compose it.</remarks>
	[global::System.Serializable]
	public sealed class SadHeaderAiStatement : SadHeaderAiStatementDataRow {
		private SadHeaderAiStatement() : this(null) {}

		/// <summary>
		/// Initializes a new instance of this class with a <see cref="DataRowBuilder"/> instance.
		/// </summary>
		/// <param name="pRowBuilder"><see cref="DataRowBuilder"/>.  Internal use only.</param>
		/// <remarks>
		/// Internal use only.
		/// </remarks>
		public SadHeaderAiStatement(global::System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
	}

	/// <summary>
	/// Represents the strongly named DataTable class for SadHeaderAiStatements.
	/// </summary>
	[global::System.Serializable]
	[global::FensaFen.Util.BindingBrowsable(false)]
	public class SadHeaderAiStatementDataTable : CYRETIXBusinessObjectDataTable, global::FensaFen.Persistence.Rdb.IRdbTable {
		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		public SadHeaderAiStatementDataTable() : base() {}

		/// <summary>
		/// Initializes a new intance of this class using serialization information.
		/// </summary>
		protected SadHeaderAiStatementDataTable(global::System.Runtime.Serialization.SerializationInfo pInfo, global::System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) {}

		/// <summary>
		/// Creates a new row from an existing row.
		/// </summary>
		/// <param name="pRowBuilder"><see cref="DataRowBuilder"/></param>
		/// <returns><see cref="DataRow"/></returns>
		protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder pRowBuilder) {
			return new SadHeaderAiStatement(pRowBuilder);
		}

		/// <summary>
		/// Gets the <see cref="Type"/> of the <see cref="SadHeaderAiStatementDataRow"/>.
		/// </summary>
		protected override global::System.Type GetRowType() {
			return typeof(SadHeaderAiStatement);
		}

		/// <summary>
		/// Gets the name assigned in the <see cref="EntityManager"/> to the <see cref="PersistenceManager DataService"/> used with this table.
		/// </summary>
		public override string DataSourceKeyName {
			get{ return "default"; }
		}

		/// <summary>
		/// Gets the <see cref="DataColumn"/> named SadHeaderAiStatementID.
		/// </summary>
		public global::System.Data.DataColumn SadHeaderAiStatementIDColumn {
			get { if (mSadHeaderAiStatementIDColumn != null) return mSadHeaderAiStatementIDColumn; mSadHeaderAiStatementIDColumn = GetColumn("SadHeaderAiStatementID", true); return mSadHeaderAiStatementIDColumn; }
		}
		private global::System.Data.DataColumn mSadHeaderAiStatementIDColumn = null;

		/// <summary>
		/// Gets the <see cref="DataColumn"/> named SadHeaderID.
		/// </summary>
		public global::System.Data.DataColumn SadHeaderIDColumn {
			get { if (mSadHeaderIDColumn != null) return mSadHeaderIDColumn; mSadHeaderIDColumn = GetColumn("SadHeaderID", true); return mSadHeaderIDColumn; }
		}
		private global::System.Data.DataColumn mSadHeaderIDColumn = null;

		/// <summary>
		/// Gets the <see cref="DataColumn"/> named AiStatementID.
		/// </summary>
		public global::System.Data.DataColumn AiStatementIDColumn {
			get { if (mAiStatementIDColumn != null) return mAiStatementIDColumn; mAiStatementIDColumn = GetColumn("AiStatementID", true); return mAiStatementIDColumn; }
		}
		private global::System.Data.DataColumn mAiStatementIDColumn = null;

		/// <summary>
		/// Gets the <see cref="DataColumn"/> named IsDeleted.
		/// </summary>
		public global::System.Data.DataColumn IsDeletedColumn {
			get { if (mIsDeletedColumn != null) return mIsDeletedColumn; mIsDeletedColumn = GetColumn("IsDeleted", true); return mIsDeletedColumn; }
		}
		private global::System.Data.DataColumn mIsDeletedColumn = null;

		/// <summary>
		/// Returns a new <see cref="RdbTableMappingInfo"/>.  Internal use only.
		/// </summary>
		protected override global::FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
			var lReturn = new global::FensaFen.Persistence.Rdb.RdbTableMappingInfo(this) { SourceOwnerName = "Declaration", SourceTableName = "SadHeaderAiStatement", ConcurrencyColumnName = "" };
			lReturn.SourceColumnNames = "*";
			var lMappings = lReturn.TableMapping.ColumnMappings;
			lMappings.Clear();
			lMappings.Add("SadHeaderAiStatementID", "SadHeaderAiStatementID");
			lMappings.Add("SadHeaderID", "SadHeaderID");
			lMappings.Add("AiStatementID", "AiStatementID");
			lMappings.Add("IsDeleted", "IsDeleted");
			return lReturn;
		}

		/// <summary>
		/// Updates an existing table mapping.  Internal use only.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

		/// <summary>
		/// Sets each <see cref="DataColumn"/> property.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			// INITIALIZE the columns. 
			SadHeaderAiStatementIDColumn.Caption = "SadHeaderAiStatementID";
			SadHeaderIDColumn.Caption = "SadHeaderID";
			AiStatementIDColumn.Caption = "AiStatementID";
			IsDeletedColumn.Caption = "IsDeleted";
		}
	}

	/// <summary>
	/// Represents the base class for a single <see cref="SadHeaderAiStatement"/> instance.
	/// </summary>
	[global::System.Serializable]
	public abstract class SadHeaderAiStatementDataRow : CYRETIXBusinessObject, global::FensaFen.Persistence.Rdb.IRdbEntity {


		/// <summary>
		/// Initializes a new instance of this class with a given <see cref="DataRowBuilder"/> instance.
		/// </summary>
		/// <param name="pRowBuilder">Internal use only.</param>
		/// <remarks>Internal use only.</remarks>
		protected SadHeaderAiStatementDataRow(global::System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

		/// <summary>
		/// Gets the <see cref="DataTable"/> owning this <see cref="DataRow"/>.,
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public new SadHeaderAiStatementDataTable TypedTable { get { return (SadHeaderAiStatementDataTable)Table; } }

		/// <summary>
		/// Returns the <see cref="Type"/> of the associated <see cref="DataTable"/>.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Type GetTableType() {

			return typeof(SadHeaderAiStatementDataTable);
		}

		/// <summary>
		/// Gets the SQL WHERE clause that will be used to select entities of this type.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause { get { return ""; } }

		/// <summary>
		/// Indicates whether SQL queries using this object must be modified to include the DISTINCT keyword.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct { get { return false; } }

		/// <summary>
		/// Gets or sets the parent <see cref="AIStatement"/> in a parent-child relationship.
		/// </summary>
		[global::FensaFen.Persistence.RelationProperty("AIStatement_SadHeaderAiStatement", global::FensaFen.Persistence.QueryDirection.ParentQuery)]
		public virtual CYRETIX.Sequoia.BusinessObjectModel.AIStatement AIStatement {
			get {
				global::CYRETIX.Sequoia.BusinessObjectModel.AIStatement lInterceptTemp;
				if (this.GetInterceptor<global::CYRETIX.Sequoia.BusinessObjectModel.AIStatement>("AIStatement", new global::FensaFen.Persistence.Entity.PropertyGetterCore<global::CYRETIX.Sequoia.BusinessObjectModel.AIStatement>(GetAIStatementImpl), out lInterceptTemp)) return lInterceptTemp;
				return GetAIStatementImpl();
			}
			set { if (!this.SetInterceptor<global::CYRETIX.Sequoia.BusinessObjectModel.AIStatement>("AIStatement", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<global::CYRETIX.Sequoia.BusinessObjectModel.AIStatement>(SetAIStatementImpl))) SetAIStatementImpl(value); }
		}
		private global::CYRETIX.Sequoia.BusinessObjectModel.AIStatement GetAIStatementImpl() {
			return GetParent<global::CYRETIX.Sequoia.BusinessObjectModel.AIStatement>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.AIStatement_SadHeaderAiStatement, PersistenceManager.DefaultQueryStrategy);
		}
		private void SetAIStatementImpl(global::CYRETIX.Sequoia.BusinessObjectModel.AIStatement value) {
			if(value == null) {
				SetNull(this.AiStatementIDColumn);
			}
			else
				this.SetColumnValue(this.AiStatementIDColumn, value, value.AIStatementIDColumn);
			OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("AIStatement"));
		}

		/// <summary>
		/// Gets or sets the parent <see cref="SadHeader"/> in a parent-child relationship.
		/// </summary>
		[global::FensaFen.Persistence.RelationProperty("SadHeader_SadHeaderAiStatement", global::FensaFen.Persistence.QueryDirection.ParentQuery)]
		public virtual CYRETIX.Sequoia.BusinessObjectModel.SadHeader SadHeader {
			get {
				CYRETIX.Sequoia.BusinessObjectModel.SadHeader lInterceptTemp;
				if (this.GetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.SadHeader>("SadHeader", new global::FensaFen.Persistence.Entity.PropertyGetterCore<CYRETIX.Sequoia.BusinessObjectModel.SadHeader>(GetSadHeaderImpl), out lInterceptTemp)) return lInterceptTemp;
				return GetSadHeaderImpl();
			}
			set { if (!this.SetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.SadHeader>("SadHeader", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<CYRETIX.Sequoia.BusinessObjectModel.SadHeader>(SetSadHeaderImpl))) SetSadHeaderImpl(value); }
		}
		private CYRETIX.Sequoia.BusinessObjectModel.SadHeader GetSadHeaderImpl() {
			return GetParent<CYRETIX.Sequoia.BusinessObjectModel.SadHeader>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.SadHeader_SadHeaderAiStatement, PersistenceManager.DefaultQueryStrategy);
		}
		private void SetSadHeaderImpl(CYRETIX.Sequoia.BusinessObjectModel.SadHeader value) {
			if(value == null) {
				SetNull(this.SadHeaderIDColumn);
			}
			else
				this.SetColumnValue(this.SadHeaderIDColumn, value, value.SadHeaderIDColumn);
			OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("SadHeader"));
		}

		/// <summary>
		/// Gets the <see cref="DataColumn"/> instance, SadHeaderAiStatementID.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual global::System.Data.DataColumn SadHeaderAiStatementIDColumn { get { return TypedTable.SadHeaderAiStatementIDColumn; } }
		[global::FensaFen.Util.DBDataType(typeof(global::System.Guid))]
		public virtual global::System.Guid SadHeaderAiStatementID {
			get {
				global::System.Guid lInterceptTemp;
				if (this.GetInterceptor<global::System.Guid>("SadHeaderAiStatementID", new global::FensaFen.Persistence.Entity.PropertyGetterCore<global::System.Guid>(GetSadHeaderAiStatementIDImpl), out lInterceptTemp)) return lInterceptTemp;
				return GetSadHeaderAiStatementIDImpl();
			}
		}
		private global::System.Guid GetSadHeaderAiStatementIDImpl() {
			return (global::System.Guid)GetColumnValue(this.SadHeaderAiStatementIDColumn, typeof(global::System.Guid), false);
		}


		/// <summary>
		/// Gets the <see cref="DataColumn"/> instance, SadHeaderID.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual global::System.Data.DataColumn SadHeaderIDColumn { get { return TypedTable.SadHeaderIDColumn; } }
		[global::FensaFen.Util.DBDataType(typeof(global::System.Guid))]
		public virtual global::System.Nullable<global::System.Guid> SadHeaderID {
			get {
				global::System.Nullable<global::System.Guid> lInterceptTemp;
				if (this.GetInterceptor<global::System.Nullable<global::System.Guid>>("SadHeaderID", new global::FensaFen.Persistence.Entity.PropertyGetterCore<global::System.Nullable<global::System.Guid>>(GetSadHeaderIDImpl), out lInterceptTemp)) return lInterceptTemp;
				return GetSadHeaderIDImpl();
			}
			set { if (!this.SetInterceptor<global::System.Nullable<global::System.Guid>>("SadHeaderID", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<global::System.Nullable<global::System.Guid>>(SetSadHeaderIDImpl))) SetSadHeaderIDImpl(value); }
		}
		private global::System.Nullable<global::System.Guid> GetSadHeaderIDImpl() {
			return (global::System.Nullable<global::System.Guid>)GetColumnValue(this.SadHeaderIDColumn, typeof(global::System.Guid), true);
		}
		private void SetSadHeaderIDImpl(global::System.Nullable<global::System.Guid> value) {
			this.SetColumnValue(this.SadHeaderIDColumn, value);
		}


		/// <summary>
		/// Gets the <see cref="DataColumn"/> instance, AiStatementID.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual global::System.Data.DataColumn AiStatementIDColumn { get { return TypedTable.AiStatementIDColumn; } }
		[global::FensaFen.Util.DBDataType(typeof(global::System.Guid))]
		public virtual global::System.Nullable<global::System.Guid> AiStatementID {
			get {
				global::System.Nullable<global::System.Guid> lInterceptTemp;
				if (this.GetInterceptor<global::System.Nullable<global::System.Guid>>("AiStatementID", new global::FensaFen.Persistence.Entity.PropertyGetterCore<global::System.Nullable<global::System.Guid>>(GetAiStatementIDImpl), out lInterceptTemp)) return lInterceptTemp;
				return GetAiStatementIDImpl();
			}
			set { if (!this.SetInterceptor<global::System.Nullable<global::System.Guid>>("AiStatementID", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<global::System.Nullable<global::System.Guid>>(SetAiStatementIDImpl))) SetAiStatementIDImpl(value); }
		}
		private global::System.Nullable<global::System.Guid> GetAiStatementIDImpl() {
			return (global::System.Nullable<global::System.Guid>)GetColumnValue(this.AiStatementIDColumn, typeof(global::System.Guid), true);
		}
		private void SetAiStatementIDImpl(global::System.Nullable<global::System.Guid> value) {
			this.SetColumnValue(this.AiStatementIDColumn, value);
		}


		/// <summary>
		/// Gets the <see cref="DataColumn"/> instance, IsDeleted.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual global::System.Data.DataColumn IsDeletedColumn { get { return TypedTable.IsDeletedColumn; } }
		[global::FensaFen.Util.DBDataType(typeof(bool))]
		public virtual bool IsDeleted {
			get {
				bool lInterceptTemp;
				if (this.GetInterceptor<bool>("IsDeleted", new global::FensaFen.Persistence.Entity.PropertyGetterCore<bool>(GetIsDeletedImpl), out lInterceptTemp)) return lInterceptTemp;
				return GetIsDeletedImpl();
			}
			set { if (!this.SetInterceptor<bool>("IsDeleted", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<bool>(SetIsDeletedImpl))) SetIsDeletedImpl(value); }
		}
		private bool GetIsDeletedImpl() {
			return (bool)GetColumnValue(this.IsDeletedColumn, typeof(bool), false);
		}
		private void SetIsDeletedImpl(bool value) {
			this.SetColumnValue(this.IsDeletedColumn, value);
		}


		/// <summary>
		/// Provides a static Member <see cref="EntityColumn"/> instance for the <see cref="SadHeaderAiStatementDataRow"/> SadHeaderAiStatementID property.
		/// </summary>
		public static readonly global::FensaFen.Persistence.EntityColumn SadHeaderAiStatementIDEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.SadHeaderAiStatement), "SadHeaderAiStatementID", typeof(global::System.Guid), false, true, false, default(global::FensaFen.Persistence.DataSourceAccessType));

		/// <summary>
		/// Provides a static Member <see cref="EntityColumn"/> instance for the <see cref="SadHeaderAiStatementDataRow"/> SadHeaderID property.
		/// </summary>
		public static readonly global::FensaFen.Persistence.EntityColumn SadHeaderIDEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.SadHeaderAiStatement), "SadHeaderID", typeof(global::System.Guid), true, false, false, default(global::FensaFen.Persistence.DataSourceAccessType));

		/// <summary>
		/// Provides a static Member <see cref="EntityColumn"/> instance for the <see cref="SadHeaderAiStatementDataRow"/> AiStatementID property.
		/// </summary>
		public static readonly global::FensaFen.Persistence.EntityColumn AiStatementIDEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.SadHeaderAiStatement), "AiStatementID", typeof(global::System.Guid), true, false, false, default(global::FensaFen.Persistence.DataSourceAccessType));

		/// <summary>
		/// Provides a static Member <see cref="EntityColumn"/> instance for the <see cref="SadHeaderAiStatementDataRow"/> IsDeleted property.
		/// </summary>
		public static readonly global::FensaFen.Persistence.EntityColumn IsDeletedEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.SadHeaderAiStatement), "IsDeleted", typeof(bool), false, false, false, default(global::FensaFen.Persistence.DataSourceAccessType));
	}
}
#pragma warning restore 1591
