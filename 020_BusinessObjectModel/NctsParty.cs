using System;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Entity class that maps to the <c>NctsParty</c> table.
    /// </summary>
    /// <remarks>
    /// <para>
    /// <c>NctsParty</c> is an <see cref="T:FensaFen.Persistence.EntityTable"/> created from the database table <c>Ncts.NctsParty</c>.
    /// The following <see cref="T:FensaFen.Persistence.EntityColumn"/>s are mapped to the corresponding database table columns.
    /// </para>
    /// <list type="bullet">
    /// <item>
    /// <description> <c>NctsPartyID</c> - <c>UNIQUEIDENTIFIER</c></description>
    /// </item>
    /// <item>
    /// <description> <c>NctsPartyTypeID</c> - <c>UNIQUEIDENTIFIER</c></description>
    /// </item>
    /// <item>
    /// <description> <c>AccountID</c> - <c>UNIQUEIDENTIFIER</c></description>
    /// </item>
    /// <item>
    /// <description> <c>CountryID</c> - <c>UNIQUEIDENTIFIER</c></description>
    /// </item>
    /// <item>
    /// <description> <c>TradersIdentityNumber</c> - <c>NCHAR</c></description>
    /// </item>
    /// <item>
    /// <description> <c>Name</c> - <c>NVARCHAR</c></description>
    /// </item>
    /// <item>
    /// <description> <c>ShortCode</c> - <c>NVARCHAR</c></description>
    /// </item>
    /// <item>
    /// <description> <c>Street</c> - <c>NVARCHAR</c></description>
    /// </item>
    /// <item>
    /// <description> <c>City</c> - <c>NVARCHAR</c></description>
    /// </item>
    /// <item>
    /// <description> <c>PostCode</c> - <c>NVARCHAR</c></description>
    /// </item>
    /// <item>
    /// <description> <c>RowVersion</c> - <c>TIMESTAMP</c></description>
    /// </item>
    /// </list>
    /// <para>
    /// <c>NctsParty</c> has the following <see cref="T:FensaFen.Persistence.DataRelation"/> relations.
    /// </para>
    /// <list type="bullet">
    /// <item>
    /// <description><c>FK_NctsArrivalParty_NctsParty</c> relation to the entity type <see cref="T:CYRETIX.Sequoia.BusinessObjectModel.NctsArrivalParty">
    /// NctsArrivalParty</see>.</description>
    /// </item>
    /// <item>
    /// <description><c>FK_NctsDeclarationHeaderParty_NctsParty</c> relation to the entity type <see cref="T:CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationHeaderParty">
    /// NctsDeclarationHeaderParty</see>.</description>
    /// </item>
    /// <item>
    /// <description><c>FK_NctsDeclarationItemParty_NctsParty</c> relation to the entity type <see cref="T:CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationItemParty">
    /// NctsDeclarationItemParty</see>.</description>
    /// </item>
    /// <item>
    /// <description><c>FK_NctsParty_Account</c> relation to the entity type <see cref="T:CYRETIX.Sequoia.BusinessObjectModel.Account">
    /// Account</see>.</description>
    /// </item>
    /// <item>
    /// <description><c>FK_NctsParty_Country</c> relation to the entity type <see cref="T:CYRETIX.Sequoia.BusinessObjectModel.Country">
    /// Country</see>.</description>
    /// </item>
    /// <item>
    /// <description><c>FK_NctsParty_NctsPartyType</c> relation to the entity type <see cref="T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType">
    /// NctsPartyType</see>.</description>
    /// </item>
    /// <item>
    /// <description><c>FK_NctsUnloadingRemarksHeaderDestination_NctsParty</c> relation to the entity type <see cref="T:CYRETIX.Sequoia.BusinessObjectModel.NctsUnloadingRemarksHeaderDestination">
    /// NctsUnloadingRemarksHeaderDestination</see>.</description>
    /// </item>
    /// </list>
    /// </remarks>
    [Serializable]
    public sealed partial class NctsParty : NctsPartyDataRow
    {
        /// <summary>
        /// Default constructor, which   
        /// should never be explicitly called by client code.        
        /// </summary>
        private NctsParty() : this(null)
        {}

        /// <summary>
        /// Constructs a <c>NctsParty</c> instance.
        /// </summary>
        /// <param name="pRowBuilder">
        /// A <c>DataRowBuilder</c> provided by the <see cref="T:System.Data.DataTable"/>.
        /// </param>        
        public NctsParty(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {}

        internal static NctsParty Create(NctsDeclarationHeader nctsDeclarationHeader, NctsPartyType partyType)
        {
            NctsParty nctsParty = CYRETIXBusinessObject.Create<NctsParty>(nctsDeclarationHeader.PersistenceManager);
            nctsParty.NctsPartyType = partyType;

            NctsDeclarationHeaderParty nctsDeclarationHeaderParty = NctsDeclarationHeaderParty.Create(nctsParty,
                                                                                                      nctsDeclarationHeader);

            return nctsParty;
        }

        internal static NctsParty Create(NctsDeclarationItem nctsDeclarationItem, NctsPartyType partyType)
        {
            NctsParty nctsParty = CYRETIXBusinessObject.Create<NctsParty>(nctsDeclarationItem.PersistenceManager);
            nctsParty.NctsPartyType = partyType;

            NctsDeclarationItemParty nctsDeclarationItemParty = NctsDeclarationItemParty.Create(nctsParty,
                                                                                                nctsDeclarationItem);

            return nctsParty;
        }

        internal static NctsParty Create(NctsArrival nctsArrival, NctsPartyType partyType)
        {
            NctsParty nctsParty = CYRETIXBusinessObject.Create<NctsParty>(nctsArrival.PersistenceManager);
            nctsParty.NctsPartyType = partyType;

            NctsArrivalParty nctsArrivalParty = NctsArrivalParty.Create(nctsParty, nctsArrival);

            return nctsParty;
        }

        internal static NctsParty Create(NctsUnloadingRemarksHeader unloadingRemarks)
        {
            NctsParty nctsParty = CYRETIXBusinessObject.Create<NctsParty>(unloadingRemarks.PersistenceManager);
            nctsParty.NctsPartyType = NctsPartyType.Destination(unloadingRemarks.PersistenceManager);

            unloadingRemarks.DestinationTrader = nctsParty;

            return nctsParty;
        }
        
        public override void Delete()
        {
            if (!this.NctsDeclarationHeaderParty.IsBusinessObjectNull())
            {
                this.NctsDeclarationHeaderParty.Delete();
            }
            else if (!this.NctsDeclarationItemParty.IsBusinessObjectNull())
            {
                this.NctsDeclarationItemParty.Delete();
            }
            else if (!this.NctsArrivalParty.IsBusinessObjectNull())
            {
                this.NctsArrivalParty.Delete();
            }
            base.Delete();
        }
    }

    /// <summary>
    /// The generated base table for entities of the type <see cref="NctsParty"/>.
    /// </summary>
    /// <remarks>
    /// This table contains strongly typed columns.
    /// </remarks>
	[Serializable]
    [BindingBrowsable(false)]
    public class NctsPartyDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        private DataColumn mNctsPartyIDColumn;
        private DataColumn mNctsPartyTypeIDColumn;
        private DataColumn mAccountIDColumn;
        private DataColumn mCountryIDColumn;
        private DataColumn mTradersIdentityNumberColumn;
        private DataColumn mNameColumn;
        private DataColumn mShortCodeColumn;
        private DataColumn mStreetColumn;
        private DataColumn mCityColumn;
        private DataColumn mPostCodeColumn;
        private DataColumn mRowVersionColumn;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public NctsPartyDataTable()
        {}

        /// <summary>
        /// Constructor used for deserialization.
        /// </summary>
        /// <param name="pInfo">
        /// The <c>SerializationInfo</c> that holds serialized object data.
        /// </param>
        /// <param name="pContext">
        /// The source and destination of the serialized stream specified by the <c>SerializationInfo</c>.
        /// </param>
        protected NctsPartyDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
        {}

        /// <summary>
        /// Gets a new <c>NctsParty</c> row, which is    
        /// constructed using the specified row builder.    
        /// </summary>
        /// <param name="pRowBuilder">A row builder provided by the .Net data engine.</param>
        /// <returns>Returns a new <c>NctsParty</c> instance.</returns>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new NctsParty(pRowBuilder);
        }

        /// <summary>
        /// Returns the <see cref="Type"/> representing the entity rows within this datatable.
        /// </summary>
        /// <returns>Returns the <c>Type</c>.</returns>
        protected override Type GetRowType()
        {
            return typeof(NctsParty);
        }

        /// <summary>
        /// Gets the datasource name for this entity type.
        /// </summary>
        public override string DataSourceKeyName
        {
            get
            {
                return "default";
            }
        }

        /// <summary>
        /// Gets the column that represents the strongly typed property <see cref="P:CYRETIX.Sequoia.BusinessObjectModel.NctsParty.NctsPartyID"/> in the <see cref="T:System.Data.DataTable"/>.
        /// </summary>
        public DataColumn NctsPartyIDColumn
        {
            get
            {
                if (mNctsPartyIDColumn != null)
                {
                    return mNctsPartyIDColumn;
                }
                mNctsPartyIDColumn = base.GetColumn("NctsPartyID", true);
                return mNctsPartyIDColumn;
            }
        }

        /// <summary>
        /// Gets the column that represents the strongly typed property <see cref="P:CYRETIX.Sequoia.BusinessObjectModel.NctsParty.NctsPartyTypeID"/> in the <see cref="T:System.Data.DataTable"/>.
        /// </summary>
        public DataColumn NctsPartyTypeIDColumn
        {
            get
            {
                if (mNctsPartyTypeIDColumn != null)
                {
                    return mNctsPartyTypeIDColumn;
                }
                mNctsPartyTypeIDColumn = base.GetColumn("NctsPartyTypeID", true);
                return mNctsPartyTypeIDColumn;
            }
        }

        /// <summary>
        /// Gets the column that represents the strongly typed property <see cref="P:CYRETIX.Sequoia.BusinessObjectModel.NctsParty.AccountID"/> in the <see cref="T:System.Data.DataTable"/>.
        /// </summary>
        public DataColumn AccountIDColumn
        {
            get
            {
                if (mAccountIDColumn != null)
                {
                    return mAccountIDColumn;
                }
                mAccountIDColumn = base.GetColumn("AccountID", true);
                return mAccountIDColumn;
            }
        }

        /// <summary>
        /// Gets the column that represents the strongly typed property <see cref="P:CYRETIX.Sequoia.BusinessObjectModel.NctsParty.CountryID"/> in the <see cref="T:System.Data.DataTable"/>.
        /// </summary>
        public DataColumn CountryIDColumn
        {
            get
            {
                if (mCountryIDColumn != null)
                {
                    return mCountryIDColumn;
                }
                mCountryIDColumn = base.GetColumn("CountryID", true);
                return mCountryIDColumn;
            }
        }

        /// <summary>
        /// Gets the column that represents the strongly typed property <see cref="P:CYRETIX.Sequoia.BusinessObjectModel.NctsParty.TradersIdentityNumber"/> in the <see cref="T:System.Data.DataTable"/>.
        /// </summary>
        public DataColumn TradersIdentityNumberColumn
        {
            get
            {
                if (mTradersIdentityNumberColumn != null)
                {
                    return mTradersIdentityNumberColumn;
                }
                mTradersIdentityNumberColumn = base.GetColumn("TradersIdentityNumber", true);
                return mTradersIdentityNumberColumn;
            }
        }

        /// <summary>
        /// Gets the column that represents the strongly typed property <see cref="P:CYRETIX.Sequoia.BusinessObjectModel.NctsParty.Name"/> in the <see cref="T:System.Data.DataTable"/>.
        /// </summary>
        public DataColumn NameColumn
        {
            get
            {
                if (mNameColumn != null)
                {
                    return mNameColumn;
                }
                mNameColumn = base.GetColumn("Name", true);
                return mNameColumn;
            }
        }

        /// <summary>
        /// Gets the column that represents the strongly typed property <see cref="P:CYRETIX.Sequoia.BusinessObjectModel.NctsParty.ShortCode"/> in the <see cref="T:System.Data.DataTable"/>.
        /// </summary>
        public DataColumn ShortCodeColumn
        {
            get
            {
                if (mShortCodeColumn != null)
                {
                    return mShortCodeColumn;
                }
                mShortCodeColumn = base.GetColumn("ShortCode", true);
                return mShortCodeColumn;
            }
        }

        /// <summary>
        /// Gets the column that represents the strongly typed property <see cref="P:CYRETIX.Sequoia.BusinessObjectModel.NctsParty.Street"/> in the <see cref="T:System.Data.DataTable"/>.
        /// </summary>
        public DataColumn StreetColumn
        {
            get
            {
                if (mStreetColumn != null)
                {
                    return mStreetColumn;
                }
                mStreetColumn = base.GetColumn("Street", true);
                return mStreetColumn;
            }
        }

        /// <summary>
        /// Gets the column that represents the strongly typed property <see cref="P:CYRETIX.Sequoia.BusinessObjectModel.NctsParty.City"/> in the <see cref="T:System.Data.DataTable"/>.
        /// </summary>
        public DataColumn CityColumn
        {
            get
            {
                if (mCityColumn != null)
                {
                    return mCityColumn;
                }
                mCityColumn = base.GetColumn("City", true);
                return mCityColumn;
            }
        }

        /// <summary>
        /// Gets the column that represents the strongly typed property <see cref="P:CYRETIX.Sequoia.BusinessObjectModel.NctsParty.PostCode"/> in the <see cref="T:System.Data.DataTable"/>.
        /// </summary>
        public DataColumn PostCodeColumn
        {
            get
            {
                if (mPostCodeColumn != null)
                {
                    return mPostCodeColumn;
                }
                mPostCodeColumn = base.GetColumn("PostCode", true);
                return mPostCodeColumn;
            }
        }

        /// <summary>
        /// Gets the column that represents the concurrency property <see cref="P:CYRETIX.Sequoia.BusinessObjectModel.NctsParty.RowVersion"/> in the <see cref="T:System.Data.DataTable"/>.
        /// </summary>
        public DataColumn RowVersionColumn
        {
            get
            {
                if (mRowVersionColumn != null)
                {
                    return mRowVersionColumn;
                }
                mRowVersionColumn = base.GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }

        /// <summary>
        /// CreateTableMappingInfo creates and initializes the <c>RdbTableMapping</c> for this table.
        /// </summary>
        /// <returns>
        /// Initialized <c>RdbTableMappingInfo</c>.
        /// </returns>        
        protected override TableMappingInfo CreateTableMappingInfo()
        {
            var tableMapping = new RdbTableMappingInfo(this) 
                                            {
                                                SourceOwnerName = "Ncts",
                                                SourceTableName = "NctsParty",
                                                ConcurrencyColumnName = "RowVersion",
                                                SourceColumnNames = "*",
                                                };

            var mappings = tableMapping.TableMapping.ColumnMappings;
            mappings.Clear();

            mappings.Add("NctsPartyID", "NctsPartyID");
            mappings.Add("NctsPartyTypeID", "NctsPartyTypeID");
            mappings.Add("AccountID", "AccountID");
            mappings.Add("CountryID", "CountryID");
            mappings.Add("TradersIdentityNumber", "TradersIdentityNumber");
            mappings.Add("Name", "Name");
            mappings.Add("ShortCode", "ShortCode");
            mappings.Add("Street", "Street");
            mappings.Add("City", "City");
            mappings.Add("PostCode", "PostCode");
            mappings.Add("RowVersion", "RowVersion");
            return tableMapping;
        }

        /// <summary>
        /// Updates the <c>TableMappingInfo</c> with the current column definition.
        /// </summary>
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
        }

        /// <summary>
        /// Initializes the properties of the columns of this <see cref="T:System.Data.DataTable"/>.
        /// </summary>
        public override void InitColumnProperties()
        {
            base.InitColumnProperties();

            this.NctsPartyIDColumn.Caption = @"NctsPartyID";
            this.NctsPartyTypeIDColumn.Caption = @"NctsPartyTypeID";
            this.AccountIDColumn.Caption = @"AccountID";
            this.CountryIDColumn.Caption = @"CountryID";
            this.TradersIdentityNumberColumn.Caption = @"TradersIdentityNumber";
            this.NameColumn.Caption = @"Name";
            this.ShortCodeColumn.Caption = @"ShortCode";
            this.StreetColumn.Caption = @"Street";
            this.CityColumn.Caption = @"City";
            this.PostCodeColumn.Caption = @"PostCode";
            this.RowVersionColumn.Caption = @"RowVersion";
        }
    }
}
