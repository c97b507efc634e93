/*
 * Typed DataTable for ErtsDelivery that creates ErtsDelivery rows and hands out its columns
 * through lazily cached properties. It also builds the mapping to the source table, with
 * RowVersion as the concurrency column. Rows reach their columns through these properties, so each
 * column name is looked up at most once per table instance unless that lookup returns null.
 * CreateTableMappingInfo and UpdateTableMappingInfo override base hooks, and InitColumnProperties
 * sets the captions.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Linq;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	[Serializable()]
	[BindingBrowsable(false)]
	public class ErtsDeliveryDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

		//--- begin declarations section
    private DataColumn mErtsDeliveryIDColumn;
    /// <summary>
    /// Like mErtsDeliveryIDColumn above, each of these fields stays null until its column property
    /// first runs, then holds the column found by name.
    /// </summary>
    private DataColumn mReferenceColumn;
    private DataColumn mDeliveredOnColumn;
    private DataColumn mDeliveredByIDColumn;
    private DataColumn mNotesColumn;
    private DataColumn mModifiedOnColumn;
    private DataColumn mModifiedByColumn;
    private DataColumn mRowVersionColumn;
		//--- end declarations section

		#region Ctor(s)

		public ErtsDeliveryDataTable() : base() {
		}

		/// <summary>
		/// Serialization constructor: the base restores the table's state, and the cached column
		/// fields start null, so the columns are looked up again on first use.
		/// </summary>
		protected ErtsDeliveryDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
		}

		#endregion

		#region NewRow and RowType methods

		/// <summary>
		/// Constructs the row type of ErtsDeliveryDataRow.
		/// </summary>
		/// <remarks>
		/// EntityManager.Fetch will automatically set the Type of this row to a custom class that 
		/// derives from ErtsDeliveryDataRow.
		/// </remarks>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			// Every row this table builds is an ErtsDelivery, which is why the TypedTable cast in
			// ErtsDeliveryDataRow holds for these rows.
			return new ErtsDelivery(pRowBuilder);
		}

		/// <summary>
		/// Reports the same type that NewRowFromBuilder constructs.
		/// </summary>
		protected override Type GetRowType() {
			return typeof(ErtsDelivery);
		}

		#endregion

		#region Column accessors

    /// <summary>Override this to applicaton objects to a different DataSource
    /// default = "default"
		/// </summary>
		public override string DataSourceKeyName {
			get {return "default";}
		}



    public DataColumn ErtsDeliveryIDColumn {
      get { 
        // Lazy cache: the first call finds the column with GetColumn and stores it, and later
        // calls return the stored column. The other seven column properties follow the same
        // pattern.
        if (mErtsDeliveryIDColumn != null) 
          return mErtsDeliveryIDColumn; 
        else {
          mErtsDeliveryIDColumn = base.GetColumn("ErtsDeliveryID" , true);
          return mErtsDeliveryIDColumn;
        } // if
      }
    }

    public DataColumn ReferenceColumn {
      get { 
        if (mReferenceColumn != null) 
          return mReferenceColumn; 
        else {
          mReferenceColumn = base.GetColumn("Reference" , true);
          return mReferenceColumn;
        } // if
      }
    }

    public DataColumn DeliveredOnColumn {
      get { 
        if (mDeliveredOnColumn != null) 
          return mDeliveredOnColumn; 
        else {
          mDeliveredOnColumn = base.GetColumn("DeliveredOn" , true);
          return mDeliveredOnColumn;
        } // if
      }
    }

    public DataColumn DeliveredByIDColumn {
      get { 
        if (mDeliveredByIDColumn != null) 
          return mDeliveredByIDColumn; 
        else {
          mDeliveredByIDColumn = base.GetColumn("DeliveredByID" , true);
          return mDeliveredByIDColumn;
        } // if
      }
    }

    public DataColumn NotesColumn {
      get { 
        if (mNotesColumn != null) 
          return mNotesColumn; 
        else {
          mNotesColumn = base.GetColumn("Notes" , true);
          return mNotesColumn;
        } // if
      }
    }

    public DataColumn ModifiedOnColumn {
      get { 
        if (mModifiedOnColumn != null) 
          return mModifiedOnColumn; 
        else {
          mModifiedOnColumn = base.GetColumn("ModifiedOn" , true);
          return mModifiedOnColumn;
        } // if
      }
    }

    public DataColumn ModifiedByColumn {
      get { 
        if (mModifiedByColumn != null) 
          return mModifiedByColumn; 
        else {
          mModifiedByColumn = base.GetColumn("ModifiedBy" , true);
          return mModifiedByColumn;
        } // if
      }
    }

    public DataColumn RowVersionColumn {
      get { 
        if (mRowVersionColumn != null) 
          return mRowVersionColumn; 
        else {
          mRowVersionColumn = base.GetColumn("RowVersion" , true);
          return mRowVersionColumn;
        } // if
      }
    }

		#endregion

		#region TableMappingInfo Creation

		protected override TableMappingInfo CreateTableMappingInfo() {

			// Maps to the source table ErtsDelivery under owner Ccsuk, with RowVersion as the
			// concurrency column.
			var mapping = new RdbTableMappingInfo(this) {
				SourceOwnerName		= "Ccsuk",
				SourceTableName		= "ErtsDelivery",
				ConcurrencyColumnName = "RowVersion",
				SourceColumnNames = "*"
			};

			var pdc = mapping.TableMapping.ColumnMappings;
			// Clears any column mappings already present, so only the eight one-to-one pairs added
			// below remain; each source name equals its column name.
			pdc.Clear();
			pdc.Add("ErtsDeliveryID", "ErtsDeliveryID");
			pdc.Add("Reference", "Reference");
			pdc.Add("DeliveredOn", "DeliveredOn");
			pdc.Add("DeliveredByID", "DeliveredByID");
			pdc.Add("Notes", "Notes");
			pdc.Add("ModifiedOn", "ModifiedOn");
			pdc.Add("ModifiedBy", "ModifiedBy");
			pdc.Add("RowVersion", "RowVersion");
			return mapping;
		}

		protected override void UpdateTableMappingInfo() {
			// The base runs first, so the RowVersion entry written after it is the one left in
			// ColumnUpdateMap when this method returns.
			base.UpdateTableMappingInfo();

			// The update expression for RowVersion is the stored value plus one; for example, a
			// stored 4 becomes 5.
			TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
		}
		#endregion

		public override void InitColumnProperties() {
			// After the base initialisation, each caption is set equal to its column name.
			base.InitColumnProperties();

			ErtsDeliveryIDColumn.Caption = "ErtsDeliveryID";
			ReferenceColumn.Caption = "Reference";
			DeliveredOnColumn.Caption = "DeliveredOn";
			DeliveredByIDColumn.Caption = "DeliveredByID";
			NotesColumn.Caption = "Notes";
			ModifiedOnColumn.Caption = "ModifiedOn";
			ModifiedByColumn.Caption = "ModifiedBy";
			RowVersionColumn.Caption = "RowVersion";
		}


	}

} // BusinessObjectModel
