/*
 * Defines the typed data table for supervising-office records. It creates
 * QuasalixSupervisingOffice rows, exposes its thirteen columns through lazily cached accessors,
 * and describes how the table maps to the source table Declaration.QuasalixSupervisingOffice. The
 * overridden hooks CreateTableMappingInfo, UpdateTableMappingInfo and InitColumnProperties build
 * the mapping, adjust it and set captions, and they reach columns through the same accessors. Each
 * accessor looks its column up by name once and then reuses the cached reference. RowVersion is
 * the concurrency column, and the update map writes it as RowVersion + 1.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable, BindingBrowsable(false)]
    public class QuasalixSupervisingOfficeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        #region Private Variables

        /// <summary>
        /// Cached column references stay null until the matching accessor first looks the column up
        /// by name.
        /// </summary>
        private DataColumn mQuasalixSupervisingOfficeIDColumn;
        private DataColumn mIsDefaultColumn;
        private DataColumn mCountryIDColumn;
        private DataColumn mNameColumn;
        private DataColumn mStreetColumn;
        private DataColumn mCityColumn;
        private DataColumn mPostCodeColumn;
        private DataColumn mModifiedOnColumn;
        private DataColumn mModifiedByColumn;
        private DataColumn mCreatedOnColumn;
        private DataColumn mCreatedByColumn;
        private DataColumn mSearchHashColumn;
        private DataColumn mRowVersionColumn;

        #endregion
        #region Constructors

        public QuasalixSupervisingOfficeDataTable() {
        }

        /// <summary>
        /// This is the deserialization constructor. The base restores the table state, and since
        /// this constructor sets no fields, the cached column fields start as null and are looked
        /// up again on first access.
        /// </summary>
        protected QuasalixSupervisingOfficeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
        }

        #endregion

        /// <summary>
        /// Rows created by this table are QuasalixSupervisingOffice instances; GetRowType below
        /// names the same type, and the two must stay in step.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new QuasalixSupervisingOffice(pRowBuilder);
        }

        protected override Type GetRowType() {
            return typeof(QuasalixSupervisingOffice);
        }
        #region Column Accessors

        public override string DataSourceKeyName {
            get { return "default"; }
        }

        public DataColumn QuasalixSupervisingOfficeIDColumn {
            get {
                // The first call resolves the column by name through GetColumn, with true as its
                // second argument, and stores it; later calls return the stored reference without
                // a lookup. If GetColumn returns null, the field stays null and the lookup repeats
                // on the next call.
                if (mQuasalixSupervisingOfficeIDColumn != null) return mQuasalixSupervisingOfficeIDColumn;
                mQuasalixSupervisingOfficeIDColumn= this.GetColumn("QuasalixSupervisingOfficeID", true);
                return this.mQuasalixSupervisingOfficeIDColumn;
            }
        }

        public DataColumn IsDefaultColumn {
            get {
                if (mIsDefaultColumn != null) return mIsDefaultColumn;
                mIsDefaultColumn= this.GetColumn("IsDefault", true);
                return this.mIsDefaultColumn;
            }
        }

        public DataColumn CountryIDColumn {
            get {
                if (mCountryIDColumn != null) return mCountryIDColumn;
                mCountryIDColumn= this.GetColumn("CountryID", true);
                return this.mCountryIDColumn;
            }
        }

        public DataColumn NameColumn {
            get {
                if (mNameColumn != null) return mNameColumn;
                mNameColumn= this.GetColumn("Name", true);
                return this.mNameColumn;
            }
        }

        public DataColumn StreetColumn {
            get {
                if (mStreetColumn != null) return mStreetColumn;
                mStreetColumn= this.GetColumn("Street", true);
                return this.mStreetColumn;
            }
        }

        public DataColumn CityColumn {
            get {
                if (mCityColumn != null) return mCityColumn;
                mCityColumn= this.GetColumn("City", true);
                return this.mCityColumn;
            }
        }

        public DataColumn PostCodeColumn {
            get {
                if (mPostCodeColumn != null) return mPostCodeColumn;
                mPostCodeColumn= this.GetColumn("PostCode", true);
                return this.mPostCodeColumn;
            }
        }

        public DataColumn ModifiedOnColumn {
            get {
                if (mModifiedOnColumn != null) return mModifiedOnColumn;
                mModifiedOnColumn= this.GetColumn("ModifiedOn", true);
                return this.mModifiedOnColumn;
            }
        }

        public DataColumn ModifiedByColumn {
            get {
                if (mModifiedByColumn != null) return mModifiedByColumn;
                mModifiedByColumn= this.GetColumn("ModifiedBy", true);
                return this.mModifiedByColumn;
            }
        }

        public DataColumn CreatedOnColumn {
            get {
                if (mCreatedOnColumn != null) return mCreatedOnColumn;
                mCreatedOnColumn= this.GetColumn("CreatedOn", true);
                return this.mCreatedOnColumn;
            }
        }

        public DataColumn CreatedByColumn {
            get {
                if (mCreatedByColumn != null) return mCreatedByColumn;
                mCreatedByColumn= this.GetColumn("CreatedBy", true);
                return this.mCreatedByColumn;
            }
        }

        public DataColumn SearchHashColumn {
            get {
                if (mSearchHashColumn != null) return mSearchHashColumn;
                mSearchHashColumn= this.GetColumn("SearchHash", true);
                return this.mSearchHashColumn;
            }
        }

        public DataColumn RowVersionColumn {
            get {
                if (mRowVersionColumn != null) return mRowVersionColumn;
                mRowVersionColumn= this.GetColumn("RowVersion", true);
                return this.mRowVersionColumn;
            }
        }

        #endregion

		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo()
		{
			RdbTableMappingInfo tempTableMappingInfo = new RdbTableMappingInfo(this);
			// The owner and table names together select Declaration.QuasalixSupervisingOffice, and
			// RowVersion is named as the concurrency column.
			tempTableMappingInfo.SourceOwnerName = "Declaration";
			tempTableMappingInfo.SourceTableName = "QuasalixSupervisingOffice";
			tempTableMappingInfo.ConcurrencyColumnName = "RowVersion";
			// "*" is passed as the source column list instead of naming each column.
			tempTableMappingInfo.SourceColumnNames = "*";

			System.Data.Common.DataColumnMappingCollection tempColumnMappings = tempTableMappingInfo.TableMapping.ColumnMappings;
			// Clearing first leaves the collection holding exactly the thirteen pairs below,
			// whatever the mapping object already contained.
			tempColumnMappings.Clear();
			// Each source column maps to a table column of the same name, so a renamed database
			// column would need its pair changed here as well as its accessor.
			tempColumnMappings.Add("QuasalixSupervisingOfficeID", "QuasalixSupervisingOfficeID");
			tempColumnMappings.Add("IsDefault", "IsDefault");
			tempColumnMappings.Add("CountryID", "CountryID");
			tempColumnMappings.Add("Name", "Name");
			tempColumnMappings.Add("Street", "Street");
			tempColumnMappings.Add("City", "City");
			tempColumnMappings.Add("PostCode", "PostCode");
			tempColumnMappings.Add("ModifiedOn", "ModifiedOn");
			tempColumnMappings.Add("ModifiedBy", "ModifiedBy");
			tempColumnMappings.Add("CreatedOn", "CreatedOn");
			tempColumnMappings.Add("CreatedBy", "CreatedBy");
			tempColumnMappings.Add("SearchHash", "SearchHash");
			tempColumnMappings.Add("RowVersion", "RowVersion");

			return tempTableMappingInfo;
		}

		protected override void UpdateTableMappingInfo()
		{
			// The base runs first, so this assignment to the RowVersion entry is the last write
			// and the base cannot overwrite it.
			base.UpdateTableMappingInfo();
			// The update map sets RowVersion from an expression, so a row stored with RowVersion 4
			// is written back with 5. This gives each update a new value for the concurrency
			// column to compare.
			this.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion + 1";
		}

		public override void InitColumnProperties()
		{
			// Captions are set after the base initialisation, and each accessor call here also
			// resolves and caches its column.
			base.InitColumnProperties();
			QuasalixSupervisingOfficeIDColumn.Caption = "QuasalixSupervisingOfficeID";
			IsDefaultColumn.Caption = "IsDefault";
			CountryIDColumn.Caption = "CountryID";
			NameColumn.Caption = "Name";
			StreetColumn.Caption = "Street";
			CityColumn.Caption = "City";
			PostCodeColumn.Caption = "PostCode";
			ModifiedOnColumn.Caption = "ModifiedOn";
			ModifiedByColumn.Caption = "ModifiedBy";
			CreatedOnColumn.Caption = "CreatedOn";
			CreatedByColumn.Caption = "CreatedBy";
			SearchHashColumn.Caption = "SearchHash";
			RowVersionColumn.Caption = "RowVersion";
		}
    }
}
