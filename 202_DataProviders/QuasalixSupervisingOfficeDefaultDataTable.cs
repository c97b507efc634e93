/*
 * Typed DataTable for QuasalixSupervisingOfficeDefault rows stored in
 * Declaration.QuasalixSupervisingOfficeDefault under the data source key "default". It follows the
 * GoodsLocation table's pattern: rows are created as QuasalixSupervisingOfficeDefault, nine
 * DataColumn properties resolve their column by name on first use and cache it, and
 * CreateTableMappingInfo maps each column to the identically named source column. Unlike that
 * table, it names RowVersion as the concurrency column and, in UpdateTableMappingInfo, sets how
 * RowVersion is written on update.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	[Serializable()]
	[BindingBrowsable(false)]
	public class QuasalixSupervisingOfficeDefaultDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable
	{
		/// <summary>
		/// Nine lazily filled column caches, one per mapped column; each stays null until its
		/// property is first read.
		/// </summary>
		private DataColumn mQuasalixSupervisingOfficeDefaultIDColumn;
		private DataColumn mCountryIDColumn;
		private DataColumn mNameColumn;
		private DataColumn mStreetColumn;
		private DataColumn mCityColumn;
		private DataColumn mPostCodeColumn;
		private DataColumn mModifiedOnColumn;
		private DataColumn mSearchHashColumn;
		private DataColumn mRowVersionColumn;

		#region Construction ==================

		public QuasalixSupervisingOfficeDefaultDataTable()
		{
		}

		protected QuasalixSupervisingOfficeDefaultDataTable
		  (SerializationInfo pInfo, StreamingContext pContext)
		  : base(pInfo, pContext)
		{
		}

		/// <summary>
		/// Every row this table creates is a QuasalixSupervisingOfficeDefault; this method and
		/// GetRowType must change together.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new QuasalixSupervisingOfficeDefault(pRowBuilder);
		}

		protected override Type GetRowType()
		{
			return typeof(QuasalixSupervisingOfficeDefault);
		}

		#endregion

		#region IRdbTable methods

		public override string DataSourceKeyName { get { return "default"; } }

		public DataColumn QuasalixSupervisingOfficeDefaultIDColumn
		{
			get
			{
				// Cached after the first non-null lookup; the same null-check pattern repeats for
				// all nine columns, and a null from GetColumn means the lookup runs again next
				// time.
				if (mQuasalixSupervisingOfficeDefaultIDColumn != null)
				{
					return mQuasalixSupervisingOfficeDefaultIDColumn;
				}
				mQuasalixSupervisingOfficeDefaultIDColumn = GetColumn("QuasalixSupervisingOfficeDefaultID", true);
				return mQuasalixSupervisingOfficeDefaultIDColumn;
			}
		}

		public DataColumn CountryIDColumn
		{
			get
			{
				if (mCountryIDColumn != null)
				{
					return mCountryIDColumn;
				}
				mCountryIDColumn = GetColumn("CountryID", true);
				return mCountryIDColumn;
			}
		}

		public DataColumn NameColumn
		{
			get
			{
				if (mNameColumn != null)
				{
					return mNameColumn;
				}
				mNameColumn = GetColumn("Name", true);
				return mNameColumn;
			}
		}

		public DataColumn StreetColumn
		{
			get
			{
				if (mStreetColumn != null)
				{
					return mStreetColumn;
				}
				mStreetColumn = GetColumn("Street", true);
				return mStreetColumn;
			}
		}

		public DataColumn CityColumn
		{
			get
			{
				if (mCityColumn != null)
				{
					return mCityColumn;
				}
				mCityColumn = GetColumn("City", true);
				return mCityColumn;
			}
		}

		public DataColumn PostCodeColumn
		{
			get
			{
				if (mPostCodeColumn != null)
				{
					return mPostCodeColumn;
				}
				mPostCodeColumn = GetColumn("PostCode", true);
				return mPostCodeColumn;
			}
		}

		public DataColumn ModifiedOnColumn
		{
			get
			{
				if (mModifiedOnColumn != null)
				{
					return mModifiedOnColumn;
				}
				mModifiedOnColumn = GetColumn("ModifiedOn", true);
				return mModifiedOnColumn;
			}
		}

		public DataColumn SearchHashColumn
		{
			get
			{
				if (mSearchHashColumn != null)
				{
					return mSearchHashColumn;
				}
				mSearchHashColumn = GetColumn("SearchHash", true);
				return mSearchHashColumn;
			}
		}

		public DataColumn RowVersionColumn
		{
			get
			{
				if (mRowVersionColumn != null)
				{
					return mRowVersionColumn;
				}
				mRowVersionColumn = GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}

		protected override TableMappingInfo CreateTableMappingInfo()
		{
			// RowVersion is named as the concurrency column, the same column that
			// UpdateTableMappingInfo maps to an increment expression.
			TableMappingInfo info = new RdbTableMappingInfo(this)
			{
				SourceOwnerName = "Declaration",
				SourceTableName = "QuasalixSupervisingOfficeDefault",
				ConcurrencyColumnName = "RowVersion",
				SourceColumnNames = "*"
			};
			var map = info.TableMapping.ColumnMappings;
			// The map is cleared before the nine identity mappings are added, so this list alone
			// decides which columns are mapped; a new column needs both a property above and an
			// Add here.
			map.Clear();
			map.Add("QuasalixSupervisingOfficeDefaultID", "QuasalixSupervisingOfficeDefaultID");
			map.Add("CountryID", "CountryID");
			map.Add("Name", "Name");
			map.Add("Street", "Street");
			map.Add("City", "City");
			map.Add("PostCode", "PostCode");
			map.Add("ModifiedOn", "ModifiedOn");
			map.Add("SearchHash", "SearchHash");
			map.Add("RowVersion", "RowVersion");

			return info;
		}

		/// <summary>
		/// Base setup runs first and the RowVersion entry is written afterwards, so this entry is
		/// the one left in ColumnUpdateMap for that key.
		/// </summary>
		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
			// Maps RowVersion to the expression RowVersion+1 rather than to a plain value, so when
			// this map drives an update, a row whose stored RowVersion is 4 is written with 5.
			TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
		}

		public override void InitColumnProperties()
		{
			// Captions equal the column names; reading each property here also fills its cache.
			base.InitColumnProperties();
			QuasalixSupervisingOfficeDefaultIDColumn.Caption = "QuasalixSupervisingOfficeDefaultID";
			CountryIDColumn.Caption = "CountryID";
			NameColumn.Caption = "Name";
			StreetColumn.Caption = "Street";
			CityColumn.Caption = "City";
			PostCodeColumn.Caption = "PostCode";
			ModifiedOnColumn.Caption = "ModifiedOn";
			SearchHashColumn.Caption = "SearchHash";
			RowVersionColumn.Caption = "RowVersion";
		}

		#endregion
	}
}
