#pragma warning disable 1591

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
	using System;
	using System.Data;
	using System.ComponentModel;
	using System.Runtime.Serialization;

	using FensaFen.Util;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;

	/// <summary>
	/// Entity implementing the Declaration.DocumentCode table. 
	/// </summary>
	[global::System.Serializable()]
	[BindingBrowsable(false)]
	public partial class DocumentCodeDataTable : DeclarationBusinessObjectBaseDataTable, FensaFen.Persistence.Rdb.IRdbTable {
		private System.Data.DataColumn mDocumentCodeIDColumn;
		private System.Data.DataColumn mCodeColumn;
		private System.Data.DataColumn mDescriptionColumn;
		private System.Data.DataColumn mModifiedOnColumn;

		#region Construction
/// <summary>
/// Initializes a new instance of the DocumentCodeDataTable class.
/// </summary>
public DocumentCodeDataTable() {
			
		} // constructor
		/// <summary>
		/// This constructor is required for serialization to work correctly.
		/// </summary>
		/// <param name="pInfo">A SerializationInfo object containing data necessary for serialization.</param>
		/// <param name="pContext">A StreamingContext object describing the serialization source destination.</param>
		protected DocumentCodeDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) 
			: base(pInfo, pContext) {
		} // constructor

		#endregion

		#region EntityTable Overrides

		/// <summary>
		///  Returns a new DocumentCode.
		/// </summary>
		/// <param name="pRowBuilder">The DataRowBuilder to use for constructing the new DocumentCode.</param>
		/// <returns>The newly created DocumentCode.</returns>
		protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
			return new DocumentCode(pRowBuilder);
		} // NewRowFromBuilder

		protected override System.Type GetRowType() {
			return typeof(DocumentCode);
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
		public System.Data.DataColumn DocumentCodeIDColumn  { 
			get { 
				if (this.mDocumentCodeIDColumn != null) return this.mDocumentCodeIDColumn;
				this.mDocumentCodeIDColumn = this.GetColumn("DocumentCodeID", true);
				return this.mDocumentCodeIDColumn;
			} // get
		} // DocumentCodeIDColumn

		public System.Data.DataColumn CodeColumn  { 
			get { 
				if (this.mCodeColumn != null) return this.mCodeColumn;
				this.mCodeColumn = this.GetColumn("Code", true);
				return this.mCodeColumn;
			} // get
		} // CodeColumn

		public System.Data.DataColumn DescriptionColumn  { 
			get { 
				if (this.mDescriptionColumn != null) return this.mDescriptionColumn;
				this.mDescriptionColumn = this.GetColumn("Description", true);
				return this.mDescriptionColumn;
			} // get
		} // DescriptionColumn

		public System.Data.DataColumn ModifiedOnColumn  { 
			get { 
				if (this.mModifiedOnColumn != null) return this.mModifiedOnColumn;
				this.mModifiedOnColumn = this.GetColumn("ModifiedOn", true);
				return this.mModifiedOnColumn;
			} // get
		} // ModifiedOnColumn

		#endregion
		#region TableMappingInfo

		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
			FensaFen.Persistence.Rdb.RdbTableMappingInfo tableMapping = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this) {
				SourceOwnerName = @"Declaration",
				SourceTableName = @"DocumentCode"
			};
			tableMapping.ConcurrencyColumnName = @"";
			tableMapping.SourceColumnNames = @"*";
			global::System.Data.Common.DataColumnMappingCollection colMapping = tableMapping.TableMapping.ColumnMappings;
			colMapping.Clear();

			colMapping.Add(@"DocumentCodeID", @"DocumentCodeID");
			colMapping.Add(@"Code", @"Code");
			colMapping.Add(@"Description", @"Description");
			colMapping.Add(@"ModifiedOn", @"ModifiedOn");
			return tableMapping;
		} // CreateTableMappingInfo

		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		} // UpdateTableMappingInfo

		#endregion
		#region InitColumnProperties

		public override void InitColumnProperties() {
			base.InitColumnProperties();
			DocumentCodeIDColumn.Caption = "DocumentCodeID";
			CodeColumn.Caption = "Code";
			DescriptionColumn.Caption = "Description";
			ModifiedOnColumn.Caption = "ModifiedOn";
		} // InitColumnProperties

		#endregion
	} // class
} // namespace
#pragma warning restore 1591
