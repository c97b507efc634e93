/*
 * Typed DataTable for declarant parties, mapped to the Party table under the Declaration owner.
 * Each column property looks its DataColumn up by name on first use and caches it in the matching
 * field, and rows are built as DeclarantParty. The mapping fixes PartyTypeID to one GUID literal
 * for both inserts and updates, and InitColumnProperties gives that column the same GUID as its
 * default, so the two values have to stay identical.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using System.Data.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Represents the strongly named DataTable class.
	/// </summary>
	[Serializable, BindingBrowsable(false)]
	public class DeclarantPartyDataTable : DeclarationPartyBaseDataTable, FensaFen.Persistence.Rdb.IRdbTable {
	
	
		/// <summary>
		/// Column caches, null until the matching property first calls GetColumn.
		/// </summary>
		private DataColumn mPartyIDColumn;
		private DataColumn mPartyTypeIDColumn;
		private DataColumn mAccountIDColumn;
		private DataColumn mTradersIdentityNumberColumn;
		private DataColumn mNameColumn;
		private DataColumn mShortCodeColumn;
		private DataColumn mStreetColumn;
		private DataColumn mCityColumn;
		private DataColumn mPostCodeColumn;
		private DataColumn mCountryIDColumn;
		private DataColumn mRowVersionColumn;



	/// <summary>
	/// Default constructor.
	/// </summary>
		public DeclarantPartyDataTable() {
		}
		/// <summary>
		/// Serialization constructor.
		/// </summary>
		protected DeclarantPartyDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
		}
		
		/// <summary>
		/// The DataTable calls this for every new row, so each row of this table is a
		/// DeclarantParty; GetRowType below must name the same type.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new DeclarantParty(pRowBuilder);
		}	
		
		protected override Type GetRowType() {
			return typeof(DeclarantParty);
		}	

		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}
		

		/// <summary>
		/// Lazy lookup: the first read calls GetColumn with the column name and stores the result,
		/// and later reads return the cached column. The properties below follow the same pattern.
		/// </summary>
		public System.Data.DataColumn PartyIDColumn {
			get {
				if (this.mPartyIDColumn != null) {
					return this.mPartyIDColumn;
				}
				this.mPartyIDColumn = this.GetColumn("PartyID", true);
				return mPartyIDColumn;
			}
		}
		public System.Data.DataColumn PartyTypeIDColumn {
			get {
				if (this.mPartyTypeIDColumn != null) {
					return this.mPartyTypeIDColumn;
				}
				this.mPartyTypeIDColumn = this.GetColumn("PartyTypeID", true);
				return mPartyTypeIDColumn;
			}
		}
		public System.Data.DataColumn AccountIDColumn {
			get {
				if (this.mAccountIDColumn != null) {
					return this.mAccountIDColumn;
				}
				this.mAccountIDColumn = this.GetColumn("AccountID", true);
				return mAccountIDColumn;
			}
		}
		public System.Data.DataColumn TradersIdentityNumberColumn {
			get {
				if (this.mTradersIdentityNumberColumn != null) {
					return this.mTradersIdentityNumberColumn;
				}
				this.mTradersIdentityNumberColumn = this.GetColumn("TradersIdentityNumber", true);
				return mTradersIdentityNumberColumn;
			}
		}
		public System.Data.DataColumn NameColumn {
			get {
				if (this.mNameColumn != null) {
					return this.mNameColumn;
				}
				this.mNameColumn = this.GetColumn("Name", true);
				return mNameColumn;
			}
		}
		public System.Data.DataColumn ShortCodeColumn {
			get {
				if (this.mShortCodeColumn != null) {
					return this.mShortCodeColumn;
				}
				this.mShortCodeColumn = this.GetColumn("ShortCode", true);
				return mShortCodeColumn;
			}
		}
		public System.Data.DataColumn StreetColumn {
			get {
				if (this.mStreetColumn != null) {
					return this.mStreetColumn;
				}
				this.mStreetColumn = this.GetColumn("Street", true);
				return mStreetColumn;
			}
		}
		public System.Data.DataColumn CityColumn {
			get {
				if (this.mCityColumn != null) {
					return this.mCityColumn;
				}
				this.mCityColumn = this.GetColumn("City", true);
				return mCityColumn;
			}
		}
		public System.Data.DataColumn PostCodeColumn {
			get {
				if (this.mPostCodeColumn != null) {
					return this.mPostCodeColumn;
				}
				this.mPostCodeColumn = this.GetColumn("PostCode", true);
				return mPostCodeColumn;
			}
		}
		public System.Data.DataColumn CountryIDColumn {
			get {
				if (this.mCountryIDColumn != null) {
					return this.mCountryIDColumn;
				}
				this.mCountryIDColumn = this.GetColumn("CountryID", true);
				return mCountryIDColumn;
			}
		}
		/// <summary>
		/// RowVersion is also named as the concurrency column in the mapping below.
		/// </summary>
		public System.Data.DataColumn RowVersionColumn {
			get {
				if (this.mRowVersionColumn != null) {
					return this.mRowVersionColumn;
				}
				this.mRowVersionColumn = this.GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}


		/// <summary>
		/// Creates a new <see cref="T:FensaFen.Persistence.TableMappingInfo" /> instance for this datatable using the aliases and type mappings from the current datasource.
		/// </summary>
		/// <returns>A new <see cref="T:FensaFen.Persistence.TableMappingInfo" /> object for this datatable.</returns>
		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo()
		{

			FensaFen.Persistence.Rdb.RdbTableMappingInfo rdbTableMappingInfo =
				new	FensaFen.Persistence.Rdb.RdbTableMappingInfo(this) { SourceOwnerName = "Declaration", SourceTableName = "Party" };

			rdbTableMappingInfo.ConcurrencyColumnName = "RowVersion";

			rdbTableMappingInfo.SourceColumnNames = "*";
			DataColumnMappingCollection columnMappings = rdbTableMappingInfo.TableMapping.ColumnMappings;

			// Clearing first drops any mappings already on the TableMapping, so the list below is
			// the complete set, each column mapped to the source column of the same name.
			columnMappings.Clear();
			columnMappings.Add("PartyID", "PartyID");
			columnMappings.Add("PartyTypeID", "PartyTypeID");
			columnMappings.Add("AccountID", "AccountID");
			columnMappings.Add("TradersIdentityNumber", "TradersIdentityNumber");
			columnMappings.Add("Name", "Name");
			columnMappings.Add("ShortCode", "ShortCode");
			columnMappings.Add("Street", "Street");
			columnMappings.Add("City", "City");
			columnMappings.Add("PostCode", "PostCode");
			columnMappings.Add("CountryID", "CountryID");
			columnMappings.Add("RowVersion", "RowVersion");
			return rdbTableMappingInfo;
		}

		protected override void UpdateTableMappingInfo()
		{
			// Base maps are built first; the PartyTypeID entries are then set to the quoted GUID
			// literal for both update and insert, the same value used as the column default below.
			base.UpdateTableMappingInfo();
			base.TableMappingInfo.ColumnUpdateMap["PartyTypeID"] = "'62493470-a88e-4a75-8902-9b9100e07342'";
			base.TableMappingInfo.ColumnInsertMap["PartyTypeID"] = "'62493470-a88e-4a75-8902-9b9100e07342'";
		}

		/// <summary>
		/// Initializes properties on all columns.
		/// </summary>
		public override void InitColumnProperties()
		{
			// Base columns are initialised before this table's captions are set.
			base.InitColumnProperties();

			this.PartyIDColumn.Caption = "PartyID";
			this.PartyTypeIDColumn.Caption = "PartyTypeID";
			// New rows start with this PartyTypeID, which must stay equal to the literal written
			// by UpdateTableMappingInfo.
			this.PartyTypeIDColumn.DefaultValue = new System.Guid("62493470-a88e-4a75-8902-9b9100e07342");
			this.AccountIDColumn.Caption = "AccountID";
			this.TradersIdentityNumberColumn.Caption = "TradersIdentityNumber";
			this.NameColumn.Caption = "Name";
			this.ShortCodeColumn.Caption = "ShortCode";
			this.StreetColumn.Caption = "Street";
			this.CityColumn.Caption = "City";
			this.PostCodeColumn.Caption = "PostCode";
			this.CountryIDColumn.Caption = "CountryID";
			this.RowVersionColumn.Caption = "RowVersion";
		}

	}

}
