/*
 * Defines the typed table whose rows are EuCustomsOffice objects and ties its twenty columns to
 * the Ncts.EuCustomsOffice source table through the persistence framework. The framework asks
 * NewRowFromBuilder and GetRowType for row instances, and CreateTableMappingInfo for the link
 * between table columns and source columns. Each column property looks its DataColumn up by name
 * on first use and caches it in a private field. InitColumnProperties reads those same properties,
 * so it works whether or not they were touched before. The column names appear in four places
 * (properties, mappings, captions, field list) and a new column needs an entry in each.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Linq.Expressions;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Serializable so the table can be rebuilt through the SerializationInfo constructor. Hidden
	/// from binding browsers via BindingBrowsable(false).
	/// </summary>
	[System.Serializable()]
	[BindingBrowsable(false)]
	public class EuCustomsOfficeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		private DataColumn mEuCustomsOfficeIDColumn;
		private DataColumn mCountryIDColumn;
		private DataColumn mCustomsOfficeReferenceColumn;
		private DataColumn mMainOfficeReferenceColumn;
		private DataColumn mHigherAuthorityReferenceColumn;
		private DataColumn mNameColumn;
		private DataColumn mStreet1Column;
		private DataColumn mCityColumn;
		private DataColumn mPostCodeColumn;
		private DataColumn mTelephoneNumberColumn;
		private DataColumn mFaxNumberColumn;
		private DataColumn mEmailAddressColumn;
		private DataColumn mValidFromColumn;
		private DataColumn mNctsEntryDateColumn;
		private DataColumn mCreatedOnColumn;
		private DataColumn mCreatedByColumn;
		private DataColumn mModifiedOnColumn;
		private DataColumn mModifiedByColumn;
		private DataColumn mRowVersionColumn;
		private DataColumn mIsActiveColumn;

		public EuCustomsOfficeDataTable () {
		}
		/// <summary>
		/// Deserialization path: all state is restored by the base class, and the cached column
		/// fields start null, so each column is looked up again on first access.
		/// </summary>
		protected EuCustomsOfficeDataTable(SerializationInfo pInfo, StreamingContext pContext)
			:base(pInfo, pContext) {
		}
		/// <summary>
		/// Called when a row is built for this table, making every row in it an EuCustomsOffice
		/// rather than a plain DataRow.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new EuCustomsOffice(pRowBuilder);
		}
		/// <summary>
		/// Must name the same type NewRowFromBuilder creates, so that row type and row factory
		/// agree.
		/// </summary>
		protected override Type GetRowType()
		{
			return typeof(EuCustomsOffice);
		}
	
		/// <summary>
		/// Key that selects the data source this table is read from and written to; here the fixed
		/// key "default".
		/// </summary>
		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}
		/// <summary>
		/// Each column property follows the same pattern: the first call resolves the column by its
		/// name through GetColumn and stores it, later calls return the stored instance. No code in
		/// this class clears the fields, so the first lookup is kept for the table's lifetime.
		/// </summary>
		public DataColumn EuCustomsOfficeIDColumn {
			get {
				if( mEuCustomsOfficeIDColumn != null) return mEuCustomsOfficeIDColumn;
				mEuCustomsOfficeIDColumn = GetColumn("EuCustomsOfficeID", true);
				return mEuCustomsOfficeIDColumn;
			}
		}
		public DataColumn CountryIDColumn {
			get {
				if( mCountryIDColumn != null) return mCountryIDColumn;
				mCountryIDColumn = GetColumn("CountryID", true);
				return mCountryIDColumn;
			}
		}
		public DataColumn CustomsOfficeReferenceColumn {
			get {
				if( mCustomsOfficeReferenceColumn != null) return mCustomsOfficeReferenceColumn;
				mCustomsOfficeReferenceColumn = GetColumn("CustomsOfficeReference", true);
				return mCustomsOfficeReferenceColumn;
			}
		}
		public DataColumn MainOfficeReferenceColumn {
			get {
				if( mMainOfficeReferenceColumn != null) return mMainOfficeReferenceColumn;
				mMainOfficeReferenceColumn = GetColumn("MainOfficeReference", true);
				return mMainOfficeReferenceColumn;
			}
		}
		public DataColumn HigherAuthorityReferenceColumn {
			get {
				if( mHigherAuthorityReferenceColumn != null) return mHigherAuthorityReferenceColumn;
				mHigherAuthorityReferenceColumn = GetColumn("HigherAuthorityReference", true);
				return mHigherAuthorityReferenceColumn;
			}
		}
		public DataColumn NameColumn {
			get {
				if( mNameColumn != null) return mNameColumn;
				mNameColumn = GetColumn("Name", true);
				return mNameColumn;
			}
		}
		public DataColumn Street1Column {
			get {
				if( mStreet1Column != null) return mStreet1Column;
				mStreet1Column = GetColumn("Street1", true);
				return mStreet1Column;
			}
		}
		public DataColumn CityColumn {
			get {
				if( mCityColumn != null) return mCityColumn;
				mCityColumn = GetColumn("City", true);
				return mCityColumn;
			}
		}
		public DataColumn PostCodeColumn {
			get {
				if( mPostCodeColumn != null) return mPostCodeColumn;
				mPostCodeColumn = GetColumn("PostCode", true);
				return mPostCodeColumn;
			}
		}
		public DataColumn TelephoneNumberColumn {
			get {
				if( mTelephoneNumberColumn != null) return mTelephoneNumberColumn;
				mTelephoneNumberColumn = GetColumn("TelephoneNumber", true);
				return mTelephoneNumberColumn;
			}
		}
		public DataColumn FaxNumberColumn {
			get {
				if( mFaxNumberColumn != null) return mFaxNumberColumn;
				mFaxNumberColumn = GetColumn("FaxNumber", true);
				return mFaxNumberColumn;
			}
		}
		public DataColumn EmailAddressColumn {
			get {
				if( mEmailAddressColumn != null) return mEmailAddressColumn;
				mEmailAddressColumn = GetColumn("EmailAddress", true);
				return mEmailAddressColumn;
			}
		}
		public DataColumn ValidFromColumn {
			get {
				if( mValidFromColumn != null) return mValidFromColumn;
				mValidFromColumn = GetColumn("ValidFrom", true);
				return mValidFromColumn;
			}
		}
		public DataColumn NctsEntryDateColumn {
			get {
				if( mNctsEntryDateColumn != null) return mNctsEntryDateColumn;
				mNctsEntryDateColumn = GetColumn("NctsEntryDate", true);
				return mNctsEntryDateColumn;
			}
		}
		public DataColumn CreatedOnColumn {
			get {
				if( mCreatedOnColumn != null) return mCreatedOnColumn;
				mCreatedOnColumn = GetColumn("CreatedOn", true);
				return mCreatedOnColumn;
			}
		}
		public DataColumn CreatedByColumn {
			get {
				if( mCreatedByColumn != null) return mCreatedByColumn;
				mCreatedByColumn = GetColumn("CreatedBy", true);
				return mCreatedByColumn;
			}
		}
		public DataColumn ModifiedOnColumn {
			get {
				if( mModifiedOnColumn != null) return mModifiedOnColumn;
				mModifiedOnColumn = GetColumn("ModifiedOn", true);
				return mModifiedOnColumn;
			}
		}
		public DataColumn ModifiedByColumn {
			get {
				if( mModifiedByColumn != null) return mModifiedByColumn;
				mModifiedByColumn = GetColumn("ModifiedBy", true);
				return mModifiedByColumn;
			}
		}
		public DataColumn RowVersionColumn {
			get {
				if( mRowVersionColumn != null) return mRowVersionColumn;
				mRowVersionColumn = GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}
		public DataColumn IsActiveColumn {
			get {
				if( mIsActiveColumn != null) return mIsActiveColumn;
				mIsActiveColumn = GetColumn("IsActive", true);
				return mIsActiveColumn;
			}
		}
		/// <summary>
		/// Maps the table to owner "Ncts" and table "EuCustomsOffice", selecting all source columns
		/// with "*". RowVersion is named as the concurrency column, so updates can check the row
		/// version that was read. For example, if another writer has changed RowVersion since the
		/// read, the stored value no longer matches.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this) { SourceOwnerName = "Ncts"
										, SourceTableName = "EuCustomsOffice"
										, ConcurrencyColumnName = "RowVersion"
										, SourceColumnNames = "*" };
			System.Data.Common.DataColumnMappingCollection columnMappings = mappingInfo.TableMapping.ColumnMappings;
			// Empties any mappings the mapping info already holds, so the collection ends up with
			// exactly the twenty pairs below, and a source name added twice cannot collide with an
			// earlier entry.
			columnMappings.Clear();
			// Every pair maps a source column to the table column of the same name; a renamed
			// database column would change only the first argument.
			columnMappings.Add("EuCustomsOfficeID", "EuCustomsOfficeID");
			columnMappings.Add("CountryID", "CountryID");
			columnMappings.Add("CustomsOfficeReference", "CustomsOfficeReference");
			columnMappings.Add("MainOfficeReference", "MainOfficeReference");
			columnMappings.Add("HigherAuthorityReference", "HigherAuthorityReference");
			columnMappings.Add("Name", "Name");
			columnMappings.Add("Street1", "Street1");
			columnMappings.Add("City", "City");
			columnMappings.Add("PostCode", "PostCode");
			columnMappings.Add("TelephoneNumber", "TelephoneNumber");
			columnMappings.Add("FaxNumber", "FaxNumber");
			columnMappings.Add("EmailAddress", "EmailAddress");
			columnMappings.Add("ValidFrom", "ValidFrom");
			columnMappings.Add("NctsEntryDate", "NctsEntryDate");
			columnMappings.Add("CreatedOn", "CreatedOn");
			columnMappings.Add("CreatedBy", "CreatedBy");
			columnMappings.Add("ModifiedOn", "ModifiedOn");
			columnMappings.Add("ModifiedBy", "ModifiedBy");
			columnMappings.Add("RowVersion", "RowVersion");
			columnMappings.Add("IsActive", "IsActive");
			return mappingInfo;
		}
		/// <summary>
		/// Adds nothing to the base behaviour; the whole mapping for this table is built in
		/// CreateTableMappingInfo.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		/// <summary>
		/// Runs the base setup first, then sets each caption to the column's own name. Going
		/// through the properties also fills any column cache not yet resolved.
		/// </summary>
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
			EuCustomsOfficeIDColumn.Caption = "EuCustomsOfficeID";
			CountryIDColumn.Caption = "CountryID";
			CustomsOfficeReferenceColumn.Caption = "CustomsOfficeReference";
			MainOfficeReferenceColumn.Caption = "MainOfficeReference";
			HigherAuthorityReferenceColumn.Caption = "HigherAuthorityReference";
			NameColumn.Caption = "Name";
			Street1Column.Caption = "Street1";
			CityColumn.Caption = "City";
			PostCodeColumn.Caption = "PostCode";
			TelephoneNumberColumn.Caption = "TelephoneNumber";
			FaxNumberColumn.Caption = "FaxNumber";
			EmailAddressColumn.Caption = "EmailAddress";
			ValidFromColumn.Caption = "ValidFrom";
			NctsEntryDateColumn.Caption = "NctsEntryDate";
			CreatedOnColumn.Caption = "CreatedOn";
			CreatedByColumn.Caption = "CreatedBy";
			ModifiedOnColumn.Caption = "ModifiedOn";
			ModifiedByColumn.Caption = "ModifiedBy";
			RowVersionColumn.Caption = "RowVersion";
			IsActiveColumn.Caption = "IsActive";
		}
	}
}
