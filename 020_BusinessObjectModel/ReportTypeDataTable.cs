using System;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
namespace CYRETIX.Sequoia.BusinessObjectModel 
{
	///<summary>
	/// base class for ReportType entities. This class is code generated.
	///</summary>
	[System.Serializable]
	[ BindingBrowsable(false) ] 
	public class ReportTypeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{
		private System.Data.DataColumn mReportTypeIDColumn = null;
		private System.Data.DataColumn mCodeColumn = null;
		private System.Data.DataColumn mNameColumn = null;
		private System.Data.DataColumn mIsDeclarationColumn = null;

		///<summary>
		/// Initializes a new instance of the ReportTypeDataTable class.
		///</summary>
		public ReportTypeDataTable()
		{
		}
		
		///<summary>
		/// Initializes a new instance of the ReportTypeDataTable class.
		///</summary>
		protected ReportTypeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
		{
		}

		/// <summary>
		/// Factory method which returns a new instance of the ReportTypeDataRow with correct DataRowBuilder.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new ReportType(pRowBuilder);
		}

		/// <summary>
		/// Returns the Type of the underlying DataRow implemented as a ReportTypeDataRow.
		/// </summary>
		protected override Type GetRowType()
		{
			return typeof(ReportType);
		}
		
		public override string DataSourceKeyName
		{
			get
			{	
				return "default";
			}
		}
	
		/// <summary>
		/// Property for accessing the DataColumn that represents the ReportTypeID property.
		/// </summary>
		public System.Data.DataColumn ReportTypeIDColumn
		{
			get
			{
				if (this.mReportTypeIDColumn != null) return this.mReportTypeIDColumn;
				this.mReportTypeIDColumn = this.GetColumn("ReportTypeID", true);
				return this.mReportTypeIDColumn;
			}
		}
		
		/// <summary>
		/// Property for accessing the DataColumn that represents the Code property.
		/// </summary>
		public System.Data.DataColumn CodeColumn
		{
			get
			{
				if (this.mCodeColumn != null) return this.mCodeColumn;
				this.mCodeColumn = this.GetColumn("Code", true);
				return this.mCodeColumn;
			}
		}
		
		/// <summary>
		/// Property for accessing the DataColumn that represents the Name property.
		/// </summary>
		public System.Data.DataColumn NameColumn
		{
			get
			{
				if (this.mNameColumn != null) return this.mNameColumn;
				this.mNameColumn = this.GetColumn("Name", true);
				return this.mNameColumn;
			}
		}
		
		/// <summary>
		/// Property for accessing the DataColumn that represents the IsDeclaration property.
		/// </summary>
		public System.Data.DataColumn IsDeclarationColumn
		{
			get
			{
				if (this.mIsDeclarationColumn != null) return this.mIsDeclarationColumn;
				this.mIsDeclarationColumn = this.GetColumn("IsDeclaration", true);
				return this.mIsDeclarationColumn;
			}
		}
	
		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo()
		{
			RdbTableMappingInfo tableMap = new RdbTableMappingInfo(this);
			tableMap.SourceTableName = "ReportType";
			tableMap.SourceOwnerName = "System";
			tableMap.ConcurrencyColumnName = "";
   		tableMap.SourceColumnNames = @"*";
			System.Data.Common.DataColumnMappingCollection columnMap = tableMap.TableMapping.ColumnMappings; 
			columnMap.Clear();
			columnMap.Add(@"ReportTypeID", @"ReportTypeID");
			columnMap.Add(@"Code", @"Code");
			columnMap.Add(@"Name", @"Name");
			columnMap.Add(@"IsDeclaration", @"IsDeclaration");
			return tableMap;
		}
		
		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
		}
		
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
			this.ReportTypeIDColumn.Caption = @"ReportTypeID";
			this.CodeColumn.Caption = @"Code";
			this.NameColumn.Caption = @"Name";
			this.IsDeclarationColumn.Caption = @"IsDeclaration";
	  }
	}
}
