/*
 * A typed DataTable behind ConsignorParty rows. It builds ConsignorParty instances from row
 * builders, caches its eleven column lookups, and maps them by identical name onto the
 * Declaration.Party source table. The mapping created in CreateTableMappingInfo is adjusted in
 * UpdateTableMappingInfo so that an update raises RowVersion, the concurrency column, in the
 * store. InitColumnProperties sets each column's caption to its own name.
 */
#region Using Directives
using System;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
#endregion

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	/// <summary>
	/// Class representing the ConsignorParty DataTable.
	/// </summary>
	[Serializable()]
	[BindingBrowsable(false)]
	public class ConsignorPartyDataTable : PartyBaseDataTable, FensaFen.Persistence.Rdb.IRdbTable
	{
		/// <summary>
		/// Cached column references, null until the matching accessor below first fills them.
		/// </summary>
		private DataColumn mPartyIDColumn;
		private DataColumn mPartyTypeIDColumn;
		private DataColumn mAccountIDColumn;
		private DataColumn mCountryIDColumn;
		private DataColumn mTradersIdentityNumberColumn;
		private DataColumn mNameColumn;
		private DataColumn mShortCodeColumn;
		private DataColumn mStreetColumn;
		private DataColumn mCityColumn;
		private DataColumn mPostCodeColumn;
		private DataColumn mRowVersionColumn;

		public ConsignorPartyDataTable() : base()
		{
		}

		protected ConsignorPartyDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
		{
		}

		/// <summary>
		/// DataTable calls this whenever it builds a row, so every row of this table is a
		/// ConsignorParty; GetRowType reports the same type.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new ConsignorParty(pRowBuilder);
		}

		protected override Type GetRowType()
		{
			return typeof(ConsignorParty);
		}

		public override string DataSourceKeyName
		{
			get { return "default"; }
		}

		#region Column Accessors
		public DataColumn PartyIDColumn
		{
			get
			{
				// Lazy lookup: the first call resolves the column by name through GetColumn, and
				// later calls reuse the cached reference. Every accessor below follows the same
				// pattern.
				if (this.mPartyIDColumn == null)
					this.mPartyIDColumn = GetColumn("PartyID", true);

				return this.mPartyIDColumn;
			}
		}
		public DataColumn PartyTypeIDColumn
		{
			get
			{
				if (this.mPartyTypeIDColumn == null)
					this.mPartyTypeIDColumn = GetColumn("PartyTypeID", true);

				return this.mPartyTypeIDColumn;
			}
		}
		public DataColumn AccountIDColumn
		{
			get
			{
				if (this.mAccountIDColumn == null)
					this.mAccountIDColumn = GetColumn("AccountID", true);

				return this.mAccountIDColumn;
			}
		}
		public DataColumn CountryIDColumn
		{
			get
			{
				if (this.mCountryIDColumn == null)
					this.mCountryIDColumn = GetColumn("CountryID", true);

				return this.mCountryIDColumn;
			}
		}
		public DataColumn TradersIdentityNumberColumn
		{
			get
			{
				if (this.mTradersIdentityNumberColumn == null)
					this.mTradersIdentityNumberColumn = GetColumn("TradersIdentityNumber", true);

				return this.mTradersIdentityNumberColumn;
			}
		}
		public DataColumn NameColumn
		{
			get
			{
				if (this.mNameColumn == null)
					this.mNameColumn = GetColumn("Name", true);

				return this.mNameColumn;
			}
		}
		public DataColumn ShortCodeColumn
		{
			get
			{
				if (this.mShortCodeColumn == null)
					this.mShortCodeColumn = GetColumn("ShortCode", true);

				return this.mShortCodeColumn;
			}
		}
		public DataColumn StreetColumn
		{
			get
			{
				if (this.mStreetColumn == null)
					this.mStreetColumn = GetColumn("Street", true);

				return this.mStreetColumn;
			}
		}
		public DataColumn CityColumn
		{
			get
			{
				if (this.mCityColumn == null)
					this.mCityColumn = GetColumn("City", true);

				return this.mCityColumn;
			}
		}
		public DataColumn PostCodeColumn
		{
			get
			{
				if (this.mPostCodeColumn == null)
					this.mPostCodeColumn = GetColumn("PostCode", true);

				return this.mPostCodeColumn;
			}
		}
		public DataColumn RowVersionColumn
		{
			get
			{
				if (this.mRowVersionColumn == null)
					this.mRowVersionColumn = GetColumn("RowVersion", true);

				return this.mRowVersionColumn;
			}
		}
		#endregion

		protected override TableMappingInfo CreateTableMappingInfo()
		{
			var mi = new RdbTableMappingInfo(this);

			// Rows come from the Declaration.Party table, with RowVersion as the concurrency
			// column; "*" selects every source column.
			mi.SourceOwnerName = @"Declaration";
			mi.SourceTableName = @"Party";
			mi.ConcurrencyColumnName = "RowVersion";
			mi.SourceColumnNames = "*";

			var columnMappings = mi.TableMapping.ColumnMappings;

			// Removes any mappings already present, then maps each of the eleven columns to a
			// source column of the same name. A new column gets no mapping from this method unless
			// a line is added here.
			columnMappings.Clear();

			columnMappings.Add("PartyID", "PartyID");
			columnMappings.Add("PartyTypeID", "PartyTypeID");
			columnMappings.Add("AccountID", "AccountID");
			columnMappings.Add("CountryID", "CountryID");
			columnMappings.Add("TradersIdentityNumber", "TradersIdentityNumber");
			columnMappings.Add("Name", "Name");
			columnMappings.Add("ShortCode", "ShortCode");
			columnMappings.Add("Street", "Street");
			columnMappings.Add("City", "City");
			columnMappings.Add("PostCode", "PostCode");
			columnMappings.Add("RowVersion", "RowVersion");

			return mi;
		}

		protected override void UpdateTableMappingInfo()
		{
			// Base setup runs first, so the RowVersion entry written below replaces whatever the
			// base call put in ColumnUpdateMap for that column.
			base.UpdateTableMappingInfo();

			// Special updating for the concurrency column by appending +1 to the column reference, for persistent store representing:
			// UPDATE Declaration.Party SET RowVersion=RowVersion+1 WHERE PartyID=@PartyID
			TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
	    }

		public override void InitColumnProperties()
		{
			// Base properties are initialised first. Each accessor used here also forces its lazy
			// column lookup.
			base.InitColumnProperties();
			
			PartyIDColumn.Caption = "PartyID";
			PartyTypeIDColumn.Caption = "PartyTypeID";
			AccountIDColumn.Caption = "AccountID";
			CountryIDColumn.Caption = "CountryID";
			TradersIdentityNumberColumn.Caption = "TradersIdentityNumber";
			NameColumn.Caption = "Name";
			ShortCodeColumn.Caption = "ShortCode";
			StreetColumn.Caption = "Street";
			CityColumn.Caption = "City";
			PostCodeColumn.Caption = "PostCode";
			RowVersionColumn.Caption = "RowVersion";
		}
	}
}
