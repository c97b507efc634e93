using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Attributes;

namespace CYRETIX.Sequoia.BusinessObjectModel
{

#if !SILVERLIGHT
	
    [Serializable()]
    public sealed class ConsigneeParty : ConsigneePartyDataRow, IDeclarationParty, IEditablePartyDetails, INotifyPropertyChanged
    {

        #region Constructors

        //Intentionally made private.
        private ConsigneeParty() : this(null) { }

        public ConsigneeParty(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        #endregion

        #region Properties

        public bool IsPartyEmpty
        {
            get { return IsEmpty(); }
        }

        #region Table Columns

        /// <summary>
        /// Also known as the consignee ID or the consignee code.
        /// </summary>
        [CYRETIXIncludeInTemplate]
        public override string TradersIdentityNumber
        {
            get { return base.TradersIdentityNumber; }
            set { base.TradersIdentityNumber = value == null ? value : value.Trim(); }
        }

        /// <summary>
        /// This is the name of the consignee party.
        /// </summary>
        [CYRETIXIncludeInTemplate]
        public override string Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        /// <summary>
        /// This is the street of the consignee party.
        /// </summary>
        [CYRETIXIncludeInTemplate]
        public override string Street
        {
            get { return base.Street; }
            set { base.Street = value; }
        }

        /// <summary>
        /// This is the city of the consignee party.
        /// </summary>
        [CYRETIXIncludeInTemplate]
        public override string City
        {
            get { return base.City; }
            set { base.City = value; }
        }

        /// <summary>
        /// This is the post code of the consignee party.
        /// </summary>
        [CYRETIXIncludeInTemplate]
        public override string PostCode
        {
            get { return base.PostCode; }
            set { base.PostCode = value; }
        }

        /// <summary>
        /// This is the country of the consignee party.
        /// </summary>
        [CYRETIXIncludeInTemplate]
        public override Country Country
        {
            get { return base.Country; }
            set { base.Country = value; }
        }

        /// <summary>
        /// Also known as the consignee account.
        /// </summary>
        [CYRETIXIncludeInTemplate]
        public override Account Account
        {
            get { return base.Account; }
            set { base.Account = value; }
        }

        #endregion

        #region Relationships

        public SadHeader SadHeader
        {
            get
            {
                return SadHeaderParty.IsNullEntity
                           ? PersistenceManager.GetNullEntity<SadHeader>()
                           : SadHeaderParty.SadHeader;
            }
            set
            {
                RelateToSadHeader(value);
                OnPropertyChanged(this.GetMemberName(x => x.SadHeader));
            }
        }

        public DeclarationItem DeclarationItem
        {
            get
            {
                return DeclarationItemParty.IsNullEntity
                           ? PersistenceManager.GetNullEntity<DeclarationItem>()
                           : DeclarationItemParty.DeclarationItem;
            }
            set
            {
                RelateToDeclarationItem(value);
                OnPropertyChanged(
                    this.GetMemberName(x => x.DeclarationItem));
            }
        }

        #endregion

        #region Obsolete Properties
        bool IEditablePartyDetails.IsEmpty
        {
            get { return IsEmpty(); }
        }
        public string TraderIdentityNumber
        {
            get { return TradersIdentityNumber; }
            set { TradersIdentityNumber = value; }
        }

        #endregion

        #endregion

        #region Methods

        public void Clear()
        {
            this.TradersIdentityNumber = string.Empty;
            this.ShortCode = string.Empty;
            this.Name = string.Empty;
            this.Street = string.Empty;
            this.PostCode = string.Empty;
            this.City = string.Empty;
            this.Country = PersistenceManager.GetNullEntity<Country>();
            this.Account = PersistenceManager.GetNullEntity<Account>();
        }

        #region Relationship Handling

        #region Factory Methods

        internal static ConsigneeParty Create(SadHeader headerToRelateTo)
        {
            ConsigneeParty result = CYRETIXBusinessObject.Create<ConsigneeParty>(
                headerToRelateTo.PersistenceManager);
            result.RelateToSadHeader(headerToRelateTo);
            SetupNewConsigneeParty(result);
            return result;
        }

        internal static ConsigneeParty Create(DeclarationItem itemToRelateTo)
        {
            ConsigneeParty result = CYRETIXBusinessObject.Create<ConsigneeParty>(
                itemToRelateTo.PersistenceManager);
            result.RelateToDeclarationItem(itemToRelateTo);
            SetupNewConsigneeParty(result);
            return result;
        }

        #endregion

        internal void RelateToSadHeader(SadHeader sadHeader)
        {
            if (!DeclarationItemParty.IsNullEntity)
            {
                DeclarationItemParty.DeclarationItem =
                    PersistenceManager.GetNullEntity<DeclarationItem>();
                DeclarationItemParty.ConsigneeParty =
                    PersistenceManager.GetNullEntity<ConsigneeParty>();
            }
            if (SadHeaderParty.IsNullEntity)
            {
                CYRETIXBusinessObject.Create<SadHeaderParty>(
                    PersistenceManager).ConsigneeParty = this;
            }
            SadHeaderParty.SadHeader = sadHeader;
        }

        internal void RelateToDeclarationItem(DeclarationItem declarationItem)
        {
            if (!SadHeaderParty.IsNullEntity)
            {
                SadHeaderParty.SadHeader =
                    PersistenceManager.GetNullEntity<SadHeader>();
                SadHeaderParty.ConsigneeParty =
                    PersistenceManager.GetNullEntity<ConsigneeParty>();
            }
            if (DeclarationItemParty.IsNullEntity)
            {
                CYRETIXBusinessObject.Create<DeclarationItemParty>(
                    PersistenceManager).ConsigneeParty = this;
            }
            DeclarationItemParty.DeclarationItem = declarationItem;
        }

        #endregion

        #region Helper Methods

        private static void SetupNewConsigneeParty(ConsigneeParty newParty)
        {
        }

        #endregion

        #region Clearance Logic Specific Methods

        /// <summary>
        /// Used in KeyEntry to determine whether or not
        /// the party we're setting values onto already
        /// contains values which we should keep or if
        /// we should set a clear onto it.
        /// </summary>
        /// <returns>Returns true if the party contains no 
        /// data. Returns false otherwise.</returns>
        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(TradersIdentityNumber)
                   && string.IsNullOrEmpty(Street)
                   && string.IsNullOrEmpty(City)
                   && string.IsNullOrEmpty(Name)
                   && string.IsNullOrEmpty(PostCode)
                   && BusinessObjectFunctions.IsBusinessObjectNull(
                       Country);
        }

