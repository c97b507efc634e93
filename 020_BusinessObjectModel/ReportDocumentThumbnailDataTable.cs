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
	/// base class for ReportDocumentThumbnail entities. This class is code generated.
	///</summary>
	[System.Serializable]
	[ BindingBrowsable(false) ] 
	public class ReportDocumentThumbnailDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{
		private System.Data.DataColumn mDocumentIDColumn = null;
		private System.Data.DataColumn mThumbNailColumn = null;

		///<summary>
		/// Initializes a new instance of the ReportDocumentThumbnailDataTable class.
		///</summary>
		public ReportDocumentThumbnailDataTable()
		{
		}
		
		///<summary>
		/// Initializes a new instance of the ReportDocumentThumbnailDataTable class.
		///</summary>
		protected ReportDocumentThumbnailDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
		{
		}

		/// <summary>
		/// Factory method which returns a new instance of the ReportDocumentThumbnailDataRow with correct DataRowBuilder.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new ReportDocumentThumbnail(pRowBuilder);
		}

		/// <summary>
		/// Returns the Type of the underlying DataRow implemented as a ReportDocumentThumbnailDataRow.
		/// </summary>
		protected override Type GetRowType()
		{
			return typeof(ReportDocumentThumbnail);
		}
		
		public override string DataSourceKeyName
		{
			get
			{	
				return "SequoiaDocuments";
			}
		}
	
		/// <summary>
		/// Property for accessing the DataColumn that represents the DocumentID property.
		/// </summary>
		public System.Data.DataColumn DocumentIDColumn
		{
			get
			{
				if (this.mDocumentIDColumn != null) return this.mDocumentIDColumn;
				this.mDocumentIDColumn = this.GetColumn("DocumentID", true);
				return this.mDocumentIDColumn;
			}
		}
		
		/// <summary>
		/// Property for accessing the DataColumn that represents the ThumbNail property.
		/// </summary>
		public System.Data.DataColumn ThumbNailColumn
		{
			get
			{
				if (this.mThumbNailColumn != null) return this.mThumbNailColumn;
				this.mThumbNailColumn = this.GetColumn("ThumbNail", true);
				return this.mThumbNailColumn;
			}
		}
	
		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo()
		{
			RdbTableMappingInfo tableMap = new RdbTableMappingInfo(this);
			tableMap.SourceTableName = "Thumbnail";
			tableMap.SourceOwnerName = "dbo";
			tableMap.ConcurrencyColumnName = "";
   		tableMap.SourceColumnNames = @"*";
			System.Data.Common.DataColumnMappingCollection columnMap = tableMap.TableMapping.ColumnMappings; 
			columnMap.Clear();
			columnMap.Add(@"DocumentID", @"DocumentID");
			columnMap.Add(@"ThumbNail", @"ThumbNail");
			return tableMap;
		}
		
		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
		}
		
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
			this.DocumentIDColumn.Caption = @"DocumentID";
			this.ThumbNailColumn.Caption = @"ThumbNail";
	  }
	}
}
