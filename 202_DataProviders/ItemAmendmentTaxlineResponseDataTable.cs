/*
 * Defines the typed table that holds ItemAmendmentTaxlineResponse rows, each carrying previous and
 * current values for tax rate, override code, tax type, method of payment, base quantity, revenue
 * amount and tax base amount. The table creates its own typed row objects and resolves each column
 * by name on first access, then caches it in a private field. CreateTableMappingInfo ties the
 * table to the ItemAmendmentTaxlineResponse source table under the Declaration owner, using
 * same-named column pairs. InitColumnProperties reads every column property, so it also fills
 * every cache field that resolves.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce { 
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Runtime.Serialization;
	using System.Security.Permissions;
	using System.Xml.Serialization;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;

	/// <summary>
	/// Represents the strongly named DataTable class.
	/// </summary>
	[Serializable]
	[BindingBrowsable(false)]
	public class ItemAmendmentTaxlineResponseDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {

		#region Table and Column member variables
		/// <summary>
		/// Each field stays null until its property first resolves the column by name, and it keeps
		/// that DataColumn for every later call on this instance.
		/// </summary>
		private System.Data.DataColumn mItemAmendmentTaxlineResponseIDColumn;
		private System.Data.DataColumn mItemResponseIDColumn;
		private System.Data.DataColumn mPreviousTaxRateIDColumn;
		private System.Data.DataColumn mCurrentTaxRateIDColumn;
		private System.Data.DataColumn mPreviousTaxOverrideCodeIDColumn;
		private System.Data.DataColumn mCurrentTaxOverrideCodeIDColumn;
		private System.Data.DataColumn mPreviousTaxTypeIDColumn;
		private System.Data.DataColumn mCurrentTaxTypeIDColumn;
		private System.Data.DataColumn mPreviousMethodOfPaymentIDColumn;
		private System.Data.DataColumn mCurrentMethodOfPaymentIDColumn;
		private System.Data.DataColumn mPreviousBaseQuantityColumn;
		private System.Data.DataColumn mCurrentBaseQuantityColumn;
		private System.Data.DataColumn mPreviousRevenueAmountColumn;
		private System.Data.DataColumn mCurrentRevenueAmountColumn;
		private System.Data.DataColumn mPreviousTaxBaseAmountColumn;
		private System.Data.DataColumn mCurrentTaxBaseAmountColumn;
		private System.Data.DataColumn mRowVersionColumn;
		private System.Data.DataColumn mModifiedOnColumn;
		#endregion

		#region Constructors and Initialization code
		/// <summary>
		/// Builds no columns itself; columns are looked up later through the base GetColumn calls
		/// in the properties.
		/// </summary>
		public ItemAmendmentTaxlineResponseDataTable() {
		}

		/// <summary>
		/// DataTable implements ISerializable, so the runtime calls this protected constructor when
		/// it deserializes the table. Without it, deserializing a serialized instance of this type
		/// would fail.
		/// </summary>
		protected ItemAmendmentTaxlineResponseDataTable(SerializationInfo pInfo, StreamingContext pContext) :
				base(pInfo, pContext) {
		}

		/// <summary>
		/// DataTable.NewRow and row loading go through this hook, so every row in this table is an
		/// ItemAmendmentTaxlineResponse and can be cast to that type.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new ItemAmendmentTaxlineResponse(pRowBuilder);
		}

		/// <summary>
		/// Must name the same class that NewRowFromBuilder creates. DataTable uses this type when
		/// it builds typed row arrays.
		/// </summary>
		protected override Type GetRowType() {
			return typeof(ItemAmendmentTaxlineResponse);
		}

#endregion
		#region Table and Column public properties
		/// <summary>
		/// Every instance reports the same fixed key, whatever data it holds.
		/// </summary>
		public override string DataSourceKeyName {
			get { return "default"; }
		}

		/// <summary>
		/// Lazy lookup: on the first call the field is null, so the column is fetched by its exact
		/// name and stored. The second call returns the stored object without a lookup. If the
		/// lookup yields null, the field stays null and the next call looks it up again.
		/// </summary>
		public DataColumn ItemAmendmentTaxlineResponseIDColumn {
			get {
				if (this.mItemAmendmentTaxlineResponseIDColumn != null) {
					return this.mItemAmendmentTaxlineResponseIDColumn;
				}
				this.mItemAmendmentTaxlineResponseIDColumn = base.GetColumn("ItemAmendmentTaxlineResponseID", true);
				return this.mItemAmendmentTaxlineResponseIDColumn;
			}
		}

		public DataColumn ItemResponseIDColumn {
			get {
				if (this.mItemResponseIDColumn != null) {
					return this.mItemResponseIDColumn;
				}
				this.mItemResponseIDColumn = base.GetColumn("ItemResponseID", true);
				return this.mItemResponseIDColumn;
			}
		}

		public DataColumn PreviousTaxRateIDColumn {
			get {
				if (this.mPreviousTaxRateIDColumn != null) {
					return this.mPreviousTaxRateIDColumn;
				}
				this.mPreviousTaxRateIDColumn = base.GetColumn("PreviousTaxRateID", true);
				return this.mPreviousTaxRateIDColumn;
			}
		}

		public DataColumn CurrentTaxRateIDColumn {
			get {
				if (this.mCurrentTaxRateIDColumn != null) {
					return this.mCurrentTaxRateIDColumn;
				}
				this.mCurrentTaxRateIDColumn = base.GetColumn("CurrentTaxRateID", true);
				return this.mCurrentTaxRateIDColumn;
			}
		}

		public DataColumn PreviousTaxOverrideCodeIDColumn {
			get {
				if (this.mPreviousTaxOverrideCodeIDColumn != null) {
					return this.mPreviousTaxOverrideCodeIDColumn;
				}
				this.mPreviousTaxOverrideCodeIDColumn = base.GetColumn("PreviousTaxOverrideCodeID", true);
				return this.mPreviousTaxOverrideCodeIDColumn;
			}
		}

		public DataColumn CurrentTaxOverrideCodeIDColumn {
			get {
				if (this.mCurrentTaxOverrideCodeIDColumn != null) {
					return this.mCurrentTaxOverrideCodeIDColumn;
				}
				this.mCurrentTaxOverrideCodeIDColumn = base.GetColumn("CurrentTaxOverrideCodeID", true);
				return this.mCurrentTaxOverrideCodeIDColumn;
			}
		}

		public DataColumn PreviousTaxTypeIDColumn {
			get {
				if (this.mPreviousTaxTypeIDColumn != null) {
					return this.mPreviousTaxTypeIDColumn;
				}
				this.mPreviousTaxTypeIDColumn = base.GetColumn("PreviousTaxTypeID", true);
				return this.mPreviousTaxTypeIDColumn;
			}
		}

		public DataColumn CurrentTaxTypeIDColumn {
			get {
				if (this.mCurrentTaxTypeIDColumn != null) {
					return this.mCurrentTaxTypeIDColumn;
				}
				this.mCurrentTaxTypeIDColumn = base.GetColumn("CurrentTaxTypeID", true);
				return this.mCurrentTaxTypeIDColumn;
			}
		}

		public DataColumn PreviousMethodOfPaymentIDColumn {
			get {
				if (this.mPreviousMethodOfPaymentIDColumn != null) {
					return this.mPreviousMethodOfPaymentIDColumn;
				}
				this.mPreviousMethodOfPaymentIDColumn = base.GetColumn("PreviousMethodOfPaymentID", true);
				return this.mPreviousMethodOfPaymentIDColumn;
			}
		}

		public DataColumn CurrentMethodOfPaymentIDColumn {
			get {
				if (this.mCurrentMethodOfPaymentIDColumn != null) {
					return this.mCurrentMethodOfPaymentIDColumn;
				}
				this.mCurrentMethodOfPaymentIDColumn = base.GetColumn("CurrentMethodOfPaymentID", true);
				return this.mCurrentMethodOfPaymentIDColumn;
			}
		}

		/// <summary>
		/// Follows the same cache-then-lookup pattern as the ID columns. The name string has to
		/// match the source column name added in CreateTableMappingInfo.
		/// </summary>
		public DataColumn PreviousBaseQuantityColumn {
			get {
				if (this.mPreviousBaseQuantityColumn != null) {
					return this.mPreviousBaseQuantityColumn;
				}
				this.mPreviousBaseQuantityColumn = base.GetColumn("PreviousBaseQuantity", true);
				return this.mPreviousBaseQuantityColumn;
			}
		}

		public DataColumn CurrentBaseQuantityColumn {
			get {
				if (this.mCurrentBaseQuantityColumn != null) {
					return this.mCurrentBaseQuantityColumn;
				}
				this.mCurrentBaseQuantityColumn = base.GetColumn("CurrentBaseQuantity", true);
				return this.mCurrentBaseQuantityColumn;
			}
		}

		public DataColumn PreviousRevenueAmountColumn {
			get {
				if (this.mPreviousRevenueAmountColumn != null) {
					return this.mPreviousRevenueAmountColumn;
				}
				this.mPreviousRevenueAmountColumn = base.GetColumn("PreviousRevenueAmount", true);
				return this.mPreviousRevenueAmountColumn;
			}
		}

		public DataColumn CurrentRevenueAmountColumn {
			get {
				if (this.mCurrentRevenueAmountColumn != null) {
					return this.mCurrentRevenueAmountColumn;
				}
				this.mCurrentRevenueAmountColumn = base.GetColumn("CurrentRevenueAmount", true);
				return this.mCurrentRevenueAmountColumn;
			}
		}

		public DataColumn PreviousTaxBaseAmountColumn {
			get {
				if (this.mPreviousTaxBaseAmountColumn != null) {
					return this.mPreviousTaxBaseAmountColumn;
				}
				this.mPreviousTaxBaseAmountColumn = base.GetColumn("PreviousTaxBaseAmount", true);
				return this.mPreviousTaxBaseAmountColumn;
			}
		}

		public DataColumn CurrentTaxBaseAmountColumn {
			get {
				if (this.mCurrentTaxBaseAmountColumn != null) {
					return this.mCurrentTaxBaseAmountColumn;
				}
				this.mCurrentTaxBaseAmountColumn = base.GetColumn("CurrentTaxBaseAmount", true);
				return this.mCurrentTaxBaseAmountColumn;
			}
		}

		/// <summary>
		/// RowVersion is fetched and mapped like an ordinary column here. Nothing in this class
		/// treats it as the concurrency column.
		/// </summary>
		public DataColumn RowVersionColumn {
			get {
				if (this.mRowVersionColumn != null) {
					return this.mRowVersionColumn;
				}
				this.mRowVersionColumn = base.GetColumn("RowVersion", true);
				return this.mRowVersionColumn;
			}
		}

		/// <summary>
		/// This is the last of the 18 cached column properties. Adding a column means adding a
		/// field, a property like this one, a mapping pair and a caption line.
		/// </summary>
		public DataColumn ModifiedOnColumn {
			get {
				if (this.mModifiedOnColumn != null) {
					return this.mModifiedOnColumn;
				}
				this.mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
				return this.mModifiedOnColumn;
			}
		}
		#endregion

		#region IRdbTable Members

		/// <summary>
		/// Create RdbTableMappingInfo, map the DataTable to the underlying data object.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			// The mapping info is bound to this instance, so the mappings built below describe
			// this table's columns.
			RdbTableMappingInfo mapInfo = new RdbTableMappingInfo((EntityTable) this);
			// Owner and table name together identify the source object that this table is filled
			// from and saved to.
			mapInfo.SourceOwnerName = "Declaration";
			mapInfo.SourceTableName = "ItemAmendmentTaxlineResponse";
			mapInfo.ConcurrencyColumnName = "";
			mapInfo.SourceColumnNames = "*";
			DataColumnMappingCollection mappings = mapInfo.TableMapping.ColumnMappings;
			// Clearing first leaves the collection with just the 18 pairs added below, whatever
			// TableMapping held beforehand.
			mappings.Clear();
			// Each pair maps a source column to the table column with the identical name. Renaming
			// a column on either side means changing the matching string in its pair, or that
			// column is no longer linked.
			mappings.Add("ItemAmendmentTaxlineResponseID", "ItemAmendmentTaxlineResponseID");
			mappings.Add("ItemResponseID", "ItemResponseID");
			mappings.Add("PreviousTaxRateID", "PreviousTaxRateID");
			mappings.Add("CurrentTaxRateID", "CurrentTaxRateID");
			mappings.Add("PreviousTaxOverrideCodeID", "PreviousTaxOverrideCodeID");
			mappings.Add("CurrentTaxOverrideCodeID", "CurrentTaxOverrideCodeID");
			mappings.Add("PreviousTaxTypeID", "PreviousTaxTypeID");
			mappings.Add("CurrentTaxTypeID", "CurrentTaxTypeID");
			mappings.Add("PreviousMethodOfPaymentID", "PreviousMethodOfPaymentID");
			mappings.Add("CurrentMethodOfPaymentID", "CurrentMethodOfPaymentID");
			mappings.Add("PreviousBaseQuantity", "PreviousBaseQuantity");
			mappings.Add("CurrentBaseQuantity", "CurrentBaseQuantity");
			mappings.Add("PreviousRevenueAmount", "PreviousRevenueAmount");
			mappings.Add("CurrentRevenueAmount", "CurrentRevenueAmount");
			mappings.Add("PreviousTaxBaseAmount", "PreviousTaxBaseAmount");
			mappings.Add("CurrentTaxBaseAmount", "CurrentTaxBaseAmount");
			mappings.Add("RowVersion", "RowVersion");
			mappings.Add("ModifiedOn", "ModifiedOn");
			// The caller receives a fully populated mapping, with the owner, table name, column
			// list setting and all column pairs set.
			return mapInfo;
		}

		/// <summary>
		/// Only delegates to the base, so mapping updates behave exactly as in
		/// DeclarationBusinessObjectBaseDataTable.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

		#endregion

		/// <summary>
		/// The base initialisation runs before any caption is set. Each property read below also
		/// triggers its lazy lookup, so after this method every column that resolves is cached.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			// Each caption is set to the column's own name, so bound controls show the raw column
			// names rather than friendlier text.
			ItemAmendmentTaxlineResponseIDColumn.Caption = "ItemAmendmentTaxlineResponseID";
			ItemResponseIDColumn.Caption = "ItemResponseID";
			PreviousTaxRateIDColumn.Caption = "PreviousTaxRateID";
			CurrentTaxRateIDColumn.Caption = "CurrentTaxRateID";
			PreviousTaxOverrideCodeIDColumn.Caption = "PreviousTaxOverrideCodeID";
			CurrentTaxOverrideCodeIDColumn.Caption = "CurrentTaxOverrideCodeID";
			PreviousTaxTypeIDColumn.Caption = "PreviousTaxTypeID";
			CurrentTaxTypeIDColumn.Caption = "CurrentTaxTypeID";
			PreviousMethodOfPaymentIDColumn.Caption = "PreviousMethodOfPaymentID";
			CurrentMethodOfPaymentIDColumn.Caption = "CurrentMethodOfPaymentID";
			PreviousBaseQuantityColumn.Caption = "PreviousBaseQuantity";
			CurrentBaseQuantityColumn.Caption = "CurrentBaseQuantity";
			PreviousRevenueAmountColumn.Caption = "PreviousRevenueAmount";
			CurrentRevenueAmountColumn.Caption = "CurrentRevenueAmount";
			PreviousTaxBaseAmountColumn.Caption = "PreviousTaxBaseAmount";
			CurrentTaxBaseAmountColumn.Caption = "CurrentTaxBaseAmount";
			RowVersionColumn.Caption = "RowVersion";
			// ModifiedOn is the last column captioned, matching the order of the fields and the
			// mapping pairs.
			ModifiedOnColumn.Caption = "ModifiedOn";
		}
	}
}
