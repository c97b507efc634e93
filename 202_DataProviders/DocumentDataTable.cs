#pragma warning disable 1591

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
	using System;
	using System.Data;
	using System.Runtime.Serialization;

	using FensaFen.Util;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;

	/// <summary>
	/// Entity implementing the Declaration.Document table. 
	/// </summary>
	[global::System.Serializable()]
	[BindingBrowsable(false)]
	public partial class DocumentDataTable : DeclarationBusinessObjectBaseDataTable, FensaFen.Persistence.Rdb.IRdbTable {
		private System.Data.DataColumn mDocumentIDColumn;
		private System.Data.DataColumn mStatusIDColumn;
		private System.Data.DataColumn mCodeIDColumn;
		private System.Data.DataColumn mPartColumn;
		private System.Data.DataColumn mQuantityColumn;
		private System.Data.DataColumn mReferenceColumn;
		private System.Data.DataColumn mReasonColumn;
		private System.Data.DataColumn mRowVersionColumn;

		#region Construction
/// <summary>
/// Initializes a new instance of the DocumentDataTable class.
/// </summary>
public DocumentDataTable() {
			
		} // constructor
		/// <summary>
		/// This constructor is required for serialization to work correctly.
		/// </summary>
		/// <param name="pInfo">A SerializationInfo object containing data necessary for serialization.</param>
		/// <param name="pContext">A StreamingContext object describing the serialization source destination.</param>
		protected DocumentDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) 
			: base(pInfo, pContext) {
		} // constructor

		#endregion

		#region EntityTable Overrides

		/// <summary>
		///  Returns a new Document.
		/// </summary>
		/// <param name="pRowBuilder">The DataRowBuilder to use for constructing the new Document.</param>
		/// <returns>The newly created Document.</returns>
		protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
			return new Document(pRowBuilder);
		} // NewRowFromBuilder

		protected override System.Type GetRowType() {
			return typeof(Document);
		} // GetRowType

		#endregion
		#region IRdbTable Members
		/// <summary>
		/// The name of the DataSourceKey used by EntityManager with this DataTable.
		/// </summary>
		/// <value>A string indicating the DataSourceKey name.</value>
		public override string DataSourceKeyName {
			get {
				return "default";
			} // DataSourceKeyName
		} // DataSourceKeyName

		#endregion
		#region Column Accessors
		public System.Data.DataColumn DocumentIDColumn  { 
			get { 
				if (this.mDocumentIDColumn != null) return this.mDocumentIDColumn;
				this.mDocumentIDColumn = this.GetColumn("DocumentID", true);
				return this.mDocumentIDColumn;
			} // get
		} // DocumentIDColumn

		public System.Data.DataColumn StatusIDColumn  { 
			get { 
				if (this.mStatusIDColumn != null) return this.mStatusIDColumn;
				this.mStatusIDColumn = this.GetColumn("StatusID", true);
				return this.mStatusIDColumn;
			} // get
		} // StatusIDColumn

		public System.Data.DataColumn CodeIDColumn  { 
			get { 
				if (this.mCodeIDColumn != null) return this.mCodeIDColumn;
				this.mCodeIDColumn = this.GetColumn("CodeID", true);
				return this.mCodeIDColumn;
			} // get
		} // CodeIDColumn

		public System.Data.DataColumn PartColumn  { 
			get { 
				if (this.mPartColumn != null) return this.mPartColumn;
				this.mPartColumn = this.GetColumn("Part", true);
				return this.mPartColumn;
			} // get
		} // PartColumn

		public System.Data.DataColumn QuantityColumn  { 
			get { 
				if (this.mQuantityColumn != null) return this.mQuantityColumn;
				this.mQuantityColumn = this.GetColumn("Quantity", true);
				return this.mQuantityColumn;
			} // get
		} // QuantityColumn

		public System.Data.DataColumn ReferenceColumn  { 
			get { 
				if (this.mReferenceColumn != null) return this.mReferenceColumn;
				this.mReferenceColumn = this.GetColumn("Reference", true);
				return this.mReferenceColumn;
			} // get
		} // ReferenceColumn

		public System.Data.DataColumn ReasonColumn  { 
			get { 
				if (this.mReasonColumn != null) return this.mReasonColumn;
				this.mReasonColumn = this.GetColumn("Reason", true);
				return this.mReasonColumn;
			} // get
		} // ReasonColumn

		public System.Data.DataColumn RowVersionColumn  { 
			get { 
				if (this.mRowVersionColumn != null) return this.mRowVersionColumn;
				this.mRowVersionColumn = this.GetColumn("RowVersion", true);
				return this.mRowVersionColumn;
			} // get
		} // RowVersionColumn

		#endregion
		#region TableMappingInfo

		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
			FensaFen.Persistence.Rdb.RdbTableMappingInfo tableMapping = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this) {
				SourceOwnerName = @"Declaration",
				SourceTableName = @"Document"
			};
			tableMapping.ConcurrencyColumnName = @"RowVersion";
			tableMapping.SourceColumnNames = @"*";
			global::System.Data.Common.DataColumnMappingCollection colMapping = tableMapping.TableMapping.ColumnMappings;
			colMapping.Clear();

			colMapping.Add(@"DocumentID", @"DocumentID");
			colMapping.Add(@"StatusID", @"StatusID");
			colMapping.Add(@"CodeID", @"CodeID");
			colMapping.Add(@"Part", @"Part");
			colMapping.Add(@"Quantity", @"Quantity");
			colMapping.Add(@"Reference", @"Reference");
			colMapping.Add(@"Reason", @"Reason");
			colMapping.Add(@"RowVersion", @"RowVersion");
			return tableMapping;
		} // CreateTableMappingInfo

		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		} // UpdateTableMappingInfo

		#endregion
		#region InitColumnProperties

		public override void InitColumnProperties() {
			base.InitColumnProperties();
			DocumentIDColumn.Caption = "DocumentID";
			StatusIDColumn.Caption = "StatusID";
			CodeIDColumn.Caption = "CodeID";
			PartColumn.Caption = "Part";
			QuantityColumn.Caption = "Quantity";
			ReferenceColumn.Caption = "Reference";
			ReasonColumn.Caption = "Reason";
			RowVersionColumn.Caption = "RowVersion";
		} // InitColumnProperties

		#endregion
	} // class
} // namespace
#pragma warning restore 1591
