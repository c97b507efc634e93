/*
 * Defines a typed DataTable for NctsProducedDocumentCode rows with four columns:
 * NctsProducedDocumentCodeID, Code, Description and ModifiedOn. Rows made by the table are
 * NctsProducedDocumentCode instances. Each column property looks its column up by name from the
 * base table on first use and caches it. CreateTableMappingInfo maps all four columns one-to-one
 * onto the NctsProducedDocumentCode table owned by Ncts. InitColumnProperties runs the base setup
 * and then gives each column a caption equal to its name.
 */
using System;
using System.ComponentModel;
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
  ///  Provides entity level custom functionality for the NctsProducedDocumentCode entity.
  ///</summary>

	///<summary>
	/// There are no comments for CYRETIX.Sequoia.BusinessObjectModel.NctsProducedDocumentCodeDataTable in the schema.
	///</summary>
	[System.Serializable]
	[FensaFen.Util.BindingBrowsableAttribute(false)]
    public class NctsProducedDocumentCodeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    
    {
		#region Singleton Methods
		#endregion
	
		#region Query Predicate Methods

        #endregion
	
		#region Static Fields

		#endregion

		#region Fields
		/// <summary>
		/// These are backing fields for the four column properties, and each stays null until its
		/// getter first runs.
		/// </summary>
		private DataColumn mNctsProducedDocumentCodeIDColumn;
		private DataColumn mCodeColumn;
		private DataColumn mDescriptionColumn;
		private DataColumn mModifiedOnColumn;
		#endregion

		#region Constructors
  

	  public NctsProducedDocumentCodeDataTable() : base() {	
        	
      }

      /// <summary>
      /// Serialization constructor
      /// </summary>
        protected NctsProducedDocumentCodeDataTable(System.Runtime.Serialization.SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
        	
      }
      
      /// <summary>
      /// System.Data calls this whenever it builds a row, so every row in this table is a
      /// NctsProducedDocumentCode rather than a plain DataRow.
      /// </summary>
      protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pBuilder) {
        return new NctsProducedDocumentCode(pBuilder);
      }
      
      /// <summary>
      /// Reports the row class to DataTable, and it has to name the same type that
      /// NewRowFromBuilder returns.
      /// </summary>
      protected override System.Type GetRowType() {
		return typeof(NctsProducedDocumentCode);
      }
      
  	  public override string DataSourceKeyName {
  		get { return @"default";}
  	  }

		#endregion

		#region Loading / Initialization

		#endregion
		
		#region Public Properties

        public DataColumn NctsProducedDocumentCodeIDColumn {
			get {
				if (this.mNctsProducedDocumentCodeIDColumn != null) return this.mNctsProducedDocumentCodeIDColumn;
				// Only the first read calls GetColumn; afterwards the cached field is returned.
				// Code, Description and ModifiedOn follow the same pattern.
				this.mNctsProducedDocumentCodeIDColumn = base.GetColumn("NctsProducedDocumentCodeID", true);
				return this.mNctsProducedDocumentCodeIDColumn;
			}
		}

        public DataColumn CodeColumn {
			get {
				if (this.mCodeColumn != null) return this.mCodeColumn;
				this.mCodeColumn = base.GetColumn("Code", true);
				return this.mCodeColumn;
			}
		}

        public DataColumn DescriptionColumn {
			get {
				if (this.mDescriptionColumn != null) return this.mDescriptionColumn;
				this.mDescriptionColumn = base.GetColumn("Description", true);
				return this.mDescriptionColumn;
			}
		}

        public DataColumn ModifiedOnColumn {
			get {
				if (this.mModifiedOnColumn != null) return this.mModifiedOnColumn;
				this.mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
				return this.mModifiedOnColumn;
			}
		}
		#endregion

		#region Overriden Misc

		protected override TableMappingInfo CreateTableMappingInfo() {
			var lInfo = new RdbTableMappingInfo(this) {SourceOwnerName = "Ncts", SourceTableName = "NctsProducedDocumentCode", ConcurrencyColumnName = "" };
			lInfo.SourceColumnNames = "*";
			DataColumnMappingCollection lColumnMappings = lInfo.TableMapping.ColumnMappings;
			// Clear removes any mappings already present, so the mapping holds exactly the four
			// pairs added below, each pairing a source column with the table column of the same
			// name.
			lColumnMappings.Clear();
       		lColumnMappings.Add("NctsProducedDocumentCodeID", "NctsProducedDocumentCodeID");
      		lColumnMappings.Add("Code", "Code");
      		lColumnMappings.Add("Description", "Description");
      		lColumnMappings.Add("ModifiedOn", "ModifiedOn");
			return lInfo;
		}
		
		protected override void UpdateTableMappingInfo() {
		  base.UpdateTableMappingInfo();
		}

		public override void InitColumnProperties() {
		  // Base setup runs first. The caption assignments then go through the lazy getters, which
		  // fills any column field that was still empty.
		  base.InitColumnProperties();
        	this.NctsProducedDocumentCodeIDColumn.Caption = @"NctsProducedDocumentCodeID";
        	this.CodeColumn.Caption = @"Code";
        	this.DescriptionColumn.Caption = @"Description";
        	this.ModifiedOnColumn.Caption = @"ModifiedOn";
		}
#endregion
	
    }
}
