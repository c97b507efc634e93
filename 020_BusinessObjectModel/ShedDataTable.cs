namespace CYRETIX.Sequoia.BusinessObjectModel 
{
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;
    using System;
    using System.Data;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [BindingBrowsable(false)]
    public class ShedDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
        
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="ShedID"/>.
        /// </summary>
        private System.Data.DataColumn mShedIDColumn;
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="UnLocationID"/>.
        /// </summary>
        private System.Data.DataColumn mUnLocationIDColumn;
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="CountryID"/>.
        /// </summary>
        private System.Data.DataColumn mCountryIDColumn;
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="Code"/>.
        /// </summary>
        private System.Data.DataColumn mCodeColumn;
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="Name"/>.
        /// </summary>
        private System.Data.DataColumn mNameColumn;
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="Email"/>.
        /// </summary>
        private System.Data.DataColumn mEmailColumn;
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="ShedLocation"/>.
        /// </summary>
        private System.Data.DataColumn mShedLocationColumn;
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="Street1"/>.
        /// </summary>
        private System.Data.DataColumn mStreet1Column;
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="Street2"/>.
        /// </summary>
        private System.Data.DataColumn mStreet2Column;
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="Street3"/>.
        /// </summary>
        private System.Data.DataColumn mStreet3Column;
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="City"/>.
        /// </summary>
        private System.Data.DataColumn mCityColumn;
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="State"/>.
        /// </summary>
        private System.Data.DataColumn mStateColumn;
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="PostCode"/>.
        /// </summary>
        private System.Data.DataColumn mPostCodeColumn;
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="Telephone"/>.
        /// </summary>
        private System.Data.DataColumn mTelephoneColumn;
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="Fax"/>.
        /// </summary>
        private System.Data.DataColumn mFaxColumn;
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="Notes"/>.
        /// </summary>
        private System.Data.DataColumn mNotesColumn;
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="IsActive"/>.
        /// </summary>
        private System.Data.DataColumn mIsActiveColumn;
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="CreatedOn"/>.
        /// </summary>
        private System.Data.DataColumn mCreatedOnColumn;
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="CreatedBy"/>.
        /// </summary>
        private System.Data.DataColumn mCreatedByColumn;
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="ModifiedOn"/>.
        /// </summary>
        private System.Data.DataColumn mModifiedOnColumn;
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="ModifiedBy"/>.
        /// </summary>
        private System.Data.DataColumn mModifiedByColumn;
        /// <summary>
        /// The 'strongly typed' DataColumn for <see cref="RowVersion"/>.
        /// </summary>
        private System.Data.DataColumn mRowVersionColumn;

        /// <summary>
        /// Initializes a new instance of the <c>ShedDataTable</c> class.
        /// </summary>
        public ShedDataTable() { }
        /// <summary>
        /// SerializationInfo constructor.
        /// </summary>
        protected ShedDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }
        /// <summary>
        /// Create a new typed row.
        /// </summary>
        /// <param name="pRowBuilder">
        /// Used to initialize the new row.
        /// </param>
        protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
            return new Shed(pRowBuilder);
        }
        /// <summary>
        /// Return the concrete row Type.
        /// </summary>
        protected override System.Type GetRowType() {
            return typeof(Shed);
        }

        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }
        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>ShedID</c>.
        /// </summary>
        public System.Data.DataColumn ShedIDColumn {
            get {
                if (mShedIDColumn != null)
                    return mShedIDColumn;
                mShedIDColumn = GetColumn("ShedID", true);
                return mShedIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>UnLocationID</c>.
        /// </summary>
        public System.Data.DataColumn UnLocationIDColumn {
            get {
                if (mUnLocationIDColumn != null)
                    return mUnLocationIDColumn;
                mUnLocationIDColumn = GetColumn("UnLocationID", true);
                return mUnLocationIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>CountryID</c>.
        /// </summary>
        public System.Data.DataColumn CountryIDColumn {
            get {
                if (mCountryIDColumn != null)
                    return mCountryIDColumn;
                mCountryIDColumn = GetColumn("CountryID", true);
                return mCountryIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>Code</c>.
        /// </summary>
        public System.Data.DataColumn CodeColumn {
            get {
                if (mCodeColumn != null)
                    return mCodeColumn;
                mCodeColumn = GetColumn("Code", true);
                return mCodeColumn;
            }
        }
        
        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>Name</c>.
        /// </summary>
        public System.Data.DataColumn NameColumn {
            get {
                if (mNameColumn != null)
                    return mNameColumn;
                mNameColumn = GetColumn("Name", true);
                return mNameColumn;
            }
        }
        
        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>Email</c>.
        /// </summary>
        public System.Data.DataColumn EmailColumn {
            get {
                if (mEmailColumn != null)
                    return mEmailColumn;
                mEmailColumn = GetColumn("Email", true);
                return mEmailColumn;
            }
        }
        
        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>ShedLocation</c>.
        /// </summary>
        public System.Data.DataColumn ShedLocationColumn {
            get {
                if (mShedLocationColumn != null)
                    return mShedLocationColumn;
                mShedLocationColumn = GetColumn("ShedLocation", true);
                return mShedLocationColumn;
            }
        }
        
        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>Street1</c>.
        /// </summary>
        public System.Data.DataColumn Street1Column {
            get {
                if (mStreet1Column != null)
                    return mStreet1Column;
                mStreet1Column = GetColumn("Street1", true);
                return mStreet1Column;
            }
        }
        
        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>Street2</c>.
        /// </summary>
        public System.Data.DataColumn Street2Column {
            get {
                if (mStreet2Column != null)
                    return mStreet2Column;
                mStreet2Column = GetColumn("Street2", true);
                return mStreet2Column;
            }
        }
        
        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>Street3</c>.
        /// </summary>
        public System.Data.DataColumn Street3Column {
            get {
                if (mStreet3Column != null)
                    return mStreet3Column;
                mStreet3Column = GetColumn("Street3", true);
                return mStreet3Column;
            }
        }
        
        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>City</c>.
        /// </summary>
        public System.Data.DataColumn CityColumn {
            get {
                if (mCityColumn != null)
                    return mCityColumn;
                mCityColumn = GetColumn("City", true);
                return mCityColumn;
            }
        }
        
        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>State</c>.
        /// </summary>
        public System.Data.DataColumn StateColumn {
            get {
                if (mStateColumn != null)
                    return mStateColumn;
                mStateColumn = GetColumn("State", true);
                return mStateColumn;
            }
        }
        
        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>PostCode</c>.
        /// </summary>
        public System.Data.DataColumn PostCodeColumn {
            get {
                if (mPostCodeColumn != null)
                    return mPostCodeColumn;
                mPostCodeColumn = GetColumn("PostCode", true);
                return mPostCodeColumn;
            }
        }
        
        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>Telephone</c>.
        /// </summary>
        public System.Data.DataColumn TelephoneColumn {
            get {
                if (mTelephoneColumn != null)
                    return mTelephoneColumn;
                mTelephoneColumn = GetColumn("Telephone", true);
                return mTelephoneColumn;
            }
        }
        
        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>Fax</c>.
        /// </summary>
        public System.Data.DataColumn FaxColumn {
            get {
                if (mFaxColumn != null)
                    return mFaxColumn;
                mFaxColumn = GetColumn("Fax", true);
                return mFaxColumn;
            }
        }
        
        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>Notes</c>.
        /// </summary>
        public System.Data.DataColumn NotesColumn {
            get {
                if (mNotesColumn != null)
                    return mNotesColumn;
                mNotesColumn = GetColumn("Notes", true);
                return mNotesColumn;
            }
        }
        
        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>IsActive</c>.
        /// </summary>
        public System.Data.DataColumn IsActiveColumn {
            get {
                if (mIsActiveColumn != null)
                    return mIsActiveColumn;
                mIsActiveColumn = GetColumn("IsActive", true);
                return mIsActiveColumn;
            }
        }
        
        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>CreatedOn</c>.
        /// </summary>
        public System.Data.DataColumn CreatedOnColumn {
            get {
                if (mCreatedOnColumn != null)
                    return mCreatedOnColumn;
                mCreatedOnColumn = GetColumn("CreatedOn", true);
                return mCreatedOnColumn;
            }
        }
        
        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>CreatedBy</c>.
        /// </summary>
        public System.Data.DataColumn CreatedByColumn {
            get {
                if (mCreatedByColumn != null)
                    return mCreatedByColumn;
                mCreatedByColumn = GetColumn("CreatedBy", true);
                return mCreatedByColumn;
            }
        }
        
        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>ModifiedOn</c>.
        /// </summary>
        public System.Data.DataColumn ModifiedOnColumn {
            get {
                if (mModifiedOnColumn != null)
                    return mModifiedOnColumn;
                mModifiedOnColumn = GetColumn("ModifiedOn", true);
                return mModifiedOnColumn;
            }
        }
        
        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>ModifiedBy</c>.
        /// </summary>
        public System.Data.DataColumn ModifiedByColumn {
            get {
                if (mModifiedByColumn != null)
                    return mModifiedByColumn;
                mModifiedByColumn = GetColumn("ModifiedBy", true);
                return mModifiedByColumn;
            }
        }
        
        /// <summary>
        /// Gets the 'strongly typed' DataColumn for Property <c>RowVersion</c>.
        /// </summary>
        public System.Data.DataColumn RowVersionColumn {
            get {
                if (mRowVersionColumn != null)
                    return mRowVersionColumn;
                mRowVersionColumn = GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }
        /// <summary>
        /// Returns an initialized instance of <see cref="TableMappingInfo"/>.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            var ti = new RdbTableMappingInfo(this);
            ti.SourceOwnerName = "Ccsuk";
            ti.SourceTableName = "Shed";
            ti.ConcurrencyColumnName = "RowVersion";
            ti.SourceColumnNames = "*";
            var mappings = ti.TableMapping.ColumnMappings;
			mappings.Clear();
            mappings.Add("ShedID", "ShedID");
            mappings.Add("UnLocationID", "UnLocationID");
            mappings.Add("CountryID", "CountryID");
            mappings.Add("Code", "Code");
            mappings.Add("Name", "Name");
            mappings.Add("Email", "Email");
            mappings.Add("ShedLocation", "ShedLocation");
            mappings.Add("Street1", "Street1");
            mappings.Add("Street2", "Street2");
            mappings.Add("Street3", "Street3");
            mappings.Add("City", "City");
            mappings.Add("State", "State");
            mappings.Add("PostCode", "PostCode");
            mappings.Add("Telephone", "Telephone");
            mappings.Add("Fax", "Fax");
            mappings.Add("Notes", "Notes");
            mappings.Add("IsActive", "IsActive");
            mappings.Add("CreatedOn", "CreatedOn");
            mappings.Add("CreatedBy", "CreatedBy");
            mappings.Add("ModifiedOn", "ModifiedOn");
            mappings.Add("ModifiedBy", "ModifiedBy");
            mappings.Add("RowVersion", "RowVersion");
            return ti;
        }

        /// <summary>
        /// This method is called after the TableMappingInfo has been initialized.
        /// It can be used to customize the TableMappingInfo.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
            TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
        }

        public override void InitColumnProperties() {
            base.InitColumnProperties();
            ShedIDColumn.Caption = "ShedID";
            UnLocationIDColumn.Caption = "UnLocationID";
            CountryIDColumn.Caption = "CountryID";
            CodeColumn.Caption = "Code";
            NameColumn.Caption = "Name";
            EmailColumn.Caption = "Email";
            ShedLocationColumn.Caption = "ShedLocation";
            Street1Column.Caption = "Street1";
            Street2Column.Caption = "Street2";
            Street3Column.Caption = "Street3";
            CityColumn.Caption = "City";
            StateColumn.Caption = "State";
            PostCodeColumn.Caption = "PostCode";
            TelephoneColumn.Caption = "Telephone";
            FaxColumn.Caption = "Fax";
            NotesColumn.Caption = "Notes";
            IsActiveColumn.Caption = "IsActive";
            CreatedOnColumn.Caption = "CreatedOn";
            CreatedByColumn.Caption = "CreatedBy";
            ModifiedOnColumn.Caption = "ModifiedOn";
            ModifiedByColumn.Caption = "ModifiedBy";
            RowVersionColumn.Caption = "RowVersion";
        }
    }
}
