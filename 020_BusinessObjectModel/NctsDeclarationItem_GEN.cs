/*
 * Defines the typed DataTable whose rows are created as NctsDeclarationItem objects. It has
 * fourteen columns: the item's own ID, ID columns named for a header, a declaration type,
 * destination and dispatch countries and a method of payment, descriptive and mass values, and
 * RowVersion. Each column is found by name on first use and then cached. CreateTableMappingInfo
 * maps every column unchanged onto Ncts.NctsDeclarationItem with RowVersion as the concurrency
 * column. InitColumnProperties captions each column with its own name.
 */
using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using FensaFen.Util;
using System.Data.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	[Serializable]
	[BindingBrowsableAttribute(false)]
	public class NctsDeclarationItemDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		public NctsDeclarationItemDataTable() : base() {
		}
		protected NctsDeclarationItemDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) {
		}
		/// <summary>
		/// DataTable calls this for each new row, so rows of this table are NctsDeclarationItem
		/// instances. GetRowType reports the same type.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new NctsDeclarationItem(pRowBuilder);
		}
		protected override Type GetRowType() {
			return typeof(NctsDeclarationItem);
		}
		/// <summary>
		/// The container table returns the same key.
		/// </summary>
		public override string DataSourceKeyName { get { return "default"; } }

		/// <summary>
		/// Backing fields for the accessors below. Each stays null until its accessor first runs
		/// and is not reset anywhere in this class.
		/// </summary>
		private DataColumn mNctsDeclarationItemIDColumn;
		private DataColumn mNctsDeclarationHeaderIDColumn;
		private DataColumn mNctsDeclarationTypeIDColumn;
		private DataColumn mDestinationCountryIDColumn;
		private DataColumn mDispatchCountryIDColumn;
		private DataColumn mMethodOfPaymentIDColumn;
		private DataColumn mItemNumberColumn;
		private DataColumn mGoodsDescriptionColumn;
		private DataColumn mCommodityCodeColumn;
		private DataColumn mGrossMassColumn;
		private DataColumn mNetMassColumn;
		private DataColumn mCommercialReferenceNumberColumn;
		private DataColumn mUnDangerousGoodsCodeColumn;
		private DataColumn mRowVersionColumn;

		/// <summary>
		/// First access looks the column up by name and stores it, and every later access returns
		/// the stored object. The container table's foreign key column carries the same name,
		/// NctsDeclarationItemID.
		/// </summary>
		public DataColumn NctsDeclarationItemIDColumn {
			get {
				if (mNctsDeclarationItemIDColumn != null) return mNctsDeclarationItemIDColumn;
				mNctsDeclarationItemIDColumn = GetColumn("NctsDeclarationItemID", true);
				return mNctsDeclarationItemIDColumn;
			}
		}

		public DataColumn NctsDeclarationHeaderIDColumn {
			get {
				if (mNctsDeclarationHeaderIDColumn != null) return mNctsDeclarationHeaderIDColumn;
				mNctsDeclarationHeaderIDColumn = GetColumn("NctsDeclarationHeaderID", true);
				return mNctsDeclarationHeaderIDColumn;
			}
		}

		public DataColumn NctsDeclarationTypeIDColumn {
			get {
				if (mNctsDeclarationTypeIDColumn != null) return mNctsDeclarationTypeIDColumn;
				mNctsDeclarationTypeIDColumn = GetColumn("NctsDeclarationTypeID", true);
				return mNctsDeclarationTypeIDColumn;
			}
		}

		public DataColumn DestinationCountryIDColumn {
			get {
				if (mDestinationCountryIDColumn != null) return mDestinationCountryIDColumn;
				mDestinationCountryIDColumn = GetColumn("DestinationCountryID", true);
				return mDestinationCountryIDColumn;
			}
		}

		public DataColumn DispatchCountryIDColumn {
			get {
				if (mDispatchCountryIDColumn != null) return mDispatchCountryIDColumn;
				mDispatchCountryIDColumn = GetColumn("DispatchCountryID", true);
				return mDispatchCountryIDColumn;
			}
		}

		public DataColumn MethodOfPaymentIDColumn {
			get {
				if (mMethodOfPaymentIDColumn != null) return mMethodOfPaymentIDColumn;
				mMethodOfPaymentIDColumn = GetColumn("MethodOfPaymentID", true);
				return mMethodOfPaymentIDColumn;
			}
		}

		public DataColumn ItemNumberColumn {
			get {
				if (mItemNumberColumn != null) return mItemNumberColumn;
				mItemNumberColumn = GetColumn("ItemNumber", true);
				return mItemNumberColumn;
			}
		}

		public DataColumn GoodsDescriptionColumn {
			get {
				if (mGoodsDescriptionColumn != null) return mGoodsDescriptionColumn;
				mGoodsDescriptionColumn = GetColumn("GoodsDescription", true);
				return mGoodsDescriptionColumn;
			}
		}

		public DataColumn CommodityCodeColumn {
			get {
				if (mCommodityCodeColumn != null) return mCommodityCodeColumn;
				mCommodityCodeColumn = GetColumn("CommodityCode", true);
				return mCommodityCodeColumn;
			}
		}

		public DataColumn GrossMassColumn {
			get {
				if (mGrossMassColumn != null) return mGrossMassColumn;
				mGrossMassColumn = GetColumn("GrossMass", true);
				return mGrossMassColumn;
			}
		}

		public DataColumn NetMassColumn {
			get {
				if (mNetMassColumn != null) return mNetMassColumn;
				mNetMassColumn = GetColumn("NetMass", true);
				return mNetMassColumn;
			}
		}

		public DataColumn CommercialReferenceNumberColumn {
			get {
				if (mCommercialReferenceNumberColumn != null) return mCommercialReferenceNumberColumn;
				mCommercialReferenceNumberColumn = GetColumn("CommercialReferenceNumber", true);
				return mCommercialReferenceNumberColumn;
			}
		}

		public DataColumn UnDangerousGoodsCodeColumn {
			get {
				if (mUnDangerousGoodsCodeColumn != null) return mUnDangerousGoodsCodeColumn;
				mUnDangerousGoodsCodeColumn = GetColumn("UnDangerousGoodsCode", true);
				return mUnDangerousGoodsCodeColumn;
			}
		}

		/// <summary>
		/// The name RowVersion also appears as ConcurrencyColumnName and in the column mappings, so
		/// these three strings have to change together.
		/// </summary>
		public DataColumn RowVersionColumn {
			get {
				if (mRowVersionColumn != null) return mRowVersionColumn;
				mRowVersionColumn = GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}

        /// <summary>
        /// Maps this table to the NctsDeclarationItem table owned by Ncts.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo()
        {
            RdbTableMappingInfo tableMapping = new RdbTableMappingInfo(this);
            tableMapping.SourceOwnerName = "Ncts";
            tableMapping.SourceTableName = "NctsDeclarationItem";
            // RowVersion is named as the concurrency column here. The container table maps no such
            // column.
            tableMapping.ConcurrencyColumnName = "RowVersion";

            tableMapping.SourceColumnNames = "*";

            DataColumnMappingCollection columnMappings =
                tableMapping.TableMapping.ColumnMappings;
            // Clearing first leaves the collection with exactly these fourteen pairs. Each pair
            // gives the source column name first and the DataSet column name second, and the two
            // are always equal.
            columnMappings.Clear();
                columnMappings.Add("NctsDeclarationItemID", "NctsDeclarationItemID");
                    columnMappings.Add("NctsDeclarationHeaderID", "NctsDeclarationHeaderID");
                    columnMappings.Add("NctsDeclarationTypeID", "NctsDeclarationTypeID");
                    columnMappings.Add("DestinationCountryID", "DestinationCountryID");
                    columnMappings.Add("DispatchCountryID", "DispatchCountryID");
                    columnMappings.Add("MethodOfPaymentID", "MethodOfPaymentID");
                    columnMappings.Add("ItemNumber", "ItemNumber");
                    columnMappings.Add("GoodsDescription", "GoodsDescription");
                    columnMappings.Add("CommodityCode", "CommodityCode");
                    columnMappings.Add("GrossMass", "GrossMass");
                    columnMappings.Add("NetMass", "NetMass");
                    columnMappings.Add("CommercialReferenceNumber", "CommercialReferenceNumber");
                    columnMappings.Add("UnDangerousGoodsCode", "UnDangerousGoodsCode");
                    columnMappings.Add("RowVersion", "RowVersion");


            return tableMapping;
        }
		/// <summary>
		/// Adds nothing to the base behaviour and only serves as an override point.
		/// </summary>
		protected override void UpdateTableMappingInfo () {
			base.UpdateTableMappingInfo();
		}
		/// <summary>
		/// The base initialisation runs first. Each following line goes through an accessor, so
		/// this method also fills every column cache.
		/// </summary>
		public override void InitColumnProperties() {
			// Captions repeat the column names unchanged, from the key through RowVersion.
			base.InitColumnProperties();
			NctsDeclarationItemIDColumn.Caption = "NctsDeclarationItemID";
			NctsDeclarationHeaderIDColumn.Caption = "NctsDeclarationHeaderID";
			NctsDeclarationTypeIDColumn.Caption = "NctsDeclarationTypeID";
			DestinationCountryIDColumn.Caption = "DestinationCountryID";
			DispatchCountryIDColumn.Caption = "DispatchCountryID";
			MethodOfPaymentIDColumn.Caption = "MethodOfPaymentID";
			ItemNumberColumn.Caption = "ItemNumber";
			GoodsDescriptionColumn.Caption = "GoodsDescription";
			CommodityCodeColumn.Caption = "CommodityCode";
			GrossMassColumn.Caption = "GrossMass";
			NetMassColumn.Caption = "NetMass";
			CommercialReferenceNumberColumn.Caption = "CommercialReferenceNumber";
			UnDangerousGoodsCodeColumn.Caption = "UnDangerousGoodsCode";
			RowVersionColumn.Caption = "RowVersion";

		}

	}
}
