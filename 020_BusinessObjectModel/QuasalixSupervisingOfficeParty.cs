/*
 * Defines a supervising-office party row for the declaration model, and the typed table that
 * stores it. The row class wraps inherited address columns and reaches its owner through one of
 * two link rows: one to a SadHeader and one to a DeclarationItem. The private Relate helpers
 * detach the other link whenever one parent is set. Factory methods and the Clone overloads create
 * the row in a persistence manager and wire the link, and Clone also imports the Country and
 * PartyType entities the row refers to. The table class produces rows of this type, caches its
 * column objects on first use and maps them onto Declaration.Party, writing a fixed PartyTypeID
 * literal on every insert and update.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;

using CYRETIX.Common;

using CYRETIX.Sequoia.BusinessObjectModel.Attributes;

#endregion

namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    /// Row type for one supervising office; its owner is never stored on the row itself but found
    /// through the SadHeaderParty or DeclarationItemParty link row.
    /// </summary>
    [Serializable()]
    public sealed class QuasalixSupervisingOfficeParty : QuasalixSupervisingOfficePartyDataRow,
        IDeclarationParty , IEditablePartyDetails,
        INotifyPropertyChanged
    {
        #region Construction

        /// <summary>
        /// Chains to the public constructor with a null row builder, which is passed straight on to
        /// the base row.
        /// </summary>
        private QuasalixSupervisingOfficeParty()
            : this( null ) {
        }

        /// <summary>
        /// Called by QuasalixSupervisingOfficePartyDataTable.NewRowFromBuilder, so every row the
        /// table creates is of this type.
        /// </summary>
        public QuasalixSupervisingOfficeParty( DataRowBuilder pRowBuilder )
            : base( pRowBuilder ) {
        }

        #endregion

        
        #region Properties

        /// <summary>
        /// For quasalix we do not have any list of Supervising Officies
        /// There is 3 fields on QUASALIX Session that we need to store Supervising Office In, 
        /// so these are the columns in the entity.
        /// </summary>
         [CYRETIXIncludeInTemplate]
        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
            }
        }

        /// <summary>
        /// Second name for the inherited TradersIdentityNumber column; reading or writing either
        /// one touches the same value.
        /// </summary>
        public string TraderIdentityNumber
        {
            get { return TradersIdentityNumber; }
            set { TradersIdentityNumber = value; }
        }

        [CYRETIXIncludeInTemplate]
        public override string Street
        {
            get
            {
                return base.Street;
            }
            set
            {
                base.Street = value;
            }
        }

        [CYRETIXIncludeInTemplate]
        public override string City
        {
            get
            {
                return base.City;
            }
            set
            {
                base.City = value;
            }
        }

        [CYRETIXIncludeInTemplate]
        public override string PostCode
        {
            get
            {
                return base.PostCode;
            }
            set
            {
                base.PostCode = value;
            }
        }


        [CYRETIXIncludeInTemplate]
        public override Country Country
        {
            get
            {
                return base.Country;
            }
            set
            {
                base.Country = value;
            }
        }

        /// <summary>
        /// Never returns null: when no SadHeaderParty link exists it returns the null SadHeader
        /// entity, so callers test IsNullEntity instead of comparing with null.
        /// </summary>
        public SadHeader SadHeader
        {
            get
            {
                if ( SadHeaderParty.IsNullEntity )
                {
                    return PersistenceManager.GetNullEntity<SadHeader>();
                }
                return SadHeaderParty.SadHeader;
            }
            set
            {
                RelateToSadHeader( value );

                // Raised after RelateToSadHeader, so listeners see the new parent already in
                // place, and the DeclarationItem link has already been detached.
                OnPropertyChanged( this.GetMemberName( x => x.SadHeader ) );
            }
        }

        /// <summary>
        /// Same pattern as SadHeader, but through the DeclarationItemParty link; a null link yields
        /// the null DeclarationItem entity.
        /// </summary>
        public DeclarationItem DeclarationItem
        {
            get
            {
                if ( DeclarationItemParty.IsNullEntity )
                {
                    return PersistenceManager.GetNullEntity<DeclarationItem>();
                }
                return DeclarationItemParty.DeclarationItem;
            }
            set
            {
                RelateToDeclarationItem( value );

                OnPropertyChanged(this.GetMemberName(x => x.DeclarationItem));
            }
        }
        #endregion Properties

        #region Editable Interfaces

        #region IEditablePartyDetails

        /// <summary>
        /// Explicit interface member that forwards to the public IsEmpty method, so both give the
        /// same answer.
        /// </summary>
        bool IEditablePartyDetails.IsEmpty
        {
            get
            {
                return IsEmpty();
            }
        }

        #endregion

        #endregion

        #region Commands

        /// <summary>
        /// Resets the text columns to empty strings and the Country and Account references to null
        /// entities; the links to SadHeader or DeclarationItem are left untouched.
        /// </summary>
        public void Clear()
        {
            TradersIdentityNumber = string.Empty;
            ShortCode = string.Empty;
            Name = string.Empty;
            Street = string.Empty;
            PostCode = string.Empty;
            City = string.Empty;
            Country = PersistenceManager.GetNullEntity<Country>();
            Account = PersistenceManager.GetNullEntity<Account>();
        }

        /// <summary>
        /// Copies this party under a DeclarationItem that may belong to another persistence
        /// manager, then adds a new DeclarationItemParty link from parent to the copy.
        /// </summary>
        internal QuasalixSupervisingOfficeParty Clone(DeclarationItem parent, PersistenceManager persistenceManager)
        {
            // If the parent has no supervising office yet, a fresh object is cloned into
            // persistenceManager; otherwise this row's values are copied over the parent's
            // existing party, and that row is returned.
            QuasalixSupervisingOfficeParty newClone = parent.QuasalixSupervisingOffice.IsBusinessObjectNull() ? BusinessObjectHelperFunctions.CloneObject( this, persistenceManager ) : BusinessObjectFunctions.CloneEntityValues<QuasalixSupervisingOfficeParty>( this, parent.QuasalixSupervisingOffice );
            DeclarationItemParty party = CYRETIXBusinessObject.Create<DeclarationItemParty>( persistenceManager );
            party.DeclarationItem = parent;
            party.QuasalixSupervisingOfficeParty = newClone;
            // Country and PartyType are this row's references, imported into the target manager
            // with OverwriteChanges, so the copy's foreign keys resolve there and any local edits
            // to those entities are replaced.
            var imports = new List<Entity>() { Country, PartyType };
            persistenceManager.ImportEntities( imports, MergeStrategy.OverwriteChanges );

            return newClone;
        }

        /// <summary>
        /// SadHeader twin of the overload above: same clone-or-copy choice and the same imports,
        /// but the link is a SadHeaderParty.
        /// </summary>
        internal QuasalixSupervisingOfficeParty Clone(SadHeader parent, PersistenceManager persistenceManager)
        {
            #region SadClone

            QuasalixSupervisingOfficeParty newClone = parent.QuasalixSupervisingOffice.IsBusinessObjectNull() ? BusinessObjectHelperFunctions.CloneObject( this, persistenceManager ) : BusinessObjectFunctions.CloneEntityValues<QuasalixSupervisingOfficeParty>( this, parent.QuasalixSupervisingOffice );
            
            SadHeaderParty party = CYRETIXBusinessObject.Create<SadHeaderParty>( persistenceManager );
            party.SadHeader = parent;
            party.QuasalixSupervisingOfficeParty = newClone;

            var imports = new List<Entity>() {Country, PartyType};
            persistenceManager.ImportEntities( imports, MergeStrategy.OverwriteChanges );

            return newClone;

            #endregion
        }

        #endregion Commands

        #region Factory Methods

        /// <summary>
        /// Chooses the parent kind by runtime type; any IManageSupervisingOffice that is not a
        /// SadHeader is cast to DeclarationItem, and that cast throws InvalidCastException for any
        /// other implementer.
        /// </summary>
        public static QuasalixSupervisingOfficeParty CreateSupervisingOffice(IManageSupervisingOffice manageSupervisingOffice)
        {
            QuasalixSupervisingOfficeParty supervisingOfficeParty = CYRETIXBusinessObject.Create<QuasalixSupervisingOfficeParty>( manageSupervisingOffice.PersistenceManager );
            if ( manageSupervisingOffice is SadHeader )
            {
                supervisingOfficeParty.RelateToSadHeader( (SadHeader) manageSupervisingOffice );
            }
            else
            {
                supervisingOfficeParty.RelateToDeclarationItem( (DeclarationItem) manageSupervisingOffice );
            }

            return supervisingOfficeParty;
        }

        /// <summary>
        /// Creates the party in the header's own persistence manager, so the party and its link
        /// live alongside the header.
        /// </summary>
        internal static QuasalixSupervisingOfficeParty Create(SadHeader sadHeader)
        {
            QuasalixSupervisingOfficeParty supervisingOfficeParty = CYRETIXBusinessObject.Create<QuasalixSupervisingOfficeParty>( sadHeader.PersistenceManager );
            supervisingOfficeParty.RelateToSadHeader( sadHeader );
            return supervisingOfficeParty;
        }

        /// <summary>
        /// Creates the party in the item's persistence manager and links it to the item.
        /// </summary>
        internal static QuasalixSupervisingOfficeParty Create(DeclarationItem declarationItem)
        {
            QuasalixSupervisingOfficeParty supervisingOfficeParty = CYRETIXBusinessObject.Create<QuasalixSupervisingOfficeParty>( declarationItem.PersistenceManager );
            supervisingOfficeParty.RelateToDeclarationItem( declarationItem );
            return supervisingOfficeParty;
        }

        /// <summary>
        /// Moves this party onto a SadHeader and keeps it from hanging under both parent kinds at
        /// once.
        /// </summary>
        private void RelateToSadHeader(SadHeader sadHeader)
        {
            // An existing item link is emptied at both ends instead of being removed, so it no
            // longer points at the item or at this party.
            if ( !DeclarationItemParty.IsNullEntity )
            {
                DeclarationItemParty.DeclarationItem = PersistenceManager.GetNullEntity<DeclarationItem>();
                DeclarationItemParty.QuasalixSupervisingOfficeParty = PersistenceManager.GetNullEntity<QuasalixSupervisingOfficeParty>();
            }

            // Creating the link and pointing it at this party is what makes it reachable through
            // SadHeaderParty, which the next step reads again.
            if ( SadHeaderParty.IsNullEntity )
            {
                CYRETIXBusinessObject.Create<SadHeaderParty>( PersistenceManager ).QuasalixSupervisingOfficeParty = this;
            }

            // Reached with either the old or the newly created link; calling this again with
            // another header only re-targets the same link row.
            SadHeaderParty.SadHeader = sadHeader;
        }

        /// <summary>
        /// Mirror of RelateToSadHeader: it empties any header link, makes sure a
        /// DeclarationItemParty link exists, then points it at the item.
        /// </summary>
        private void RelateToDeclarationItem(DeclarationItem declarationItem)
        {
            if ( !SadHeaderParty.IsNullEntity )
            {
                SadHeaderParty.SadHeader = PersistenceManager.GetNullEntity<SadHeader>();
                SadHeaderParty.QuasalixSupervisingOfficeParty = PersistenceManager.GetNullEntity<QuasalixSupervisingOfficeParty>();
            }

            if ( DeclarationItemParty.IsNullEntity )
            {
                CYRETIXBusinessObject.Create<DeclarationItemParty>( PersistenceManager ).QuasalixSupervisingOfficeParty = this;
            }

            DeclarationItemParty.DeclarationItem = declarationItem;
        }

        #endregion Factory Methods

        /// <summary>
        /// True only when Name, Street, City and PostCode are all null or empty and no Country is
        /// set. ShortCode, TradersIdentityNumber and Account are ignored, so a row with only a
        /// ShortCode still counts as empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrEmpty( Street ) && string.IsNullOrEmpty( City ) && string.IsNullOrEmpty( Name ) && string.IsNullOrEmpty( PostCode ) && Country.IsBusinessObjectNull();
        }

        public bool IsPartyEmpty { get; private set; }

        #region ToString Override

        /// <summary>
        /// Gives a display text; null entities and unnamed parties show as an empty string.
        /// </summary>
        public override string ToString() {
            if ( IsNullEntity ) {
                return string.Empty;
            }
            if ( string.IsNullOrEmpty( Name ) ) {
                return string.Empty;
            }
            // Example: Name "North Office" with City "Leeds" gives "North Office, Leeds"; with an
            // empty City it gives "North Office, " with the trailing separator.
            return string.Format( "{0}, {1}", Name, City );
        }
        #endregion ToString Override

        /// <summary>
        /// Exposes the inherited null-entity flag through the IDeclarationParty interface.
        /// </summary>
        bool IDeclarationParty.IsNullEntity
        {
            get { return IsNullEntity; }
        }
    }

    /// <summary>
    /// Typed table for the party rows; hidden from binding browsers and mapped onto the shared
    /// Declaration.Party source table.
    /// </summary>
    [Serializable()]
    [BindingBrowsable( false )]
    public class QuasalixSupervisingOfficePartyDataTable : DeclarationPartyBaseDataTable, IRdbTable {
        #region Ctors
        public QuasalixSupervisingOfficePartyDataTable() {}
        protected QuasalixSupervisingOfficePartyDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}
        #endregion

        #region DataTable NewRowType Overrides
        /// <summary>
        /// Together with GetRowType, makes the table create and report rows of
        /// QuasalixSupervisingOfficeParty instead of plain DataRow.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new QuasalixSupervisingOfficeParty( pRowBuilder );
        }
        protected override Type GetRowType() {
            return typeof( QuasalixSupervisingOfficeParty );
        }
        #endregion

        #region Overridden IDataTableMappingInfo Methods
        /// <summary>
        /// Key that selects the data source this table is read from and saved to.
        /// </summary>
        public override string DataSourceKeyName { get {
            return "default";
        }}
        #endregion

        #region DataColumn Getter Properties

        /// <summary>
        /// Each column getter looks its DataColumn up once by name through GetColumn and caches it
        /// in the matching field; later calls return the cached object.
        /// </summary>
        public DataColumn PartyIDColumn { get {
            if ( mPartyIDColumn != null ) {
                return mPartyIDColumn;
            }
            mPartyIDColumn = GetColumn( "PartyID", true );
            return mPartyIDColumn;
        }}

        public DataColumn PartyTypeIDColumn { get {
            if ( mPartyTypeIDColumn != null ) {
                return mPartyTypeIDColumn;
            }
            mPartyTypeIDColumn = GetColumn( "PartyTypeID", true );
            return mPartyTypeIDColumn;
        }}

        public DataColumn AccountIDColumn { get {
            if ( mAccountIDColumn != null ) {
                return mAccountIDColumn;
            }
            mAccountIDColumn = GetColumn( "AccountID", true );
            return mAccountIDColumn;
        }}

        public DataColumn CountryIDColumn { get {
            if ( mCountryIDColumn != null ) {
                return mCountryIDColumn;
            }
            mCountryIDColumn = GetColumn( "CountryID", true );
            return mCountryIDColumn;
        }}

        public DataColumn TradersIdentityNumberColumn { get {
            if ( mTradersIdentityNumberColumn != null ) {
                return mTradersIdentityNumberColumn;
            }
            mTradersIdentityNumberColumn = GetColumn( "TradersIdentityNumber", true );
            return mTradersIdentityNumberColumn;
        }}

        public DataColumn NameColumn { get {
            if ( mNameColumn != null ) {
                return mNameColumn;
            }
            mNameColumn = GetColumn( "Name", true );
            return mNameColumn;
        }}

        public DataColumn ShortCodeColumn { get {
            if ( mShortCodeColumn != null ) {
                return mShortCodeColumn;
            }
            mShortCodeColumn = GetColumn( "ShortCode", true );
            return mShortCodeColumn;
        }}

        public DataColumn StreetColumn { get {
            if ( mStreetColumn != null ) {
                return mStreetColumn;
            }
            mStreetColumn = GetColumn( "Street", true );
            return mStreetColumn;
        }}

        public DataColumn CityColumn { get {
            if ( mCityColumn != null ) {
                return mCityColumn;
            }
            mCityColumn = GetColumn( "City", true );
            return mCityColumn;
        }}

        public DataColumn PostCodeColumn { get {
            if ( mPostCodeColumn != null ) {
                return mPostCodeColumn;
            }
            mPostCodeColumn = GetColumn( "PostCode", true );
            return mPostCodeColumn;
        }}

        public DataColumn RowVersionColumn { get {
            if ( mRowVersionColumn != null ) {
                return mRowVersionColumn;
            }
            mRowVersionColumn = GetColumn( "RowVersion", true );
            return mRowVersionColumn;
        }}

        #endregion

        #region PrivateVariables

        /// <summary>
        /// Caches for the column getters; null until the first access of each getter.
        /// </summary>
        private DataColumn mPartyIDColumn,
            mPartyTypeIDColumn,
            mAccountIDColumn,
            mCountryIDColumn,
            mTradersIdentityNumberColumn,
            mNameColumn,
            mShortCodeColumn,
            mStreetColumn,
            mCityColumn,
            mPostCodeColumn,
            mRowVersionColumn;

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Maps every column one-to-one by name onto Declaration.Party, with RowVersion used as the
        /// concurrency column for optimistic updates.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo info = new RdbTableMappingInfo( this );
            info.SourceOwnerName = "Declaration";
            info.SourceTableName = "Party";
            info.ConcurrencyColumnName = "RowVersion";
            info.SourceColumnNames = "*";
            DataColumnMappingCollection mappings = info.TableMapping.ColumnMappings;
            // The default mappings are cleared first so that only the eleven pairs listed below
            // remain.
            mappings.Clear();
            mappings.Add( "PartyID", "PartyID" );
            mappings.Add( "PartyTypeID", "PartyTypeID" );
            mappings.Add( "AccountID", "AccountID" );
            mappings.Add( "CountryID", "CountryID" );
            mappings.Add( "TradersIdentityNumber", "TradersIdentityNumber" );
            mappings.Add( "Name", "Name" );
            mappings.Add( "ShortCode", "ShortCode" );
            mappings.Add( "Street", "Street" );
            mappings.Add( "City", "City" );
            mappings.Add( "PostCode", "PostCode" );
            mappings.Add( "RowVersion", "RowVersion" );
            return info;
        }

        /// <summary>
        /// Runs the base update first, then replaces the PartyTypeID entries it produced.
        /// </summary>
        protected override void UpdateTableMappingInfo() {

            base.UpdateTableMappingInfo();

            // The quoted literal is written as the PartyTypeID value for both update and insert,
            // so the stored type comes from this map and not from the row's own PartyTypeID value.
            TableMappingInfo.ColumnUpdateMap[ "PartyTypeID" ] = "'3284EF97-3441-4B0F-8DEA-9B9100E0F582'";
            TableMappingInfo.ColumnInsertMap[ "PartyTypeID" ] = "'3284EF97-3441-4B0F-8DEA-9B9100E0F582'";
        }

        /// <summary>
        /// Runs the base setup first, then sets each column's caption to its column name; the
        /// getters used here are also what fills the column caches.
        /// </summary>
        public override void InitColumnProperties() {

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

        #endregion
    }
}
