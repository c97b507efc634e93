/*
 * Defines a typed DataTable for NctsPreviousDocumentType rows with two columns,
 * NctsPreviousDocumentTypeID and Code. Rows the table creates are NctsPreviousDocumentType
 * instances. Each column property looks its column up by name from the base table on first use and
 * caches it. CreateTableMappingInfo maps both columns one-to-one onto the NctsPreviousDocumentType
 * table owned by Ncts, and InitColumnProperties captions each column with its own name.
 */
using System;
using System.Data;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using FensaFen.Util;
using System.Data.Common;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  ///<summary>
  ///  Provides entity level custom functionality for the NctsPreviousDocumentType entity.
  ///</summary>

	///<summary>
	/// There are no comments for CYRETIX.Sequoia.BusinessObjectModel.NctsPreviousDocumentTypeDataTable in the schema.
	///</summary>
	[System.Serializable]
	[FensaFen.Util.BindingBrowsableAttribute(false)]
    public class NctsPreviousDocumentTypeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    
    {
		#region Singleton Methods
		#endregion
	
		#region Query Predicate Methods

        #endregion
	
		#region Static Fields

		#endregion

		#region Fields
		/// <summary>
		/// Cached column references stay null until the matching property getter is first read, so
		/// code should reach the columns through the getters rather than these fields.
		/// </summary>
		private DataColumn mNctsPreviousDocumentTypeIDColumn;
		private DataColumn mCodeColumn;
		#endregion

		#region Constructors
  

	  public NctsPreviousDocumentTypeDataTable() : base() {	
        	
      }

      /// <summary>
      /// Serialization constructor
      /// </summary>
        protected NctsPreviousDocumentTypeDataTable(System.Runtime.Serialization.SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
        	
      }
      
      /// <summary>
      /// System.Data calls this whenever the table builds a row, so rows from NewRow or from
      /// loading come back as NctsPreviousDocumentType rather than plain DataRow.
      /// </summary>
      protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pBuilder) {
        return new NctsPreviousDocumentType(pBuilder);
      }
      
      protected override System.Type GetRowType() {
		return typeof(NctsPreviousDocumentType);
      }
      
  	  public override string DataSourceKeyName {
  		get { return @"default";}
  	  }

		#endregion

		#region Loading / Initialization

		#endregion
		
		#region Public Properties

        public DataColumn NctsPreviousDocumentTypeIDColumn {
			get {
				if (this.mNctsPreviousDocumentTypeIDColumn != null) return this.mNctsPreviousDocumentTypeIDColumn;
				// The lookup runs only on the first read, and every later read returns the stored
				// column; the Code column uses the same pattern.
				this.mNctsPreviousDocumentTypeIDColumn = base.GetColumn("NctsPreviousDocumentTypeID", true);
				return this.mNctsPreviousDocumentTypeIDColumn;
			}
		}

        public DataColumn CodeColumn {
			get {
				if (this.mCodeColumn != null) return this.mCodeColumn;
				this.mCodeColumn = base.GetColumn("Code", true);
				return this.mCodeColumn;
			}
		}
		#endregion

		#region Overrides

#region Misc Overriden Methods

		protected override TableMappingInfo CreateTableMappingInfo() {
			var lInfo = new RdbTableMappingInfo(this) {SourceOwnerName = "Ncts", SourceTableName = "NctsPreviousDocumentType", ConcurrencyColumnName = "" };
			lInfo.SourceColumnNames = "*";
			DataColumnMappingCollection lColumnMappings = lInfo.TableMapping.ColumnMappings;
			// Clearing first removes any mappings already present, so only the two pairs below
			// remain, each mapping a source column to the table column of the same name.
			lColumnMappings.Clear();
       		lColumnMappings.Add("NctsPreviousDocumentTypeID", "NctsPreviousDocumentTypeID");
      		lColumnMappings.Add("Code", "Code");
			return lInfo;
		}
		
		protected override void UpdateTableMappingInfo() {
		  base.UpdateTableMappingInfo();
		}

		public override void InitColumnProperties() {
		  base.InitColumnProperties();
        	// These caption assignments go through the lazy getters, so they also fill any cached
        	// column field that was still null.
        	this.NctsPreviousDocumentTypeIDColumn.Caption = @"NctsPreviousDocumentTypeID";
        	this.CodeColumn.Caption = @"Code";
		}
#endregion
#endregion
	
    }
}