        #endregion

        #region Clone Methods

        internal ConsigneeParty Clone(
            DeclarationItem parent,
            PersistenceManager persistenceManager)
        {
            ConsigneeParty result = BusinessObjectFunctions.IsBusinessObjectNull(parent.ConsigneeParty)
                                        ? BusinessObjectHelperFunctions.CloneObject(this, persistenceManager)
                                        : BusinessObjectFunctions.CloneEntityValues(this, parent.ConsigneeParty);

            DeclarationItemParty declarationItemParty = CYRETIXBusinessObject.Create<DeclarationItemParty>(
                persistenceManager);
            declarationItemParty.DeclarationItem = parent;
            declarationItemParty.ConsigneeParty = result;

            List<Entity> entitiesToImport = new List<Entity>() { Country, PartyType };
            persistenceManager.ImportEntities(entitiesToImport, MergeStrategy.PreserveChanges);

            return result;
        }

        internal ConsigneeParty Clone(
            SadHeader parent,
            PersistenceManager persistenceManager)
        {
            ConsigneeParty result = BusinessObjectFunctions.IsBusinessObjectNull(parent.ConsigneeParty)
                                        ? BusinessObjectHelperFunctions.CloneObject(this, persistenceManager)
                                        : BusinessObjectFunctions.CloneEntityValues(this, parent.ConsigneeParty);

            SadHeaderParty sadHeaderParty = CYRETIXBusinessObject.Create<SadHeaderParty>(
                persistenceManager);
            sadHeaderParty.SadHeader = parent;
            sadHeaderParty.ConsigneeParty = result;

            List<Entity> entitiesToImport = new List<Entity>() { Country, PartyType };
            persistenceManager.ImportEntities(entitiesToImport, MergeStrategy.PreserveChanges);

            return result;
        }

        #endregion

        bool IDeclarationParty.IsNullEntity
        {
            get { return IsNullEntity; }
        }

