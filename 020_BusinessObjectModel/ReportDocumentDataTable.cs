/*
 * Typed table for document metadata rows, mapped onto the Document table in the dbo schema with
 * nine columns, DocumentID through UserDocument. It builds ReportDocument rows and fetches each
 * DataColumn by name once, keeping it in a field. It builds a mapping in which every column maps
 * to a source column of the same name, and it sets each caption to the column's own name. Content
 * rows link back to these rows through DocumentID, and both tables report the same data source
 * key.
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
	public class ReportDocumentDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{
		public ReportDocumentDataTable () {}
		protected ReportDocumentDataTable (SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

		/// <summary>
		/// Every row this table creates is a ReportDocument, so that class's properties can be used
		/// on any row taken from it.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new ReportDocument(pRowBuilder); }
		protected override Type GetRowType() { return typeof(ReportDocument); }

		/// <summary>
		/// Matches the key of the content table, so document and content rows name the same source.
		/// </summary>
		public override string DataSourceKeyName { get { return "SequoiaDocuments"; } }

		#region DocumentID
		
		/// <summary>
		/// Each column field starts null and is filled by its property on first access; every
		/// column below repeats this pattern.
		/// </summary>
		private DataColumn mDocumentIDColumn;
		public DataColumn DocumentIDColumn
		{
			get {
				// Returns the cached column. GetColumn is called by name only while the field is
				// still null.
				if (this.mDocumentIDColumn != null)
					return this.mDocumentIDColumn;
				this.mDocumentIDColumn = base.GetColumn("DocumentID", true);
				return this.mDocumentIDColumn;
			}
		}
		#endregion
    #region DocumentType
		
		private DataColumn mDocumentTypeColumn;
		public DataColumn DocumentTypeColumn
		{
			get {
				if (this.mDocumentTypeColumn != null)
					return this.mDocumentTypeColumn;
				this.mDocumentTypeColumn = base.GetColumn("DocumentType", true);
				return this.mDocumentTypeColumn;
			}
		}
		#endregion
    #region Name
		
		private DataColumn mNameColumn;
		public DataColumn NameColumn
		{
			get {
				if (this.mNameColumn != null)
					return this.mNameColumn;
				this.mNameColumn = base.GetColumn("Name", true);
				return this.mNameColumn;
			}
		}
		#endregion
    #region MimeType
		
		private DataColumn mMimeTypeColumn;
		public DataColumn MimeTypeColumn
		{
			get {
				if (this.mMimeTypeColumn != null)
					return this.mMimeTypeColumn;
				this.mMimeTypeColumn = base.GetColumn("MimeType", true);
				return this.mMimeTypeColumn;
			}
		}
		#endregion
    #region ContentType
		
		private DataColumn mContentTypeColumn;
		public DataColumn ContentTypeColumn
		{
			get {
				if (this.mContentTypeColumn != null)
					return this.mContentTypeColumn;
				this.mContentTypeColumn = base.GetColumn("ContentType", true);
				return this.mContentTypeColumn;
			}
		}
		#endregion
    #region FileName
		
		private DataColumn mFileNameColumn;
		public DataColumn FileNameColumn
		{
			get {
				if (this.mFileNameColumn != null)
					return this.mFileNameColumn;
				this.mFileNameColumn = base.GetColumn("FileName", true);
				return this.mFileNameColumn;
			}
		}
		#endregion
    #region CreatedBy
		
		private DataColumn mCreatedByColumn;
		public DataColumn CreatedByColumn
		{
			get {
				if (this.mCreatedByColumn != null)
					return this.mCreatedByColumn;
				this.mCreatedByColumn = base.GetColumn("CreatedBy", true);
				return this.mCreatedByColumn;
			}
		}
		#endregion
    #region CreatedOn
		
		private DataColumn mCreatedOnColumn;
		public DataColumn CreatedOnColumn
		{
			get {
				if (this.mCreatedOnColumn != null)
					return this.mCreatedOnColumn;
				this.mCreatedOnColumn = base.GetColumn("CreatedOn", true);
				return this.mCreatedOnColumn;
			}
		}
		#endregion
    #region UserDocument
		
		private DataColumn mUserDocumentColumn;
		public DataColumn UserDocumentColumn
		{
			get {
				if (this.mUserDocumentColumn != null)
					return this.mUserDocumentColumn;
				this.mUserDocumentColumn = base.GetColumn("UserDocument", true);
				return this.mUserDocumentColumn;
			}
		}
		#endregion

    /// <summary>
    /// Builds the mapping the base table uses for its source: owner and table name, no concurrency
    /// column, source column names set to "*", and one same-named mapping per column.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() 
    {
      RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this);
      mappingInfo.SourceOwnerName = "dbo";
      mappingInfo.SourceTableName = "Document";
      mappingInfo.ConcurrencyColumnName = "";

      mappingInfo.SourceColumnNames = "*";
      DataColumnMappingCollection mappings = mappingInfo.TableMapping.ColumnMappings;
      // Clearing before adding leaves exactly these nine mappings, even if the new mapping info
      // came with entries already.
      mappings.Clear();
      mappings.Add("DocumentID", "DocumentID");
      mappings.Add("DocumentType", "DocumentType");
      mappings.Add("Name", "Name");
      mappings.Add("MimeType", "MimeType");
      mappings.Add("ContentType", "ContentType");
      mappings.Add("FileName", "FileName");
      mappings.Add("CreatedBy", "CreatedBy");
      mappings.Add("CreatedOn", "CreatedOn");
      mappings.Add("UserDocument", "UserDocument");
      return mappingInfo;
    }

    protected override void UpdateTableMappingInfo()
    {
      base.UpdateTableMappingInfo();
    }

		/// <summary>
		/// Runs the base setup first, then sets captions. Each property access here also fills that
		/// column's cache if it is still empty.
		/// </summary>
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
			this.DocumentIDColumn.Caption = "DocumentID";
			this.DocumentTypeColumn.Caption = "DocumentType";
			this.NameColumn.Caption = "Name";
			this.MimeTypeColumn.Caption = "MimeType";
			this.ContentTypeColumn.Caption = "ContentType";
			this.FileNameColumn.Caption = "FileName";
			this.CreatedByColumn.Caption = "CreatedBy";
			this.CreatedOnColumn.Caption = "CreatedOn";
			this.UserDocumentColumn.Caption = "UserDocument";
		}
	}
}
