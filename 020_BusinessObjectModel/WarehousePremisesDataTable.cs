using System;
using System.Runtime.Serialization;
using System.Linq.Expressions;
using System.Data;
using System.Data.Common;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
		// Table class
		/// <summary>
        /// Manages the collection of row objects for <c>WarehousePremises</c>.
        /// </summary>
		[Serializable, BindingBrowsable(false)]
		public class WarehousePremisesDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
			

		#region Ctors and Init

		/// <summary>
		/// Creates a <c>WarehousePremises</c> <c>EntityTable</c> instance.
		/// </summary>
		public WarehousePremisesDataTable() {
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="T:WarehousePremisesDataTable"/> class.
        /// </summary>
        /// <param name="pInfo">The p info.</param>
        /// <param name="pContext">The p context.</param>
		protected WarehousePremisesDataTable(SerializationInfo pInfo, StreamingContext pContext) : base (pInfo, pContext) {
		}

		// Methods

        /// <summary>
        /// Overridden in <b>DataRow</b> derivatives to return a new instance of the type <b>DataRow</b> derived object for this <b>DataTable</b>.
        /// </summary>
        /// <param name="pRowBuilder">The p row builder.</param>
        /// <returns></returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new WarehousePremises(pRowBuilder);
		}

        /// <summary>
        /// Gets the type of the row.
        /// </summary>
        /// <returns></returns>
        protected override Type GetRowType() {
            return typeof(WarehousePremises);
        }
		#endregion

		#region Data Source Properties

		/// <summary>
		/// Gets the source name of the <see cref="FensaFen.Persistence.Rdb.RdbDataSource">RdbDataSource</see>.
		/// </summary>
		public override string DataSourceKeyName {
			get { return "default"; }
		}

		#endregion

		#region Column accessors

		/// <summary>
		/// Gets the <c>WarehousePremises.WarehousePremisesID</c> <see cref="System.Data.DataColumn"/> for this row.
		/// </summary>
		/// <value>The <c>WarehousePremises.WarehousePremisesID</c> <see cref="System.Data.DataColumn"/> for all rows in the table.</value>
		public DataColumn WarehousePremisesIDColumn {
			get {
				if (mWarehousePremisesIDColumn != null) { return mWarehousePremisesIDColumn; }
				mWarehousePremisesIDColumn = GetColumn("WarehousePremisesID", true);
				return mWarehousePremisesIDColumn;
			}
		}
		private DataColumn mWarehousePremisesIDColumn;
		/// <summary>
		/// Gets the <c>WarehousePremises.QuasalixSupervisingOfficeID</c> <see cref="System.Data.DataColumn"/> for this row.
		/// </summary>
		/// <value>The <c>WarehousePremises.QuasalixSupervisingOfficeID</c> <see cref="System.Data.DataColumn"/> for all rows in the table.</value>
		public DataColumn QuasalixSupervisingOfficeIDColumn {
			get {
				if (mQuasalixSupervisingOfficeIDColumn != null) { return mQuasalixSupervisingOfficeIDColumn; }
				mQuasalixSupervisingOfficeIDColumn = GetColumn("QuasalixSupervisingOfficeID", true);
				return mQuasalixSupervisingOfficeIDColumn;
			}
		}
		private DataColumn mQuasalixSupervisingOfficeIDColumn;
		/// <summary>
		/// Gets the <c>WarehousePremises.CountryID</c> <see cref="System.Data.DataColumn"/> for this row.
		/// </summary>
		/// <value>The <c>WarehousePremises.CountryID</c> <see cref="System.Data.DataColumn"/> for all rows in the table.</value>
		public DataColumn CountryIDColumn {
			get {
				if (mCountryIDColumn != null) { return mCountryIDColumn; }
				mCountryIDColumn = GetColumn("CountryID", true);
				return mCountryIDColumn;
			}
		}
		private DataColumn mCountryIDColumn;
		/// <summary>
		/// Gets the <c>WarehousePremises.Code</c> <see cref="System.Data.DataColumn"/> for this row.
		/// </summary>
		/// <value>The <c>WarehousePremises.Code</c> <see cref="System.Data.DataColumn"/> for all rows in the table.</value>
		public DataColumn CodeColumn {
			get {
				if (mCodeColumn != null) { return mCodeColumn; }
				mCodeColumn = GetColumn("Code", true);
				return mCodeColumn;
			}
		}
		private DataColumn mCodeColumn;
		/// <summary>
		/// Gets the <c>WarehousePremises.Name</c> <see cref="System.Data.DataColumn"/> for this row.
		/// </summary>
		/// <value>The <c>WarehousePremises.Name</c> <see cref="System.Data.DataColumn"/> for all rows in the table.</value>
		public DataColumn NameColumn {
			get {
				if (mNameColumn != null) { return mNameColumn; }
				mNameColumn = GetColumn("Name", true);
				return mNameColumn;
			}
		}
		private DataColumn mNameColumn;
		/// <summary>
		/// Gets the <c>WarehousePremises.Street1</c> <see cref="System.Data.DataColumn"/> for this row.
		/// </summary>
		/// <value>The <c>WarehousePremises.Street1</c> <see cref="System.Data.DataColumn"/> for all rows in the table.</value>
		public DataColumn Street1Column {
			get {
				if (mStreet1Column != null) { return mStreet1Column; }
				mStreet1Column = GetColumn("Street1", true);
				return mStreet1Column;
			}
		}
		private DataColumn mStreet1Column;
		/// <summary>
		/// Gets the <c>WarehousePremises.Street2</c> <see cref="System.Data.DataColumn"/> for this row.
		/// </summary>
		/// <value>The <c>WarehousePremises.Street2</c> <see cref="System.Data.DataColumn"/> for all rows in the table.</value>
		public DataColumn Street2Column {
			get {
				if (mStreet2Column != null) { return mStreet2Column; }
				mStreet2Column = GetColumn("Street2", true);
				return mStreet2Column;
			}
		}
		private DataColumn mStreet2Column;
		/// <summary>
		/// Gets the <c>WarehousePremises.Street3</c> <see cref="System.Data.DataColumn"/> for this row.
		/// </summary>
		/// <value>The <c>WarehousePremises.Street3</c> <see cref="System.Data.DataColumn"/> for all rows in the table.</value>
		public DataColumn Street3Column {
			get {
				if (mStreet3Column != null) { return mStreet3Column; }
				mStreet3Column = GetColumn("Street3", true);
				return mStreet3Column;
			}
		}
		private DataColumn mStreet3Column;
		/// <summary>
		/// Gets the <c>WarehousePremises.City</c> <see cref="System.Data.DataColumn"/> for this row.
		/// </summary>
		/// <value>The <c>WarehousePremises.City</c> <see cref="System.Data.DataColumn"/> for all rows in the table.</value>
		public DataColumn CityColumn {
			get {
				if (mCityColumn != null) { return mCityColumn; }
				mCityColumn = GetColumn("City", true);
				return mCityColumn;
			}
		}
		private DataColumn mCityColumn;
		/// <summary>
		/// Gets the <c>WarehousePremises.State</c> <see cref="System.Data.DataColumn"/> for this row.
		/// </summary>
		/// <value>The <c>WarehousePremises.State</c> <see cref="System.Data.DataColumn"/> for all rows in the table.</value>
		public DataColumn StateColumn {
			get {
				if (mStateColumn != null) { return mStateColumn; }
				mStateColumn = GetColumn("State", true);
				return mStateColumn;
			}
		}
		private DataColumn mStateColumn;
		/// <summary>
		/// Gets the <c>WarehousePremises.PostCode</c> <see cref="System.Data.DataColumn"/> for this row.
		/// </summary>
		/// <value>The <c>WarehousePremises.PostCode</c> <see cref="System.Data.DataColumn"/> for all rows in the table.</value>
		public DataColumn PostCodeColumn {
			get {
				if (mPostCodeColumn != null) { return mPostCodeColumn; }
				mPostCodeColumn = GetColumn("PostCode", true);
				return mPostCodeColumn;
			}
		}
		private DataColumn mPostCodeColumn;
		/// <summary>
		/// Gets the <c>WarehousePremises.Telephone</c> <see cref="System.Data.DataColumn"/> for this row.
		/// </summary>
		/// <value>The <c>WarehousePremises.Telephone</c> <see cref="System.Data.DataColumn"/> for all rows in the table.</value>
		public DataColumn TelephoneColumn {
			get {
				if (mTelephoneColumn != null) { return mTelephoneColumn; }
				mTelephoneColumn = GetColumn("Telephone", true);
				return mTelephoneColumn;
			}
		}
		private DataColumn mTelephoneColumn;
		/// <summary>
		/// Gets the <c>WarehousePremises.Fax</c> <see cref="System.Data.DataColumn"/> for this row.
		/// </summary>
		/// <value>The <c>WarehousePremises.Fax</c> <see cref="System.Data.DataColumn"/> for all rows in the table.</value>
		public DataColumn FaxColumn {
			get {
				if (mFaxColumn != null) { return mFaxColumn; }
				mFaxColumn = GetColumn("Fax", true);
				return mFaxColumn;
			}
		}
		private DataColumn mFaxColumn;
		/// <summary>
		/// Gets the <c>WarehousePremises.IsActive</c> <see cref="System.Data.DataColumn"/> for this row.
		/// </summary>
		/// <value>The <c>WarehousePremises.IsActive</c> <see cref="System.Data.DataColumn"/> for all rows in the table.</value>
		public DataColumn IsActiveColumn {
			get {
				if (mIsActiveColumn != null) { return mIsActiveColumn; }
				mIsActiveColumn = GetColumn("IsActive", true);
				return mIsActiveColumn;
			}
		}
		private DataColumn mIsActiveColumn;
		/// <summary>
		/// Gets the <c>WarehousePremises.CreatedBy</c> <see cref="System.Data.DataColumn"/> for this row.
		/// </summary>
		/// <value>The <c>WarehousePremises.CreatedBy</c> <see cref="System.Data.DataColumn"/> for all rows in the table.</value>
		public DataColumn CreatedByColumn {
			get {
				if (mCreatedByColumn != null) { return mCreatedByColumn; }
				mCreatedByColumn = GetColumn("CreatedBy", true);
				return mCreatedByColumn;
			}
		}
		private DataColumn mCreatedByColumn;
		/// <summary>
		/// Gets the <c>WarehousePremises.CreatedOn</c> <see cref="System.Data.DataColumn"/> for this row.
		/// </summary>
		/// <value>The <c>WarehousePremises.CreatedOn</c> <see cref="System.Data.DataColumn"/> for all rows in the table.</value>
		public DataColumn CreatedOnColumn {
			get {
				if (mCreatedOnColumn != null) { return mCreatedOnColumn; }
				mCreatedOnColumn = GetColumn("CreatedOn", true);
				return mCreatedOnColumn;
			}
		}
		private DataColumn mCreatedOnColumn;
		/// <summary>
		/// Gets the <c>WarehousePremises.ModifiedBy</c> <see cref="System.Data.DataColumn"/> for this row.
		/// </summary>
		/// <value>The <c>WarehousePremises.ModifiedBy</c> <see cref="System.Data.DataColumn"/> for all rows in the table.</value>
		public DataColumn ModifiedByColumn {
			get {
				if (mModifiedByColumn != null) { return mModifiedByColumn; }
				mModifiedByColumn = GetColumn("ModifiedBy", true);
				return mModifiedByColumn;
			}
		}
		private DataColumn mModifiedByColumn;
		/// <summary>
		/// Gets the <c>WarehousePremises.ModifiedOn</c> <see cref="System.Data.DataColumn"/> for this row.
		/// </summary>
		/// <value>The <c>WarehousePremises.ModifiedOn</c> <see cref="System.Data.DataColumn"/> for all rows in the table.</value>
		public DataColumn ModifiedOnColumn {
			get {
				if (mModifiedOnColumn != null) { return mModifiedOnColumn; }
				mModifiedOnColumn = GetColumn("ModifiedOn", true);
				return mModifiedOnColumn;
			}
		}
		private DataColumn mModifiedOnColumn;
		/// <summary>
		/// Gets the <c>WarehousePremises.RowVersion</c> <see cref="System.Data.DataColumn"/> for this row.
		/// </summary>
		/// <value>The <c>WarehousePremises.RowVersion</c> <see cref="System.Data.DataColumn"/> for all rows in the table.</value>
		public DataColumn RowVersionColumn {
			get {
				if (mRowVersionColumn != null) { return mRowVersionColumn; }
				mRowVersionColumn = GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}
		private DataColumn mRowVersionColumn;
		/// <summary>
		/// Gets the <c>WarehousePremises.CdsSupervisingOfficeCode</c> <see cref="System.Data.DataColumn"/> for this row.
		/// </summary>
		/// <value>The <c>WarehousePremises.CdsSupervisingOfficeCode</c> <see cref="System.Data.DataColumn"/> for all rows in the table.</value>
		public DataColumn CdsSupervisingOfficeCodeColumn {
			get {
				if (mCdsSupervisingOfficeCodeColumn != null) { return mCdsSupervisingOfficeCodeColumn; }
				mCdsSupervisingOfficeCodeColumn = GetColumn("CdsSupervisingOfficeCode", true);
				return mCdsSupervisingOfficeCodeColumn;
			}
		}
		private DataColumn mCdsSupervisingOfficeCodeColumn;


		#endregion

		#region IEntityTable Members 

		/// <summary>
		///  Creates the <see cref="TableMappingInfo">TableMappingInfo</see> instance and populates it with default values.
		/// </summary>
		/// <returns>A <see cref="TableMappingInfo">TableMappingInfo</see>object that defines the mapping between the
		///  entity properties and the data store.</returns>
		protected override TableMappingInfo CreateTableMappingInfo() {
			var info = new RdbTableMappingInfo(this) { SourceOwnerName = "Declaration", SourceTableName = "WarehousePremises" };
			info.ConcurrencyColumnName = "RowVersion";
			info.SourceColumnNames = "*";
			var mappings = info.TableMapping.ColumnMappings; mappings.Clear();
			mappings.Add("WarehousePremisesID", "WarehousePremisesID");
			mappings.Add("QuasalixSupervisingOfficeID", "QuasalixSupervisingOfficeID");
			mappings.Add("CountryID", "CountryID");
			mappings.Add("Code", "Code");
			mappings.Add("Name", "Name");
			mappings.Add("Street1", "Street1");
			mappings.Add("Street2", "Street2");
			mappings.Add("Street3", "Street3");
			mappings.Add("City", "City");
			mappings.Add("State", "State");
			mappings.Add("PostCode", "PostCode");
			mappings.Add("Telephone", "Telephone");
			mappings.Add("Fax", "Fax");
			mappings.Add("IsActive", "IsActive");
			mappings.Add("CreatedBy", "CreatedBy");
			mappings.Add("CreatedOn", "CreatedOn");
			mappings.Add("ModifiedBy", "ModifiedBy");
			mappings.Add("ModifiedOn", "ModifiedOn");
			mappings.Add("RowVersion", "RowVersion");
			mappings.Add("CdsSupervisingOfficeCode", "CdsSupervisingOfficeCode");
			return info;
		} 

		/// <summary>
		///  Called by the <see cref="FensaFen.Persistence.Rdb.RdbDataSource">RdbDataSource</see> to get the Sql necessary
		/// for update of the <c>WarehousePremises</c> table.
		/// </summary>
		/// <para>This method uses the information in the <see cref="TableMappingInfo">TableMappingInfo</see> to generate the
		/// appropriate SQL for updating the database. Any specific update sql for this table has been
		///  defined in the <see cref="CreateTableMappingInfo">CreateTableMappingInfo</see> method.</para>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
			TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
		}

		#endregion
		#region InitColumnProperties

		/// <summary>
		/// Called by the runtime to create and initialize the columns in the <see cref="WarehousePremisesDataTable">WarehousePremises</see> <see cref="System.Data.DataTable">DataTable</see>.
		/// </summary>
		/// <para>This method can be overridden by users to perform custom initialization
		/// functions. Do not call this directly as it is part of the internal framework processing.
		/// </para>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			WarehousePremisesIDColumn.Caption = "WarehousePremisesID";
			QuasalixSupervisingOfficeIDColumn.Caption = "QuasalixSupervisingOfficeID";
			CountryIDColumn.Caption = "CountryID";
			CodeColumn.Caption = "Code";
			NameColumn.Caption = "Name";
			Street1Column.Caption = "Street1";
			Street2Column.Caption = "Street2";
			Street3Column.Caption = "Street3";
			CityColumn.Caption = "City";
			StateColumn.Caption = "State";
			PostCodeColumn.Caption = "PostCode";
			TelephoneColumn.Caption = "Telephone";
			FaxColumn.Caption = "Fax";
			IsActiveColumn.Caption = "IsActive";
			CreatedByColumn.Caption = "CreatedBy";
			CreatedOnColumn.Caption = "CreatedOn";
			ModifiedByColumn.Caption = "ModifiedBy";
			ModifiedOnColumn.Caption = "ModifiedOn";
			RowVersionColumn.Caption = "RowVersion";
			CdsSupervisingOfficeCodeColumn.Caption = "CdsSupervisingOfficeCode";
		}
		#endregion
	}
}