        #endregion

    }

    [BindingBrowsable(false)]
    [Serializable()]
    public class ConsigneePartyDataTable : DeclarationPartyBaseDataTable, IRdbTable
    {
        /* Standard properties on a data-table. */
        private DataColumn mPartyIDColumn;
        public DataColumn PartyIDColumn {
          get {
            if (mPartyIDColumn != null)
              return mPartyIDColumn;
            mPartyIDColumn = GetColumn("PartyID", true);
            return mPartyIDColumn;
          }
        } 

        private DataColumn mPartyTypeIDColumn;
        public DataColumn PartyTypeIDColumn {
          get {
            if (mPartyTypeIDColumn != null)
              return mPartyTypeIDColumn;
            mPartyTypeIDColumn = GetColumn("PartyTypeID", true);
            return mPartyTypeIDColumn;
          }
        } 

        private DataColumn mAccountIDColumn;
        public DataColumn AccountIDColumn {
          get {
            if (mAccountIDColumn != null)
              return mAccountIDColumn;
            mAccountIDColumn = GetColumn("AccountID", true);
            return mAccountIDColumn;
          }
        } 

        private DataColumn mTradersIdentityNumberColumn;
        public DataColumn TradersIdentityNumberColumn {
          get {
            if (mTradersIdentityNumberColumn != null)
              return mTradersIdentityNumberColumn;
            mTradersIdentityNumberColumn = GetColumn("TradersIdentityNumber", true);
            return mTradersIdentityNumberColumn;
          }
        } 

        private DataColumn mNameColumn;
        public DataColumn NameColumn {
          get {
            if (mNameColumn != null)
              return mNameColumn;
            mNameColumn = GetColumn("Name", true);
            return mNameColumn;
          }
        } 

        private DataColumn mShortCodeColumn;
        public DataColumn ShortCodeColumn {
          get {
            if (mShortCodeColumn != null)
              return mShortCodeColumn;
            mShortCodeColumn = GetColumn("ShortCode", true);
            return mShortCodeColumn;
          }
        } 

        private DataColumn mStreetColumn;
        public DataColumn StreetColumn {
          get {
            if (mStreetColumn != null)
              return mStreetColumn;
            mStreetColumn = GetColumn("Street", true);
            return mStreetColumn;
          }
        } 

        private DataColumn mCityColumn;
        public DataColumn CityColumn {
          get {
            if (mCityColumn != null)
              return mCityColumn;
            mCityColumn = GetColumn("City", true);
            return mCityColumn;
          }
        } 

        private DataColumn mPostCodeColumn;
        public DataColumn PostCodeColumn {
          get {
            if (mPostCodeColumn != null)
              return mPostCodeColumn;
            mPostCodeColumn = GetColumn("PostCode", true);
            return mPostCodeColumn;
          }
        } 

        private DataColumn mCountryIDColumn;
        public DataColumn CountryIDColumn {
          get {
            if (mCountryIDColumn != null)
              return mCountryIDColumn;
            mCountryIDColumn = GetColumn("CountryID", true);
            return mCountryIDColumn;
          }
        } 

        private DataColumn mRowVersionColumn;
        public DataColumn RowVersionColumn {
          get {
            if (mRowVersionColumn != null)
              return mRowVersionColumn;
            mRowVersionColumn = GetColumn("RowVersion", true);
            return mRowVersionColumn;
          }
        }

        public ConsigneePartyDataTable() : base() {
        }
        
        protected ConsigneePartyDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
        }

        #region InitEmptyTableColumns
        /* Sets the captions of the columns to the column names and the default party type. */
        public override void InitColumnProperties()
        {
            base.InitColumnProperties();
            PartyIDColumn.Caption = "PartyID";
            PartyTypeIDColumn.Caption = "PartyTypeID";
            PartyTypeIDColumn.DefaultValue = new Guid("0a932b03-bd0e-49eb-bd1e-9b9100df4f3c");
            AccountIDColumn.Caption = "AccountID";
            TradersIdentityNumberColumn.Caption = "TradersIdentityNumber";
            NameColumn.Caption = "Name";
            ShortCodeColumn.Caption = "ShortCode";
            StreetColumn.Caption = "Street";
            CityColumn.Caption = "City";
            PostCodeColumn.Caption = "PostCode";
            CountryIDColumn.Caption = "CountryID";
            RowVersionColumn.Caption = "RowVersion";

        }
        #endregion

