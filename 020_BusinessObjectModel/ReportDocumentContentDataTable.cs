/*
 * Typed table for content rows that maps its two columns onto the Content table in the dbo schema.
 * It creates ReportDocumentContent rows from row builders and caches each DataColumn after its
 * first lookup. It also gives the base table the source mapping and the column captions.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[global::System.Serializable()]
	[BindingBrowsable(false)]
	public class ReportDocumentContentDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{
		public ReportDocumentContentDataTable () {}
		protected ReportDocumentContentDataTable (SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

		/// <summary>
		/// These factory overrides make every new row in this table a ReportDocumentContent rather
		/// than a plain DataRow.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new ReportDocumentContent(pRowBuilder); }
		protected override Type GetRowType() { return typeof(ReportDocumentContent); }

		/// <summary>
		/// This is the same key the document table returns, so both tables name one data source.
		/// </summary>
		public override string DataSourceKeyName { get { return "SequoiaDocuments"; } }

		#region DocumentID
		
		private DataColumn mDocumentIDColumn;
		public DataColumn DocumentIDColumn
		{
			get {
				// A null field means the column has not been looked up yet; after the first
				// GetColumn call the cached column is returned.
				if (this.mDocumentIDColumn != null)
					return this.mDocumentIDColumn;
				this.mDocumentIDColumn = base.GetColumn("DocumentID", true);
				return this.mDocumentIDColumn;
			}
		}
		#endregion
    #region Content
		
		private DataColumn mContentColumn;
		public DataColumn ContentColumn
		{
			get {
				if (this.mContentColumn != null)
					return this.mContentColumn;
				this.mContentColumn = base.GetColumn("Content", true);
				return this.mContentColumn;
			}
		}
		#endregion

    protected override TableMappingInfo CreateTableMappingInfo() 
    {
      RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this);
      mappingInfo.SourceOwnerName = "dbo";
      mappingInfo.SourceTableName = "Content";
      // An empty name means no concurrency column is set for this table.
      mappingInfo.ConcurrencyColumnName = "";

      mappingInfo.SourceColumnNames = "*";
      DataColumnMappingCollection mappings = mappingInfo.TableMapping.ColumnMappings;
      // Clearing first leaves exactly the two same-named mappings, DocumentID and Content,
      // whatever the new mapping info started with.
      mappings.Clear();
      mappings.Add("DocumentID", "DocumentID");
      mappings.Add("Content", "Content");
      return mappingInfo;
    }

    protected override void UpdateTableMappingInfo()
    {
      base.UpdateTableMappingInfo();
    }

		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
			this.DocumentIDColumn.Caption = "DocumentID";
			this.ContentColumn.Caption = "Content";
		}
	}
}
