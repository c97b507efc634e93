/*
 * Holds guarantee rows tied to a profile as a typed in-memory table and maps them to the
 * "NctsProfileGuarantee" table owned by "Ncts". Each column accessor looks up its column by name
 * on first use and keeps the result in a private field. CreateTableMappingInfo sets the owner,
 * table, concurrency column and a one-to-one column mapping. UpdateTableMappingInfo then adds an
 * update expression that increments RowVersion. InitColumnProperties reads every accessor, which
 * also fills the cache, and sets each caption to the column's own name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {

    /// <summary>
    /// Represents a strongly typed in-memory cache of data..
    /// </summary>
    /// <remarks>
    /// This table belongs to the default data source.
    /// </remarks>
    [Serializable]
    [BindingBrowsable(false)]
    public class NctsProfileGuaranteeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
	    /// <summary>
	    /// Cached column references, one per mapped column. Each stays null until its accessor
	    /// first runs, and none is set in either constructor.
	    /// </summary>
	    private DataColumn mNctsProfileGuaranteeIDColumn;
	    private DataColumn mNctsProfileIDColumn;
	    private DataColumn mGuaranteeTypeColumn;
	    private DataColumn mGuaranteeReferenceNumberColumn;
	    private DataColumn mGuaranteeReferenceAccessCodeColumn;
	    private DataColumn mIsGuaranteeValidityLimitationEcColumn;
	    private DataColumn mGuaranteeValidityLimitationNonEcColumn;
	    private DataColumn mCreatedByColumn;
	    private DataColumn mCreatedOnColumn;
	    private DataColumn mModifiedByColumn;
	    private DataColumn mModifiedOnColumn;
	    private DataColumn mRowVersionColumn;

	    /// <summary>
	    /// Creates a new instance.
	    /// </summary>
		public NctsProfileGuaranteeDataTable() {}
    
		/// <summary>
		/// Deserialization constructor. The base restores the table state, and the cached column
		/// fields start out null here, so the accessors look the columns up again on their next
		/// use.
		/// </summary>
		protected NctsProfileGuaranteeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

		/// <summary>
		/// DataTable calls this when NewRow builds a row, so every new row is an
		/// NctsProfileGuarantee rather than a plain DataRow.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new NctsProfileGuarantee(pRowBuilder);
		}

		/// <summary>
		/// Must name the same type that NewRowFromBuilder creates, or the typed row arrays
		/// DataTable builds would not match the rows it holds.
		/// </summary>
		protected override Type GetRowType() {
			return typeof(NctsProfileGuarantee);
		}
	    
		/// <summary>
		/// Gets the name of the data source from which this table gets its data. Returns the constant value 'default'.
		/// </summary>
		/// <returns>The string 'default'.</returns>
		public override string DataSourceKeyName { get { return "default"; } }

		/// <summary>
		/// Every accessor below follows the same pattern: the first call resolves
		/// "NctsProfileGuaranteeID" through GetColumn and stores it, and later calls return the
		/// stored column. If the lookup yields null, nothing is cached and the next call looks
		/// again. Renaming a column means changing this string, the mapping entry and the caption
		/// together.
		/// </summary>
		public DataColumn NctsProfileGuaranteeIDColumn {
			get {
				if(mNctsProfileGuaranteeIDColumn != null) {
				  return mNctsProfileGuaranteeIDColumn;
				}
				mNctsProfileGuaranteeIDColumn = GetColumn("NctsProfileGuaranteeID", true);
				return mNctsProfileGuaranteeIDColumn;
		    }
		}
	    
		public DataColumn NctsProfileIDColumn {
			get {
				if(mNctsProfileIDColumn != null) {
				  return mNctsProfileIDColumn;
				}
				mNctsProfileIDColumn = GetColumn("NctsProfileID", true);
				return mNctsProfileIDColumn;
		    }
		}
	    
		public DataColumn GuaranteeTypeColumn {
			get {
				if(mGuaranteeTypeColumn != null) {
				  return mGuaranteeTypeColumn;
				}
				mGuaranteeTypeColumn = GetColumn("GuaranteeType", true);
				return mGuaranteeTypeColumn;
		    }
		}
	    
		public DataColumn GuaranteeReferenceNumberColumn {
			get {
				if(mGuaranteeReferenceNumberColumn != null) {
				  return mGuaranteeReferenceNumberColumn;
				}
				mGuaranteeReferenceNumberColumn = GetColumn("GuaranteeReferenceNumber", true);
				return mGuaranteeReferenceNumberColumn;
		    }
		}
	    
		public DataColumn GuaranteeReferenceAccessCodeColumn {
			get {
				if(mGuaranteeReferenceAccessCodeColumn != null) {
				  return mGuaranteeReferenceAccessCodeColumn;
				}
				mGuaranteeReferenceAccessCodeColumn = GetColumn("GuaranteeReferenceAccessCode", true);
				return mGuaranteeReferenceAccessCodeColumn;
		    }
		}
	    
		public DataColumn IsGuaranteeValidityLimitationEcColumn {
			get {
				if(mIsGuaranteeValidityLimitationEcColumn != null) {
				  return mIsGuaranteeValidityLimitationEcColumn;
				}
				mIsGuaranteeValidityLimitationEcColumn = GetColumn("IsGuaranteeValidityLimitationEc", true);
				return mIsGuaranteeValidityLimitationEcColumn;
		    }
		}
	    
		public DataColumn GuaranteeValidityLimitationNonEcColumn {
			get {
				if(mGuaranteeValidityLimitationNonEcColumn != null) {
				  return mGuaranteeValidityLimitationNonEcColumn;
				}
				mGuaranteeValidityLimitationNonEcColumn = GetColumn("GuaranteeValidityLimitationNonEc", true);
				return mGuaranteeValidityLimitationNonEcColumn;
		    }
		}
	    
		public DataColumn CreatedByColumn {
			get {
				if(mCreatedByColumn != null) {
				  return mCreatedByColumn;
				}
				mCreatedByColumn = GetColumn("CreatedBy", true);
				return mCreatedByColumn;
		    }
		}
	    
		public DataColumn CreatedOnColumn {
			get {
				if(mCreatedOnColumn != null) {
				  return mCreatedOnColumn;
				}
				mCreatedOnColumn = GetColumn("CreatedOn", true);
				return mCreatedOnColumn;
		    }
		}
	    
		public DataColumn ModifiedByColumn {
			get {
				if(mModifiedByColumn != null) {
				  return mModifiedByColumn;
				}
				mModifiedByColumn = GetColumn("ModifiedBy", true);
				return mModifiedByColumn;
		    }
		}
	    
		public DataColumn ModifiedOnColumn {
			get {
				if(mModifiedOnColumn != null) {
				  return mModifiedOnColumn;
				}
				mModifiedOnColumn = GetColumn("ModifiedOn", true);
				return mModifiedOnColumn;
		    }
		}
	    
		public DataColumn RowVersionColumn {
			get {
				if(mRowVersionColumn != null) {
				  return mRowVersionColumn;
				}
				mRowVersionColumn = GetColumn("RowVersion", true);
				return mRowVersionColumn;
		    }
		}

      /// <summary>
      /// The mapping list is cleared before it is filled so the twelve entries replace any default
      /// mappings rather than adding duplicates. Each entry maps a table column to a source column
      /// with the same name. A new column needs an entry here as well as a field, an accessor and a
      /// caption line.
      /// </summary>
      protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this);
	    
			mappingInfo.SourceOwnerName = "Ncts";
			mappingInfo.SourceTableName = "NctsProfileGuarantee";
			// Names RowVersion as the concurrency column. UpdateTableMappingInfo gives this same
			// column its update expression.
			mappingInfo.ConcurrencyColumnName = "RowVersion";
			// "*" is set as the source column list instead of naming the columns one by one.
			mappingInfo.SourceColumnNames = "*";
			DataColumnMappingCollection mappings = mappingInfo.TableMapping.ColumnMappings;
			mappings.Clear();
			mappings.Add("NctsProfileGuaranteeID", "NctsProfileGuaranteeID");
			mappings.Add("NctsProfileID", "NctsProfileID");
			mappings.Add("GuaranteeType", "GuaranteeType");
			mappings.Add("GuaranteeReferenceNumber", "GuaranteeReferenceNumber");
			mappings.Add("GuaranteeReferenceAccessCode", "GuaranteeReferenceAccessCode");
			mappings.Add("IsGuaranteeValidityLimitationEc", "IsGuaranteeValidityLimitationEc");
			mappings.Add("GuaranteeValidityLimitationNonEc", "GuaranteeValidityLimitationNonEc");
			mappings.Add("CreatedBy", "CreatedBy");
			mappings.Add("CreatedOn", "CreatedOn");
			mappings.Add("ModifiedBy", "ModifiedBy");
			mappings.Add("ModifiedOn", "ModifiedOn");
			mappings.Add("RowVersion", "RowVersion");
			return mappingInfo;
      }
      
      /// <summary>
      /// The base call runs first, so the RowVersion entry is written into whatever update map the
      /// base has just prepared.
      /// </summary>
      protected override void UpdateTableMappingInfo() {
	      base.UpdateTableMappingInfo();
	      // Stores the text "RowVersion+1" as the update value for RowVersion, in place of a plain
	      // column value. Read as an expression, a stored 7 would become 8.
	      TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
      }		
      
		/// <summary>
		/// Sets captions on table columns.
		/// </summary>
		public override void InitColumnProperties() {
			// The base setup runs before the captions are set. Each accessor read below resolves
			// and caches its column if it is not cached already, so after this method all twelve
			// fields are filled, apart from any column GetColumn could not resolve.
			base.InitColumnProperties();
	    
			NctsProfileGuaranteeIDColumn.Caption = "NctsProfileGuaranteeID";
			NctsProfileIDColumn.Caption = "NctsProfileID";
			GuaranteeTypeColumn.Caption = "GuaranteeType";
			GuaranteeReferenceNumberColumn.Caption = "GuaranteeReferenceNumber";
			GuaranteeReferenceAccessCodeColumn.Caption = "GuaranteeReferenceAccessCode";
			IsGuaranteeValidityLimitationEcColumn.Caption = "IsGuaranteeValidityLimitationEc";
			GuaranteeValidityLimitationNonEcColumn.Caption = "GuaranteeValidityLimitationNonEc";
			CreatedByColumn.Caption = "CreatedBy";
			CreatedOnColumn.Caption = "CreatedOn";
			ModifiedByColumn.Caption = "ModifiedBy";
			ModifiedOnColumn.Caption = "ModifiedOn";
			RowVersionColumn.Caption = "RowVersion";
		}
    }
}
