/*
 * Defines the PremisesParty entity and its table. Two factories create a party in the persistence
 * manager of a SAD header or of a declaration item, give it the Premises party type and attach it
 * through a SadHeaderParty or ItemParty link row. The two relate methods move an existing party
 * between those kinds of link, emptying the other link first. The table maps the entity onto
 * Declaration.Party, caches its eleven columns on first lookup, and uses RowVersion as the
 * concurrency column, written as RowVersion+1 on update.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common.Domain;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    [Serializable]
    public sealed class PremisesParty : PremisesPartyDataRow,IDataProviderDeclarationParty,IPartyInfo {
        private PremisesParty() : this((DataRowBuilder) null) { }
        public PremisesParty(DataRowBuilder pRowBuilder) :base(pRowBuilder) { }
        
        #region Creation methods

        internal static PremisesParty Create(SadHeader headerToRelateTo)
        {
            // Uses the header's own persistence manager, so the party type lookup and the link
            // rows made below all live in that one manager.
            var party = Create<PremisesParty>(headerToRelateTo.PersistenceManager);
            // Every party made by either factory gets the Premises party type, fetched from the
            // same manager.
            party.PartyType = PartyTypeDataRow.Premises(headerToRelateTo.PersistenceManager);
            party.RelateToSadHeader(headerToRelateTo);
            return party;
        }

        internal static PremisesParty Create(Item itemToRelateTo)
        {
            // Same steps as the header overload, except the party is attached through an ItemParty
            // link.
            var party = Create<PremisesParty>(itemToRelateTo.PersistenceManager);
            party.PartyType = PartyTypeDataRow.Premises(itemToRelateTo.PersistenceManager);
            party.RelateToDeclarationItem(itemToRelateTo);
            return party;
        }

        internal void RelateToSadHeader(SadHeader sadHeader)
        {
            // A party is linked either to a header or to an item. If an item link exists, it is
            // emptied first so the party does not end up attached to both.
            if (!ItemParty.IsNullEntity)
            {
                // The item is cleared before PremisesParty because the second assignment cuts the
                // link that this party reaches ItemParty through.
                ItemParty.Item = PersistenceManager.GetNullEntity<Item>();
                ItemParty.PremisesParty = PersistenceManager.GetNullEntity<PremisesParty>();
            }
            // With no header link yet, a new SadHeaderParty row is created and pointed at this
            // party, because the next line writes through SadHeaderParty. An existing link is
            // reused, so repeated calls never add a second header link.
            if (SadHeaderParty.IsNullEntity)
                Create<SadHeaderParty>(PersistenceManager).PremisesParty = this;

            // The header is set last, so a reused link simply moves to the new header.
            SadHeaderParty.SadHeader = sadHeader;
        }

        internal void RelateToDeclarationItem(Item declarationItem)
        {
            // Mirrors RelateToSadHeader: any header link is emptied, clearing the header before
            // the party side, and only then is the item link found or created.
            if (!SadHeaderParty.IsNullEntity)
            {
                SadHeaderParty.SadHeader = PersistenceManager.GetNullEntity<SadHeader>();
                SadHeaderParty.PremisesParty = PersistenceManager.GetNullEntity<PremisesParty>();
            }
            if (ItemParty.IsNullEntity)
                Create<ItemParty>(PersistenceManager).PremisesParty = this;

            // An existing ItemParty link is reused, so the party moves to the new item instead of
            // gaining a second item link.
            ItemParty.Item = declarationItem;
        }

        #endregion
    }

    [Serializable]
    [BindingBrowsable(false)]
    public class PremisesPartyDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
        /// <summary>
        /// Each column field starts as null and is filled by its property's first lookup, so later
        /// reads skip the search by name.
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

        public PremisesPartyDataTable() : base() {}

        protected PremisesPartyDataTable(SerializationInfo pInfo, StreamingContext pContext) : base (pInfo, pContext) {}

        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new PremisesParty(pRowBuilder);
        }

        protected override System.Type GetRowType() {
            return typeof(PremisesParty);
        }
  
        public override string DataSourceKeyName {
            get { 
                return "default";
            }
        }


        public DataColumn PartyIDColumn {
            get {
                // Returns the cached column when it is present; otherwise looks it up by name with
                // the flag true and stores it. The other ten column properties follow the same
                // pattern.
                if (mPartyIDColumn != null) return mPartyIDColumn;
                mPartyIDColumn = base.GetColumn("PartyID", true);
                return mPartyIDColumn;
            }
        }

        public DataColumn PartyTypeIDColumn {
            get {
                if (mPartyTypeIDColumn != null) return mPartyTypeIDColumn;
                mPartyTypeIDColumn = base.GetColumn("PartyTypeID", true);
                return mPartyTypeIDColumn;
            }
        }

        public DataColumn AccountIDColumn {
            get {
                if (mAccountIDColumn != null) return mAccountIDColumn;
                mAccountIDColumn = base.GetColumn("AccountID", true);
                return mAccountIDColumn;
            }
        }

        public DataColumn CountryIDColumn {
            get {
                if (mCountryIDColumn != null) return mCountryIDColumn;
                mCountryIDColumn = base.GetColumn("CountryID", true);
                return mCountryIDColumn;
            }
        }

        public DataColumn TradersIdentityNumberColumn {
            get {
                if (mTradersIdentityNumberColumn != null) return mTradersIdentityNumberColumn;
                mTradersIdentityNumberColumn = base.GetColumn("TradersIdentityNumber", true);
                return mTradersIdentityNumberColumn;
            }
        }

        public DataColumn NameColumn {
            get {
                if (mNameColumn != null) return mNameColumn;
                mNameColumn = base.GetColumn("Name", true);
                return mNameColumn;
            }
        }

        public DataColumn ShortCodeColumn {
            get {
                if (mShortCodeColumn != null) return mShortCodeColumn;
                mShortCodeColumn = base.GetColumn("ShortCode", true);
                return mShortCodeColumn;
            }
        }

        public DataColumn StreetColumn {
            get {
                if (mStreetColumn != null) return mStreetColumn;
                mStreetColumn = base.GetColumn("Street", true);
                return mStreetColumn;
            }
        }

        public DataColumn CityColumn {
            get {
                if (mCityColumn != null) return mCityColumn;
                mCityColumn = base.GetColumn("City", true);
                return mCityColumn;
            }
        }

        public DataColumn PostCodeColumn {
            get {
                if (mPostCodeColumn != null) return mPostCodeColumn;
                mPostCodeColumn = base.GetColumn("PostCode", true);
                return mPostCodeColumn;
            }
        }

        public DataColumn RowVersionColumn {
            get {
                if (mRowVersionColumn != null) return mRowVersionColumn;
                mRowVersionColumn = base.GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }

        protected override TableMappingInfo CreateTableMappingInfo() {
            var tmi = new RdbTableMappingInfo(this);
            tmi.SourceOwnerName = "Declaration";
            // The entity maps onto the Declaration.Party table, not onto a table named after the
            // entity.
            tmi.SourceTableName = "Party";
            tmi.ConcurrencyColumnName = "RowVersion";
            tmi.SourceColumnNames = "*";
            var cmc = tmi.TableMapping.ColumnMappings;
            // The default mappings are cleared, then each of the eleven columns is mapped to the
            // source column of the same name. A new column needs a line here as well as a column
            // property above.
            cmc.Clear();
            cmc.Add("PartyID", "PartyID");
            cmc.Add("PartyTypeID", "PartyTypeID");
            cmc.Add("AccountID", "AccountID");
            cmc.Add("CountryID", "CountryID");
            cmc.Add("TradersIdentityNumber", "TradersIdentityNumber");
            cmc.Add("Name", "Name");
            cmc.Add("ShortCode", "ShortCode");
            cmc.Add("Street", "Street");
            cmc.Add("City", "City");
            cmc.Add("PostCode", "PostCode");
            cmc.Add("RowVersion", "RowVersion");
            return tmi;
        }

        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
            // Runs after the base setup, so the RowVersion entry is in place for updates: a row
            // read at version 3 is written by the update as 4.
            base.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
        }

        /// <summary>
        /// Calls the base first, then sets each caption to the column's own name. Touching each
        /// property here also fills its cached field.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
            PartyIDColumn.Caption = @"PartyID";
            PartyTypeIDColumn.Caption = @"PartyTypeID";
            AccountIDColumn.Caption = @"AccountID";
            CountryIDColumn.Caption = @"CountryID";
            TradersIdentityNumberColumn.Caption = @"TradersIdentityNumber";
            NameColumn.Caption = @"Name";
            ShortCodeColumn.Caption = @"ShortCode";
            StreetColumn.Caption = @"Street";
            CityColumn.Caption = @"City";
            PostCodeColumn.Caption = @"PostCode";
            RowVersionColumn.Caption = @"RowVersion";
        }
    }
}
