using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    /// <summary>
    /// Base class for DeclarantParty business object.
    /// </summary>
    /// <remarks>
    /// You may add properties to the <see cref="DeclarantPartyDataTable">DeclarantPartyDataTable</see> or <see cref="DeclarantPartyDataRow">DeclarantPartyDataRow</see>classes.
    /// </remarks>
    [Serializable]
    public abstract class DeclarantPartyDataRow : PartyBase, IRdbEntity
    {
        protected DeclarantPartyDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {
        }

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public DeclarantPartyDataTable TypedTable
        {
            get
            {
                return (DeclarantPartyDataTable)Table;
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            return typeof(DeclarantPartyDataTable);
        }

        /// <summary>
        /// Property that provides the SQL WHERE clause to use when performing queries
        /// on the <see cref="DeclarantParty" /> type;
        /// restricts the parties to the declarant party type.
        /// </summary>
        /// <returns>A <see cref="String" />.</returns>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            get
            {
                return "PartyTypeID = '62493470-a88e-4a75-8902-9b9100e07342'";
            }
        }

        /// <summary>
        /// Property that indicates whether the generated SQL query includes a DISTINCT
        /// clause - returns <see langword="false" />.
        /// </summary>
        /// <returns>A <see cref="Boolean" />.</returns> 
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual Boolean ForceSqlDistinct
        {
            get
            {
                return false;
            }
        }

        [RelationProperty("DeclarantParty_ItemParty", QueryDirection.ChildToParent)]
        public virtual ItemParty ItemParty
        {
            get
            {
                ItemParty tValue;
                if (this.GetInterceptor<ItemParty>("ItemParty", delegate { return this.GetItemPartyImpl(); }, out tValue))
                {
                    return tValue;
                }
                return GetItemPartyImpl();
            }
        }
        private ItemParty GetItemPartyImpl()
        {
            return GetChild<ItemParty>(EntityRelations.DeclarantParty_ItemParty, PersistenceManager.DefaultQueryStrategy);
        }

        [RelationProperty("DeclarantParty_SadHeaderParty", QueryDirection.ChildToParent)]
        public virtual SadHeaderParty SadHeaderParty
        {
            get
            {
                SadHeaderParty tValue;
                if (this.GetInterceptor<SadHeaderParty>("SadHeaderParty", delegate { return this.GetSadHeaderPartyImpl(); }, out tValue))
                {
                    return tValue;
                }
                return GetSadHeaderPartyImpl();
            }
        }
        private SadHeaderParty GetSadHeaderPartyImpl()
        {
            return GetChild<SadHeaderParty>(EntityRelations.DeclarantParty_SadHeaderParty, PersistenceManager.DefaultQueryStrategy);
        }

        [RelationProperty("Country_DeclarantParty", QueryDirection.ParentToChild)]
        public virtual Country Country
        {
            get
            {
                Country tValue;
                if (this.GetInterceptor<Country>("Country", delegate { return this.GetCountryImpl(); }, out tValue))
                {
                    return tValue;
                }
                return GetCountryImpl();
            }
            set
            {
                if (!this.SetInterceptor<Country>("Country", value, SetCountryImpl))
            {
                    SetCountryImpl(value);
                }
            }
        }
        private Country GetCountryImpl()
        {
            return GetParent<Country>(EntityRelations.Country_DeclarantParty, PersistenceManager.DefaultQueryStrategy);
        }
        private void SetCountryImpl(Country value)
        {
            if (value == null)
        {
                this.SetNull(this.CountryIDColumn);
        }
        else
        {
                this.SetColumnValue(this.CountryIDColumn, value, value.CountryIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("Country"));
        }

        [RelationProperty("PartyType_DeclarantParty", QueryDirection.ParentToChild)]
        public virtual PartyType PartyType
        {
            get
            {
                PartyType tValue;
                if (this.GetInterceptor<PartyType>("PartyType", delegate { return this.GetPartyTypeImpl(); }, out tValue))
                {
                    return tValue;
                }
                return GetPartyTypeImpl();
            }
            set
            {
                if (!this.SetInterceptor<PartyType>("PartyType", value, SetPartyTypeImpl))
            {
                    SetPartyTypeImpl(value);
                }
            }
        }
        private PartyType GetPartyTypeImpl()
        {
            return GetParent<PartyType>(EntityRelations.PartyType_DeclarantParty, PersistenceManager.DefaultQueryStrategy);
        }
        private void SetPartyTypeImpl(PartyType value)
        {
            if (value == null)
        {
                this.SetNull(this.PartyTypeIDColumn);
        }
        else
        {
                this.SetColumnValue(this.PartyTypeIDColumn, value, value.PartyTypeIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("PartyType"));
        }

        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn PartyIDColumn
        {
            get
            {
                return TypedTable.PartyIDColumn;
            }
        }
        
        /// <summary>
        /// Typed accessor for the actual underlying value of the <c>PartyID</c> column of the database.
        /// </summary>
        /// <value>A <see cref="Guid">Guid</see>.</value> 
        [DBDataType(typeof(Guid))]
        public virtual Guid PartyID
        {
            get
            {
                Guid tValue;
                if (this.GetInterceptor<Guid>("PartyID", delegate { return this.GetPartyIDImpl(); }, out tValue))
                {
                    return tValue;
                }
                return GetPartyIDImpl();
            }
        }
        private Guid GetPartyIDImpl()
        {
            return (Guid)GetColumnValue(this.PartyIDColumn,typeof(Guid), false);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn PartyTypeIDColumn
        {
            get
            {
                return TypedTable.PartyTypeIDColumn;
            }
        }
        
        /// <summary>
        /// Typed accessor for the actual underlying value of the <c>PartyTypeID</c> column of the database.
        /// </summary>
        /// <value>A <see cref="Nullable{Guid}">Nullable&lt;Guid&gt;</see>.</value> 
        [DBDataType(typeof(Guid))]
        public virtual Nullable<Guid> PartyTypeID
        {
            get
            {
                Nullable<Guid> tValue;
                if (this.GetInterceptor<Nullable<Guid>>("PartyTypeID", delegate { return this.GetPartyTypeIDImpl(); }, out tValue))
                {
                    return tValue;
                }
                return GetPartyTypeIDImpl();
            }
            set
            {
                if (!this.SetInterceptor<Nullable<Guid>>("PartyTypeID", value, SetPartyTypeIDImpl))
                {
                    SetPartyTypeIDImpl(value);
                }
            }
        }
        private Nullable<Guid> GetPartyTypeIDImpl()
        {
            return (Nullable<Guid>)GetColumnValue(this.PartyTypeIDColumn,typeof(Guid), true);
        }
        private void SetPartyTypeIDImpl(Nullable<Guid> value)
        {
            SetColumnValue(this.PartyTypeIDColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn AccountIDColumn
        {
            get
            {
                return TypedTable.AccountIDColumn;
            }
        }
        
        /// <summary>
        /// Typed accessor for the actual underlying value of the <c>AccountID</c> column of the database.
        /// </summary>
        /// <value>A <see cref="Nullable{Guid}">Nullable&lt;Guid&gt;</see>.</value> 
        [DBDataType(typeof(Guid))]
        public virtual Nullable<Guid> AccountID
        {
            get
            {
                Nullable<Guid> tValue;
                if (this.GetInterceptor<Nullable<Guid>>("AccountID", delegate { return this.GetAccountIDImpl(); }, out tValue))
                {
                    return tValue;
                }
                return GetAccountIDImpl();
            }
            set
            {
                if (!this.SetInterceptor<Nullable<Guid>>("AccountID", value, SetAccountIDImpl))
                {
                    SetAccountIDImpl(value);
                }
            }
        }
        private Nullable<Guid> GetAccountIDImpl()
        {
            return (Nullable<Guid>)GetColumnValue(this.AccountIDColumn,typeof(Guid), true);
        }
        private void SetAccountIDImpl(Nullable<Guid> value)
        {
            SetColumnValue(this.AccountIDColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn CountryIDColumn
        {
            get
            {
                return TypedTable.CountryIDColumn;
            }
        }
        
        /// <summary>
        /// Typed accessor for the actual underlying value of the <c>CountryID</c> column of the database.
        /// </summary>
        /// <value>A <see cref="Nullable{Guid}">Nullable&lt;Guid&gt;</see>.</value> 
        [DBDataType(typeof(Guid))]
        public virtual Nullable<Guid> CountryID
        {
            get
            {
                Nullable<Guid> tValue;
                if (this.GetInterceptor<Nullable<Guid>>("CountryID", delegate { return this.GetCountryIDImpl(); }, out tValue))
                {
                    return tValue;
                }
                return GetCountryIDImpl();
            }
            set
            {
                if (!this.SetInterceptor<Nullable<Guid>>("CountryID", value, SetCountryIDImpl))
                {
                    SetCountryIDImpl(value);
                }
            }
        }
        private Nullable<Guid> GetCountryIDImpl()
        {
            return (Nullable<Guid>)GetColumnValue(this.CountryIDColumn,typeof(Guid), true);
        }
        private void SetCountryIDImpl(Nullable<Guid> value)
        {
            SetColumnValue(this.CountryIDColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn TradersIdentityNumberColumn
        {
            get
            {
                return TypedTable.TradersIdentityNumberColumn;
            }
        }
        
        /// <summary>
        /// Typed accessor for the actual underlying value of the <c>TradersIdentityNumber</c> column of the database.
        /// </summary>
        /// <value>A <see cref="String">String</see>.</value> 
        [MaxTextLength(17), DBDataType(typeof(String))]
        public virtual String TradersIdentityNumber
        {
            get
            {
                string tValue;
                if (this.GetInterceptor<string>("TradersIdentityNumber", delegate { return this.GetTradersIdentityNumberImpl(); }, out tValue))
                {
                    return tValue;
                }
                return GetTradersIdentityNumberImpl();
            }
            set
            {
                if (!this.SetInterceptor<string>("TradersIdentityNumber", value, SetTradersIdentityNumberImpl))
                {
                    SetTradersIdentityNumberImpl(value);
                }
            }
        }
        private String GetTradersIdentityNumberImpl()
        {
            return (String)GetColumnValue(this.TradersIdentityNumberColumn,typeof(String), true);
        }
        private void SetTradersIdentityNumberImpl(String value)
        {
            SetColumnValue(this.TradersIdentityNumberColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn NameColumn
        {
            get
            {
                return TypedTable.NameColumn;
            }
        }
        
        /// <summary>
        /// Typed accessor for the actual underlying value of the <c>Name</c> column of the database.
        /// </summary>
        /// <value>A <see cref="String">String</see>.</value> 
        [MaxTextLength(35), DBDataType(typeof(String))]
        public virtual String Name
        {
            get
            {
                string tValue;
                if (this.GetInterceptor<string>("Name", delegate { return this.GetNameImpl(); }, out tValue))
                {
                    return tValue;
                }
                return GetNameImpl();
            }
            set
            {
                if (!this.SetInterceptor<string>("Name", value, SetNameImpl))
                {
                    SetNameImpl(value);
                }
            }
        }
        private String GetNameImpl()
        {
            return (String)GetColumnValue(this.NameColumn,typeof(String), true);
        }
        private void SetNameImpl(String value)
        {
            SetColumnValue(this.NameColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn ShortCodeColumn
        {
            get
            {
                return TypedTable.ShortCodeColumn;
            }
        }
        
        /// <summary>
        /// Typed accessor for the actual underlying value of the <c>ShortCode</c> column of the database.
        /// </summary>
        /// <value>A <see cref="String">String</see>.</value> 
        [MaxTextLength(35), DBDataType(typeof(String))]
        public virtual String ShortCode
        {
            get
            {
                string tValue;
                if (this.GetInterceptor<string>("ShortCode", delegate { return this.GetShortCodeImpl(); }, out tValue))
                {
                    return tValue;
                }
                return GetShortCodeImpl();
            }
            set
            {
                if (!this.SetInterceptor<string>("ShortCode", value, SetShortCodeImpl))
                {
                    SetShortCodeImpl(value);
                }
            }
        }
        private String GetShortCodeImpl()
        {
            return (String)GetColumnValue(this.ShortCodeColumn,typeof(String), true);
        }
        private void SetShortCodeImpl(String value)
        {
            SetColumnValue(this.ShortCodeColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn StreetColumn
        {
            get
            {
                return TypedTable.StreetColumn;
            }
        }
        
        /// <summary>
        /// Typed accessor for the actual underlying value of the <c>Street</c> column of the database.
        /// </summary>
        /// <value>A <see cref="String">String</see>.</value> 
        [MaxTextLength(35), DBDataType(typeof(String))]
        public virtual String Street
        {
            get
            {
                string tValue;
                if (this.GetInterceptor<string>("Street", delegate { return this.GetStreetImpl(); }, out tValue))
                {
                    return tValue;
                }
                return GetStreetImpl();
            }
            set
            {
                if (!this.SetInterceptor<string>("Street", value, SetStreetImpl))
                {
                    SetStreetImpl(value);
                }
            }
        }
        private String GetStreetImpl()
        {
            return (String)GetColumnValue(this.StreetColumn,typeof(String), true);
        }
        private void SetStreetImpl(String value)
        {
            SetColumnValue(this.StreetColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn CityColumn
        {
            get
            {
                return TypedTable.CityColumn;
            }
        }
        
        /// <summary>
        /// Typed accessor for the actual underlying value of the <c>City</c> column of the database.
        /// </summary>
        /// <value>A <see cref="String">String</see>.</value> 
        [MaxTextLength(35), DBDataType(typeof(String))]
        public virtual String City
        {
            get
            {
                string tValue;
                if (this.GetInterceptor<string>("City", delegate { return this.GetCityImpl(); }, out tValue))
                {
                    return tValue;
                }
                return GetCityImpl();
            }
            set
            {
                if (!this.SetInterceptor<string>("City", value, SetCityImpl))
                {
                    SetCityImpl(value);
                }
            }
        }
        private String GetCityImpl()
        {
            return (String)GetColumnValue(this.CityColumn,typeof(String), true);
        }
        private void SetCityImpl(String value)
        {
            SetColumnValue(this.CityColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn PostCodeColumn
        {
            get
            {
                return TypedTable.PostCodeColumn;
            }
        }
        
        /// <summary>
        /// Typed accessor for the actual underlying value of the <c>PostCode</c> column of the database.
        /// </summary>
        /// <value>A <see cref="String">String</see>.</value> 
        [MaxTextLength(9), DBDataType(typeof(String))]
        public virtual String PostCode
        {
            get
            {
                string tValue;
                if (this.GetInterceptor<string>("PostCode", delegate { return this.GetPostCodeImpl(); }, out tValue))
                {
                    return tValue;
                }
                return GetPostCodeImpl();
            }
            set
            {
                if (!this.SetInterceptor<string>("PostCode", value, SetPostCodeImpl))
                {
                    SetPostCodeImpl(value);
                }
            }
        }
        private String GetPostCodeImpl()
        {
            return (String)GetColumnValue(this.PostCodeColumn,typeof(String), true);
        }
        private void SetPostCodeImpl(String value)
        {
            SetColumnValue(this.PostCodeColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn RowVersionColumn
        {
            get
            {
                return TypedTable.RowVersionColumn;
            }
        }
        
        /// <summary>
        /// Typed accessor for the actual underlying value of the <c>RowVersion</c> column of the database.
        /// </summary>
        /// <value>A <see cref="Int32">Int32</see>.</value> 
        [DBDataType(typeof(Int32))]
        public virtual Int32 RowVersion
        {
            get
            {
                int tValue;
                if (this.GetInterceptor<int>("RowVersion", delegate { return this.GetRowVersionImpl(); }, out tValue))
                {
                    return tValue;
                }
                return GetRowVersionImpl();
            }
            set
            {
                if (!this.SetInterceptor<int>("RowVersion", value, SetRowVersionImpl))
                {
                    SetRowVersionImpl(value);
                }
            }
        }
        private Int32 GetRowVersionImpl()
        {
            return (Int32)GetColumnValue(this.RowVersionColumn,typeof(Int32), false);
        }
        private void SetRowVersionImpl(Int32 value)
        {
            SetColumnValue(this.RowVersionColumn, value);
        }


        /// <summary>
        /// The <see cref="EntityColumn" /> corresponding to the <see cref="PartyID" /> property of the underlying data row.
        /// </summary>
        /// <value>An <see cref="EntityColumn" />.</value>
        public static readonly EntityColumn PartyIDEntityColumn = new EntityColumn(typeof(DeclarantParty), "PartyID", typeof(Guid), false, true, false, DataSourceAccessType.Default); 

        /// <summary>
        /// The <see cref="EntityColumn" /> corresponding to the <see cref="PartyTypeID" /> property of the underlying data row.
        /// </summary>
        /// <value>An <see cref="EntityColumn" />.</value>
        public static readonly EntityColumn PartyTypeIDEntityColumn = new EntityColumn(typeof(DeclarantParty), "PartyTypeID", typeof(Guid), true, false, false, DataSourceAccessType.Default); 

        /// <summary>
        /// The <see cref="EntityColumn" /> corresponding to the <see cref="AccountID" /> property of the underlying data row.
        /// </summary>
        /// <value>An <see cref="EntityColumn" />.</value>
        public static readonly EntityColumn AccountIDEntityColumn = new EntityColumn(typeof(DeclarantParty), "AccountID", typeof(Guid), true, false, false, DataSourceAccessType.Default); 

        /// <summary>
        /// The <see cref="EntityColumn" /> corresponding to the <see cref="CountryID" /> property of the underlying data row.
        /// </summary>
        /// <value>An <see cref="EntityColumn" />.</value>
        public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(DeclarantParty), "CountryID", typeof(Guid), true, false, false, DataSourceAccessType.Default); 

        /// <summary>
        /// The <see cref="EntityColumn" /> corresponding to the <see cref="TradersIdentityNumber" /> property of the underlying data row.
        /// </summary>
        /// <value>An <see cref="EntityColumn" />.</value>
        public static readonly EntityColumn TradersIdentityNumberEntityColumn = new EntityColumn(typeof(DeclarantParty), "TradersIdentityNumber", typeof(String), true, false, false, DataSourceAccessType.Default); 

        /// <summary>
        /// The <see cref="EntityColumn" /> corresponding to the <see cref="Name" /> property of the underlying data row.
        /// </summary>
        /// <value>An <see cref="EntityColumn" />.</value>
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(DeclarantParty), "Name", typeof(String), true, false, false, DataSourceAccessType.Default); 

        /// <summary>
        /// The <see cref="EntityColumn" /> corresponding to the <see cref="ShortCode" /> property of the underlying data row.
        /// </summary>
        /// <value>An <see cref="EntityColumn" />.</value>
        public static readonly EntityColumn ShortCodeEntityColumn = new EntityColumn(typeof(DeclarantParty), "ShortCode", typeof(String), true, false, false, DataSourceAccessType.Default); 

        /// <summary>
        /// The <see cref="EntityColumn" /> corresponding to the <see cref="Street" /> property of the underlying data row.
        /// </summary>
        /// <value>An <see cref="EntityColumn" />.</value>
        public static readonly EntityColumn StreetEntityColumn = new EntityColumn(typeof(DeclarantParty), "Street", typeof(String), true, false, false, DataSourceAccessType.Default); 

        /// <summary>
        /// The <see cref="EntityColumn" /> corresponding to the <see cref="City" /> property of the underlying data row.
        /// </summary>
        /// <value>An <see cref="EntityColumn" />.</value>
        public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(DeclarantParty), "City", typeof(String), true, false, false, DataSourceAccessType.Default); 

        /// <summary>
        /// The <see cref="EntityColumn" /> corresponding to the <see cref="PostCode" /> property of the underlying data row.
        /// </summary>
        /// <value>An <see cref="EntityColumn" />.</value>
        public static readonly EntityColumn PostCodeEntityColumn = new EntityColumn(typeof(DeclarantParty), "PostCode", typeof(String), true, false, false, DataSourceAccessType.Default); 

        /// <summary>
        /// The <see cref="EntityColumn" /> corresponding to the <see cref="RowVersion" /> property of the underlying data row.
        /// </summary>
        /// <value>An <see cref="EntityColumn" />.</value>
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(DeclarantParty), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.Default);   
    }
}