        #region CreateTableMappingInfo

        /* Creates the mapping information between the table in the database and the columns of the data
         * table. The below constants are all of the database names, so be careful if you change the database schema that you 
         * also update the constants below. */
        protected override TableMappingInfo CreateTableMappingInfo() {
          FensaFen.Persistence.Rdb.RdbTableMappingInfo mappingInfo = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this);
          const string SOURCE_OWNER_NAME = "Declaration";
          const string SOURCE_TABLE_NAME = "Party";
          const string SOURCE_COLUMN_NAMES = "*";
          const string COLUMN_PARTY_ID_NAME = "PartyID";
          const string COLUMN_PARTY_TYPE_ID_NAME = "PartyTypeID";
          const string COLUMN_ACCOUNT_ID_NAME = "AccountID";
          const string COLUMN_TRADERS_IDENITY_NUMBER_NAME = "TradersIdentityNumber";
          const string COLUMN_NAME_NAME = "Name";
          const string COLUMN_SHORT_CODE_NAME = "ShortCode";
          const string COLUMN_STREET_NAME = "Street";
          const string COLUMN_CITY_NAME = "City";
          const string COLUMN_POST_CODE_NAME = "PostCode";
          const string COLUMN_COUNTRY_ID_NAME = "CountryID";
          const string COLUMN_ROW_VERSION_NAME = "RowVersion";
          mappingInfo.SourceOwnerName = SOURCE_OWNER_NAME;
          mappingInfo.SourceTableName = SOURCE_TABLE_NAME;
          mappingInfo.SourceColumnNames = SOURCE_COLUMN_NAMES;
          mappingInfo.ConcurrencyColumnName = COLUMN_ROW_VERSION_NAME;
          DataColumnMappingCollection columnMappings = mappingInfo.TableMapping.ColumnMappings;
          columnMappings.Clear();
          columnMappings.Add(COLUMN_PARTY_ID_NAME, COLUMN_PARTY_ID_NAME);
          columnMappings.Add(COLUMN_PARTY_TYPE_ID_NAME, COLUMN_PARTY_TYPE_ID_NAME);
          columnMappings.Add(COLUMN_ACCOUNT_ID_NAME, COLUMN_ACCOUNT_ID_NAME);
          columnMappings.Add(COLUMN_TRADERS_IDENITY_NUMBER_NAME, COLUMN_TRADERS_IDENITY_NUMBER_NAME);
          columnMappings.Add(COLUMN_NAME_NAME, COLUMN_NAME_NAME);
          columnMappings.Add(COLUMN_SHORT_CODE_NAME, COLUMN_SHORT_CODE_NAME);
          columnMappings.Add(COLUMN_STREET_NAME, COLUMN_STREET_NAME);
          columnMappings.Add(COLUMN_CITY_NAME, COLUMN_CITY_NAME);
          columnMappings.Add(COLUMN_POST_CODE_NAME, COLUMN_POST_CODE_NAME);
          columnMappings.Add(COLUMN_COUNTRY_ID_NAME, COLUMN_COUNTRY_ID_NAME);
          columnMappings.Add(COLUMN_ROW_VERSION_NAME, COLUMN_ROW_VERSION_NAME);
          return mappingInfo;
        }
        #endregion

        #region UpdateTableMappingInfo

        protected override void UpdateTableMappingInfo() {
          base.UpdateTableMappingInfo();
          base.TableMappingInfo.ColumnUpdateMap["PartyTypeID"] = "'0a932b03-bd0e-49eb-bd1e-9b9100df4f3c'";
          base.TableMappingInfo.ColumnInsertMap["PartyTypeID"] = "'0a932b03-bd0e-49eb-bd1e-9b9100df4f3c'";
        }
        #endregion

        #region NewRowFromBuilder
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
          return new ConsigneeParty(pRowBuilder);
        }
        #endregion

        #region Other Functions

        protected override Type GetRowType() {
          return typeof(ConsigneeParty);
        }

        public override string DataSourceKeyName {
          get { return "default"; }
        }
        #endregion

    }

#endif
	
}
