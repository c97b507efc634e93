/*
 * Typed table for NCTS event rows. It creates NctsEvent instances for new rows, caches each
 * DataColumn on first access, and maps the table to the Event table of the Ncts source, with
 * RowVersion as the concurrency column. CreateTableMappingInfo rebuilds the column mappings from
 * scratch. UpdateTableMappingInfo then makes every update write RowVersion as an incrementing
 * expression.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.Runtime.Serialization;
	using System.Data;
     
    using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;
     
    /// <summary>
	///Represents the strongly named DataTable class.
	///</summary>
	[Serializable()]
	[BindingBrowsable(false)]
	public class NctsEventDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

		/// <summary>
		/// Each column field stays null until its property first looks the column up by name; after
		/// that it holds the column for later reads.
		/// </summary>
		private DataColumn mEventIDColumn;
		private DataColumn mArrivalIDColumn;
		private DataColumn mCountryIDColumn;
		private DataColumn mPlaceColumn;
		private DataColumn mIsAlreadyInNctsColumn;
		private DataColumn mItemNumberColumn;
		private DataColumn mRowVersionColumn;
    
		#region Constructors
 
		public NctsEventDataTable() {
		}

		protected NctsEventDataTable(SerializationInfo pInfo, StreamingContext pContext): base(pInfo, pContext) {
		}

		/// <summary>
		/// Creates a strongly typed DataRow for this EntityDataTable
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			// Rows built by this table are NctsEvent instances, so a row of this table can always
			// be cast to NctsEvent.
			return new NctsEvent(pRowBuilder);
		}

		protected override Type GetRowType() {
			return typeof(NctsEvent);
		}

		#endregion constructors

		#region · Public ·

		public override string DataSourceKeyName {
			get {
				// Every row of this table uses the data source key "default".
				return "default";
			}
		}

		/// <summary>
		/// Gets the EventID column.
		/// </summary>
		public DataColumn EventIDColumn {
			get {
				if ((this.mEventIDColumn != null)) {
					return this.mEventIDColumn;
				}
				// Looked up once through the base GetColumn; later reads return the cached field.
				this.mEventIDColumn = base.GetColumn("EventID", true);
				return this.mEventIDColumn;
			}
		}

		/// <summary>
		/// Gets the ArrivalID column.
		/// </summary>
		public DataColumn ArrivalIDColumn {
			get {
				if ((this.mArrivalIDColumn != null)) {
					return this.mArrivalIDColumn;
				}
				this.mArrivalIDColumn = base.GetColumn("ArrivalID", true);
				return this.mArrivalIDColumn;
			}
		}

		/// <summary>
		/// Gets the CountryID column.
		/// </summary>
		public DataColumn CountryIDColumn {
			get {
				if ((this.mCountryIDColumn != null)) {
					return this.mCountryIDColumn;
				}
				this.mCountryIDColumn = base.GetColumn("CountryID", true);
				return this.mCountryIDColumn;
			}
		}

		/// <summary>
		/// Gets the Place column.
		/// </summary>
		public DataColumn PlaceColumn {
			get {
				if ((this.mPlaceColumn != null)) {
					return this.mPlaceColumn;
				}
				this.mPlaceColumn = base.GetColumn("Place", true);
				return this.mPlaceColumn;
			}
		}

		/// <summary>
		/// Gets the IsAlreadyInNcts column.
		/// </summary>
		public DataColumn IsAlreadyInNctsColumn {
			get {
				if ((this.mIsAlreadyInNctsColumn != null)) {
					return this.mIsAlreadyInNctsColumn;
				}
				this.mIsAlreadyInNctsColumn = base.GetColumn("IsAlreadyInNcts", true);
				return this.mIsAlreadyInNctsColumn;
			}
		}

		/// <summary>
		/// Gets the ItemNumber column.
		/// </summary>
		public DataColumn ItemNumberColumn {
			get {
				if ((this.mItemNumberColumn != null)) {
					return this.mItemNumberColumn;
				}
				this.mItemNumberColumn = base.GetColumn("ItemNumber", true);
				return this.mItemNumberColumn;
			}
		}

		/// <summary>
		/// Gets the RowVersion column.
		/// </summary>
		public DataColumn RowVersionColumn {
			get {
				if ((this.mRowVersionColumn != null)) {
					return this.mRowVersionColumn;
				}
				this.mRowVersionColumn = base.GetColumn("RowVersion", true);
				return this.mRowVersionColumn;
			}
		}


		#endregion public

		#region · Protected ·


		protected override TableMappingInfo CreateTableMappingInfo() {
			var lTableMappingInfo = new RdbTableMappingInfo((EntityTable)this);

			lTableMappingInfo.SourceOwnerName = @"Ncts";
			lTableMappingInfo.SourceTableName = @"Event";
			lTableMappingInfo.ConcurrencyColumnName = @"RowVersion";
			// The asterisk selects all source columns; the explicit mappings below pair each one
			// with the DataColumn of the same name.
			lTableMappingInfo.SourceColumnNames = "*";

			var mappings = lTableMappingInfo.TableMapping.ColumnMappings;
			
			// Clear and rebuild mappings
			mappings.Clear();
			mappings.Add("EventID", "EventID");
			mappings.Add("ArrivalID", "ArrivalID");
			mappings.Add("CountryID", "CountryID");
			mappings.Add("Place", "Place");
			mappings.Add("IsAlreadyInNcts", "IsAlreadyInNcts");
			mappings.Add("ItemNumber", "ItemNumber");
			mappings.Add("RowVersion", "RowVersion");

			return lTableMappingInfo;
		}

		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
			
            // Replaces the update value for RowVersion with the expression Rowversion+1, so a
            // saved update stores the previous version plus one (4 becomes 5). It runs after the
            // base call, so the base mapping cannot overwrite it.
            base.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "Rowversion+1";
        }


		public override void InitColumnProperties()
		{
            base.InitColumnProperties();
            
			// Captions are set to the plain column names after the base defaults have run.
			this.EventIDColumn.Caption = "EventID";
			this.ArrivalIDColumn.Caption = "ArrivalID";
			this.CountryIDColumn.Caption = "CountryID";
			this.PlaceColumn.Caption = "Place";
			this.IsAlreadyInNctsColumn.Caption = "IsAlreadyInNcts";
			this.ItemNumberColumn.Caption = "ItemNumber";
			this.RowVersionColumn.Caption = "RowVersion";
		}


		#endregion protected
    }
}
