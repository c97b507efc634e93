/*
 * Defines the typed DataTable for ocean carrier records. It has twenty columns: identity, country,
 * code and name, a three-line street address with city, state and post code, contact details, an
 * active flag, created and modified stamps, and a row version. Each column is resolved on first
 * use through GetColumn and cached in its own field. New rows are built as OceanCarrier objects.
 * CreateTableMappingInfo maps the System.OceanCarrier source table column for column and names
 * RowVersion as the concurrency column. InitColumnProperties gives each column a caption equal to
 * its name after base setup.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    /// CYRETIX generated class for OceanCarrier table.
    /// Source Table(s): OceanCarrier
    /// All source tables explicitly Excluded.
    /// </summary>
    [Serializable()]
    [BindingBrowsable(false)]
    public class OceanCarrierDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

        //Fields

		private DataColumn mOceanCarrierIDColumn;
		/// <summary>
		/// Each of these fields caches the DataColumn returned by the matching property below and
		/// stays null until a lookup succeeds.
		/// </summary>
		private DataColumn mCountryIDColumn;
		private DataColumn mCodeColumn;
		private DataColumn mNameColumn;
		private DataColumn mStreet1Column;
		private DataColumn mStreet2Column;
		private DataColumn mStreet3Column;
		private DataColumn mCityColumn;
		private DataColumn mStateColumn;
		private DataColumn mPostCodeColumn;
		private DataColumn mContactNumberColumn;
		private DataColumn mFaxNumberColumn;
		private DataColumn mEmailColumn;
		private DataColumn mWebsiteColumn;
		private DataColumn mIsActiveColumn;
		private DataColumn mCreatedOnColumn;
		private DataColumn mCreatedByColumn;
		private DataColumn mModifiedOnColumn;
		private DataColumn mModifiedByColumn;
		private DataColumn mRowVersionColumn;

		
		public OceanCarrierDataTable() : base()  { }

		/// <summary>
		/// Deserialization constructor for the [Serializable] DataTable; the column caches start
		/// null again and refill on first access.
		/// </summary>
		protected OceanCarrierDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)  { }

		/// <summary>
		/// DataTable calls this for every new row, so rows here are OceanCarrier objects;
		/// GetRowType has to report the same type.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new OceanCarrier(pRowBuilder);
		}

		protected override Type GetRowType() {
			return typeof(OceanCarrier);
		}

		/// <summary>
		/// Returns a fixed data source key for every instance of this table.
		/// </summary>
		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}

		public DataColumn OceanCarrierIDColumn {
			get {
				// Returns the cached column if set; otherwise it calls GetColumn once and stores
				// the result. A null result is not stored, so the lookup repeats on the next call.
				if (mOceanCarrierIDColumn != null) {
					return mOceanCarrierIDColumn;
				}

				mOceanCarrierIDColumn = GetColumn("OceanCarrierID", true);
				return mOceanCarrierIDColumn;
			}
		}

		public DataColumn CountryIDColumn {
			get {
				if (mCountryIDColumn != null) {
					return mCountryIDColumn;
				}

				mCountryIDColumn = GetColumn("CountryID", true);
				return mCountryIDColumn;
			}
		}

		public DataColumn CodeColumn {
			get {
				if (mCodeColumn != null) {
					return mCodeColumn;
				}

				mCodeColumn = GetColumn("Code", true);
				return mCodeColumn;
			}
		}

		public DataColumn NameColumn {
			get {
				if (mNameColumn != null) {
					return mNameColumn;
				}

				mNameColumn = GetColumn("Name", true);
				return mNameColumn;
			}
		}

		public DataColumn Street1Column {
			get {
				if (mStreet1Column != null) {
					return mStreet1Column;
				}

				mStreet1Column = GetColumn("Street1", true);
				return mStreet1Column;
			}
		}

		public DataColumn Street2Column {
			get {
				if (mStreet2Column != null) {
					return mStreet2Column;
				}

				mStreet2Column = GetColumn("Street2", true);
				return mStreet2Column;
			}
		}

		public DataColumn Street3Column {
			get {
				if (mStreet3Column != null) {
					return mStreet3Column;
				}

				mStreet3Column = GetColumn("Street3", true);
				return mStreet3Column;
			}
		}

		public DataColumn CityColumn {
			get {
				if (mCityColumn != null) {
					return mCityColumn;
				}

				mCityColumn = GetColumn("City", true);
				return mCityColumn;
			}
		}

		public DataColumn StateColumn {
			get {
				if (mStateColumn != null) {
					return mStateColumn;
				}

				mStateColumn = GetColumn("State", true);
				return mStateColumn;
			}
		}

		public DataColumn PostCodeColumn {
			get {
				if (mPostCodeColumn != null) {
					return mPostCodeColumn;
				}

				mPostCodeColumn = GetColumn("PostCode", true);
				return mPostCodeColumn;
			}
		}

		public DataColumn ContactNumberColumn {
			get {
				if (mContactNumberColumn != null) {
					return mContactNumberColumn;
				}

				mContactNumberColumn = GetColumn("ContactNumber", true);
				return mContactNumberColumn;
			}
		}

		public DataColumn FaxNumberColumn {
			get {
				if (mFaxNumberColumn != null) {
					return mFaxNumberColumn;
				}

				mFaxNumberColumn = GetColumn("FaxNumber", true);
				return mFaxNumberColumn;
			}
		}

		public DataColumn EmailColumn {
			get {
				if (mEmailColumn != null) {
					return mEmailColumn;
				}

				mEmailColumn = GetColumn("Email", true);
				return mEmailColumn;
			}
		}

        public DataColumn WebsiteColumn {
            get {
                if (mWebsiteColumn != null) {
                    return mWebsiteColumn;
                }

                mWebsiteColumn = GetColumn("Website", true);
                return mWebsiteColumn;
            }
        }

		public DataColumn IsActiveColumn {
			get {
				if (mIsActiveColumn != null) {
					return mIsActiveColumn;
				}

				mIsActiveColumn = GetColumn("IsActive", true);
				return mIsActiveColumn;
			}
		}

		public DataColumn CreatedOnColumn {
			get {
				if (mCreatedOnColumn != null) {
					return mCreatedOnColumn;
				}

				mCreatedOnColumn = GetColumn("CreatedOn", true);
				return mCreatedOnColumn;
			}
		}

		public DataColumn CreatedByColumn {
			get {
				if (mCreatedByColumn != null) {
					return mCreatedByColumn;
				}

				mCreatedByColumn = GetColumn("CreatedBy", true);
				return mCreatedByColumn;
			}
		}

		public DataColumn ModifiedOnColumn {
			get {
				if (mModifiedOnColumn != null) {
					return mModifiedOnColumn;
				}

				mModifiedOnColumn = GetColumn("ModifiedOn", true);
				return mModifiedOnColumn;
			}
		}

		public DataColumn ModifiedByColumn {
			get {
				if (mModifiedByColumn != null) {
					return mModifiedByColumn;
				}

				mModifiedByColumn = GetColumn("ModifiedBy", true);
				return mModifiedByColumn;
			}
		}

		public DataColumn RowVersionColumn {
			get {
				// RowVersion is the column that CreateTableMappingInfo names as the concurrency
				// column.
				if (mRowVersionColumn != null) {
					return mRowVersionColumn;
				}

				mRowVersionColumn = GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}
		protected override TableMappingInfo CreateTableMappingInfo() {

			// Builds the mapping between the System-owned OceanCarrier source table and this
			// DataTable.
			var mappingInfo = new RdbTableMappingInfo(this);

			mappingInfo.SourceOwnerName = "System";
			mappingInfo.SourceTableName = "OceanCarrier";
			// RowVersion is named as the concurrency column here, and it also appears in the
			// column mappings below.
			mappingInfo.ConcurrencyColumnName = "RowVersion";
			mappingInfo.SourceColumnNames = @"*";
			DataColumnMappingCollection mappings = mappingInfo.TableMapping.ColumnMappings;
			// Clearing first leaves exactly the twenty entries added below, each pairing a source
			// column with the DataTable column of the same name; a new column needs a field, a
			// property, a mapping and a caption.
			mappings.Clear();
		    mappings.Add("OceanCarrierID", "OceanCarrierID");
            mappings.Add("CountryID", "CountryID");
            mappings.Add("Code", "Code");
            mappings.Add("Name", "Name");
            mappings.Add("Street1", "Street1");
            mappings.Add("Street2", "Street2");
            mappings.Add("Street3", "Street3");
			mappings.Add("City", "City");
            mappings.Add("State", "State");
            mappings.Add("PostCode", "PostCode");
			mappings.Add("ContactNumber", "ContactNumber");
			mappings.Add("FaxNumber", "FaxNumber");
		    mappings.Add("Email", "Email");
            mappings.Add("Website", "Website");
			mappings.Add("IsActive", "IsActive");
			mappings.Add("CreatedOn", "CreatedOn");
            mappings.Add("CreatedBy", "CreatedBy");
			mappings.Add("ModifiedOn", "ModifiedOn");
			mappings.Add("ModifiedBy", "ModifiedBy");
			mappings.Add("RowVersion", "RowVersion");
			return mappingInfo;
		}

		/// <summary>
		/// Defers entirely to the base implementation and adds nothing table-specific.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

		public override void InitColumnProperties() {
			// Base setup runs first; each property access below also fills that column's cache,
			// and each caption is set to the column name.
			base.InitColumnProperties();
			this.OceanCarrierIDColumn.Caption = "OceanCarrierID";
			this.CountryIDColumn.Caption = "CountryID";
			this.CodeColumn.Caption = "Code";
			this.NameColumn.Caption = "Name";
			this.Street1Column.Caption = "Street1";
			this.Street2Column.Caption = "Street2";
			this.Street3Column.Caption = "Street3";
			this.CityColumn.Caption = "City";
			this.StateColumn.Caption = "State";
            this.PostCodeColumn.Caption = "PostCode";
			this.ContactNumberColumn.Caption = "ContactNumber";
			this.FaxNumberColumn.Caption = "FaxNumber";
		    this.EmailColumn.Caption = "Email";
            this.WebsiteColumn.Caption = "Website";
			this.IsActiveColumn.Caption = "IsActive";
			this.CreatedOnColumn.Caption = "CreatedOn";
			this.CreatedByColumn.Caption = "CreatedBy";
			this.ModifiedOnColumn.Caption = "ModifiedOn";
			this.ModifiedByColumn.Caption = "ModifiedBy";
			this.RowVersionColumn.Caption = "RowVersion";
		}
    }
	
}
