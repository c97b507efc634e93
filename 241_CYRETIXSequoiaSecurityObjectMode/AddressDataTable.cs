/*
 * Typed DataTable whose rows are Address objects, mapped to the Address table owned by System in
 * the "default" data source. Rows come from NewRowFromBuilder, which the DataTable infrastructure
 * calls whenever it needs a new row. CreateTableMappingInfo tells the persistence layer which
 * source table and columns to use, with RowVersion as the concurrency column. The eighteen column
 * properties look each column up by name on first read and keep it in a private field.
 * InitColumnProperties reads them all after base initialization and gives every column a caption
 * equal to its name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
    /// <summary>
    /// Represents a table of [System].[Address] DataRows.
    /// </summary>
    [Serializable]
    [BindingBrowsable(false)]
    public class AddressDataTable : CyretixBusinessObjectDataTable, IRdbTable
    {
        #region Construction

        // Constructor for typed data table
        public AddressDataTable()
        {
        }

        // Constructor for deserialization
        protected AddressDataTable(
            SerializationInfo pInfo,
            StreamingContext pContext)
            : base(pInfo, pContext)
        {
        }

	    /// <summary>
	    /// Every new row in this table is built as an Address through its DataRowBuilder
	    /// constructor, which is how rows reach the factories defined on Address.
	    /// </summary>
	    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
	    {
		    return new Address(pRowBuilder);
	    }

	    /// <summary>
	    /// Reports the row type for this typed table, and it has to name the same class that
	    /// NewRowFromBuilder builds.
	    /// </summary>
	    protected override Type GetRowType()
	    {
		    return typeof(Address);
	    }

        #endregion
        #region Table property

        /// <summary>
        /// The DataSource key name for this EntityTable.
        /// </summary>
        public override string DataSourceKeyName { get { return "default"; } }


        #endregion
        #region Column generated properties

        // AddressID column

        public DataColumn AddressIDColumn
        {
            get
            {
                // Returns the cached column when there is one. Otherwise GetColumn finds it by
                // name and the result is stored, so later reads skip the lookup. A null result is
                // not remembered, so the lookup runs again on the next read.
                if (mAddressIDColumn != null) { return mAddressIDColumn; }
                mAddressIDColumn = GetColumn("AddressID", true);
                return mAddressIDColumn;
            }
        }
        /// <summary>
        /// Backing cache for AddressIDColumn, null until the first read of that property; every
        /// column field below follows the same pattern.
        /// </summary>
        private DataColumn mAddressIDColumn;
        // IsActive column

        public DataColumn IsActiveColumn
        {
            get
            {
                if (mIsActiveColumn != null) { return mIsActiveColumn; }
                mIsActiveColumn = GetColumn("IsActive", true);
                return mIsActiveColumn;
            }
        }
        /// <summary>
        /// Cache for the IsActive column, filled on first read.
        /// </summary>
        private DataColumn mIsActiveColumn;
        // Description column

        public DataColumn DescriptionColumn
        {
            get
            {
                if (mDescriptionColumn != null) { return mDescriptionColumn; }
                mDescriptionColumn = GetColumn("Description", true);
                return mDescriptionColumn;
            }
        }
        /// <summary>
        /// Cache for the Description column, filled on first read.
        /// </summary>
        private DataColumn mDescriptionColumn;
        // Street1 column

        public DataColumn Street1Column
        {
            get
            {
                if (mStreet1Column != null) { return mStreet1Column; }
                mStreet1Column = GetColumn("Street1", true);
                return mStreet1Column;
            }
        }
        /// <summary>
        /// Cache for the Street1 column, filled on first read.
        /// </summary>
        private DataColumn mStreet1Column;
        // Street2 column

        public DataColumn Street2Column
        {
            get
            {
                if (mStreet2Column != null) { return mStreet2Column; }
                mStreet2Column = GetColumn("Street2", true);
                return mStreet2Column;
            }
        }
        /// <summary>
        /// Cache for the Street2 column, filled on first read.
        /// </summary>
        private DataColumn mStreet2Column;
        // Street3 column

        public DataColumn Street3Column
        {
            get
            {
                if (mStreet3Column != null) { return mStreet3Column; }
                mStreet3Column = GetColumn("Street3", true);
                return mStreet3Column;
            }
        }
        /// <summary>
        /// Cache for the Street3 column, filled on first read.
        /// </summary>
        private DataColumn mStreet3Column;
        // City column

        public DataColumn CityColumn
        {
            get
            {
                if (mCityColumn != null) { return mCityColumn; }
                mCityColumn = GetColumn("City", true);
                return mCityColumn;
            }
        }
        /// <summary>
        /// Cache for the City column, filled on first read.
        /// </summary>
        private DataColumn mCityColumn;
        // State column

        public DataColumn StateColumn
        {
            get
            {
                if (mStateColumn != null) { return mStateColumn; }
                mStateColumn = GetColumn("State", true);
                return mStateColumn;
            }
        }
        /// <summary>
        /// Cache for the State column, filled on first read.
        /// </summary>
        private DataColumn mStateColumn;
        // PostCode column

        public DataColumn PostCodeColumn
        {
            get
            {
                if (mPostCodeColumn != null) { return mPostCodeColumn; }
                mPostCodeColumn = GetColumn("PostCode", true);
                return mPostCodeColumn;
            }
        }
        /// <summary>
        /// Cache for the PostCode column, filled on first read.
        /// </summary>
        private DataColumn mPostCodeColumn;
        // CountryID column

        public DataColumn CountryIDColumn
        {
            get
            {
                if (mCountryIDColumn != null) { return mCountryIDColumn; }
                mCountryIDColumn = GetColumn("CountryID", true);
                return mCountryIDColumn;
            }
        }
        /// <summary>
        /// Cache for the CountryID column, filled on first read.
        /// </summary>
        private DataColumn mCountryIDColumn;
        // Telephone column

        public DataColumn TelephoneColumn
        {
            get
            {
                if (mTelephoneColumn != null) { return mTelephoneColumn; }
                mTelephoneColumn = GetColumn("Telephone", true);
                return mTelephoneColumn;
            }
        }
        /// <summary>
        /// Cache for the Telephone column, filled on first read.
        /// </summary>
        private DataColumn mTelephoneColumn;
        // Fax column

        public DataColumn FaxColumn
        {
            get
            {
                if (mFaxColumn != null) { return mFaxColumn; }
                mFaxColumn = GetColumn("Fax", true);
                return mFaxColumn;
            }
        }
        /// <summary>
        /// Cache for the Fax column, filled on first read.
        /// </summary>
        private DataColumn mFaxColumn;
        // Notes column

        public DataColumn NotesColumn
        {
            get
            {
                if (mNotesColumn != null) { return mNotesColumn; }
                mNotesColumn = GetColumn("Notes", true);
                return mNotesColumn;
            }
        }
        /// <summary>
        /// Cache for the Notes column, filled on first read.
        /// </summary>
        private DataColumn mNotesColumn;
        // CreatedOn column

        public DataColumn CreatedOnColumn
        {
            get
            {
                if (mCreatedOnColumn != null) { return mCreatedOnColumn; }
                mCreatedOnColumn = GetColumn("CreatedOn", true);
                return mCreatedOnColumn;
            }
        }
        /// <summary>
        /// Cache for the CreatedOn column, filled on first read.
        /// </summary>
        private DataColumn mCreatedOnColumn;
        // CreatedBy column

        public DataColumn CreatedByColumn
        {
            get
            {
                if (mCreatedByColumn != null) { return mCreatedByColumn; }
                mCreatedByColumn = GetColumn("CreatedBy", true);
                return mCreatedByColumn;
            }
        }
        /// <summary>
        /// Cache for the CreatedBy column, filled on first read.
        /// </summary>
        private DataColumn mCreatedByColumn;
        // ModifiedOn column

        public DataColumn ModifiedOnColumn
        {
            get
            {
                if (mModifiedOnColumn != null) { return mModifiedOnColumn; }
                mModifiedOnColumn = GetColumn("ModifiedOn", true);
                return mModifiedOnColumn;
            }
        }
        /// <summary>
        /// Cache for the ModifiedOn column, filled on first read.
        /// </summary>
        private DataColumn mModifiedOnColumn;
        // ModifiedBy column

        public DataColumn ModifiedByColumn
        {
            get
            {
                if (mModifiedByColumn != null) { return mModifiedByColumn; }
                mModifiedByColumn = GetColumn("ModifiedBy", true);
                return mModifiedByColumn;
            }
        }
        /// <summary>
        /// Cache for the ModifiedBy column, filled on first read.
        /// </summary>
        private DataColumn mModifiedByColumn;
        // RowVersion column

        public DataColumn RowVersionColumn
        {
            get
            {
                if (mRowVersionColumn != null) { return mRowVersionColumn; }
                mRowVersionColumn = GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }
        /// <summary>
        /// Cache for the RowVersion column, the column named as the concurrency column in the
        /// mapping below.
        /// </summary>
        private DataColumn mRowVersionColumn;
        #endregion
        #region TableMappingInfo

        /// <summary>
        /// Builds the mapping the persistence layer uses for this table, tied to this table
        /// instance and naming the source owner System and the source table Address.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() 
        {
            RdbTableMappingInfo info = new RdbTableMappingInfo(this);
            info.SourceOwnerName = "System";
            info.SourceTableName = "Address";
            ((TableMappingInfo)info).ConcurrencyColumnName = "RowVersion";
            // The source column list is set to "*", while the explicit mappings below still pair
            // each DataTable column with a source column.
            info.SourceColumnNames = "*";

		    // Reached through the TableMappingInfo base type, as with ConcurrencyColumnName above.
		    var columnMappings = ((TableMappingInfo)info).TableMapping.ColumnMappings;
		    // Cleared first so the collection holds exactly the eighteen pairs added below, with
		    // nothing left from construction.
		    columnMappings.Clear();
		    // Each pair maps a DataTable column to the source column of the same name, in the same
		    // order as the accessors above.
		    columnMappings.Add("AddressID", "AddressID");
		    columnMappings.Add("IsActive", "IsActive");
		    columnMappings.Add("Description", "Description");
		    columnMappings.Add("Street1", "Street1");
		    columnMappings.Add("Street2", "Street2");
		    columnMappings.Add("Street3", "Street3");
		    columnMappings.Add("City", "City");
		    columnMappings.Add("State", "State");
		    columnMappings.Add("PostCode", "PostCode");
		    columnMappings.Add("CountryID", "CountryID");
		    columnMappings.Add("Telephone", "Telephone");
		    columnMappings.Add("Fax", "Fax");
		    columnMappings.Add("Notes", "Notes");
		    columnMappings.Add("CreatedOn", "CreatedOn");
		    columnMappings.Add("CreatedBy", "CreatedBy");
		    columnMappings.Add("ModifiedOn", "ModifiedOn");
		    columnMappings.Add("ModifiedBy", "ModifiedBy");
		    // RowVersion is mapped like the rest and is also the concurrency column set above.
		    columnMappings.Add("RowVersion", "RowVersion");

		    return info;
        }
        /// <summary>
        /// Adds nothing beyond the base update.
        /// </summary>
        protected override void UpdateTableMappingInfo  ()
        {
            base.UpdateTableMappingInfo();

        }
        #endregion
        #region Initialize column property mappings

        /// <summary>
        /// Initializes column properties from persistent mapping.
        /// </summary>
        public override void InitColumnProperties()
        {
            // The base runs first, so the captions set below replace any it assigned.
            base.InitColumnProperties();

            // Reading each accessor here also fills its cache field, so later reads skip the
            // lookup unless GetColumn returned null.
            this.AddressIDColumn.Caption = "AddressID";
            this.IsActiveColumn.Caption = "IsActive";
            this.DescriptionColumn.Caption = "Description";
            this.Street1Column.Caption = "Street1";
            this.Street2Column.Caption = "Street2";
            this.Street3Column.Caption = "Street3";
            this.CityColumn.Caption = "City";
            this.StateColumn.Caption = "State";
            this.PostCodeColumn.Caption = "PostCode";
            this.CountryIDColumn.Caption = "CountryID";
            this.TelephoneColumn.Caption = "Telephone";
            this.FaxColumn.Caption = "Fax";
            this.NotesColumn.Caption = "Notes";
            this.CreatedOnColumn.Caption = "CreatedOn";
            this.CreatedByColumn.Caption = "CreatedBy";
            this.ModifiedOnColumn.Caption = "ModifiedOn";
            this.ModifiedByColumn.Caption = "ModifiedBy";
            // As with every column here, the caption is the plain column name, the same as the
            // source column it maps to.
            this.RowVersionColumn.Caption = "RowVersion";
        }

    
        #endregion
    }
}
