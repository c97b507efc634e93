namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    using System;
    using System.ComponentModel;
    using System.Data;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;

    /// <summary>
    /// ConsignorPartyDataRow is base class representation of the entity 'Consignor Party'.
    /// </summary>
    /// <remarks>
    /// This class belongs to the base class hierarchy and should never be modified. It 
    /// contains all properties that map to columns in the database table.
    /// To customize the behavior of this entity you may modify the ConsignorParty class.
    /// </remarks>
    [Serializable()]
    public abstract class ConsignorPartyDataRow : PartyBase, IRdbEntity
    {
        /// <summary>Constructor just calls base class constructor </summary>
        protected ConsignorPartyDataRow (System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {
        }

        /// <summary>
        /// Gets the table that stores all 'ConsignorParty' instances that have been created
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public new ConsignorPartyDataTable TypedTable { get { return (ConsignorPartyDataTable)Table; }}

        /// <summary>
        /// Use to get the type of the table that stores all ConsignorPartyDataRow instances
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new System.Type GetTableType()
        {
            return typeof(ConsignorPartyDataTable);
        }

        /// <summary>
        /// Specify a WHERE clause that will restrict members of ConsignorParty (via ConsignorPartyService) to a subset
        /// of the default table contents.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
	    public virtual string SqlWhereClause
	    {       
	        get 
			{
				// The format for the string is:  "SomeColumn = 'OurValue'"
			    return "PartyTypeID = '27383700-c920-45d5-b72e-9b9100e0525a'"; 
			}
		}

        /// <summary>
        /// Override to add 'select distinct' to any queries
        /// </summary>
       [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct{ get { return false; }}
        /// <summary>
        /// Gets the child 'item parties'.
        /// </summary>
		[RelationProperty("ConsignorParty_ItemParty", QueryDirection.ChildQuery)]
        public virtual ItemParty ItemParty
        {
            get
            {
                ItemParty result;
                if (GetInterceptor<ItemParty>("ItemParty", new PropertyGetterCore<ItemParty>(GetItemPartyImpl), out result))
                {
                    return result;
                }
                return GetItemPartyImpl();
            }
        }
        private ItemParty GetItemPartyImpl()
	    {
			return GetChild<ItemParty>(
					EntityRelations.ConsignorParty_ItemParty,
					PersistenceManager.DefaultQueryStrategy);
	    }

        /// <summary>
        /// Gets the child 'sad header parties'.
        /// </summary>
		[RelationProperty("ConsignorParty_SadHeaderParty", QueryDirection.ChildQuery)]
        public virtual SadHeaderParty SadHeaderParty
        {
            get
            {
                SadHeaderParty result;
                if (GetInterceptor<SadHeaderParty>("SadHeaderParty", new PropertyGetterCore<SadHeaderParty>(GetSadHeaderPartyImpl), out result))
                {
                    return result;
                }
                return GetSadHeaderPartyImpl();
            }
        }
        private SadHeaderParty GetSadHeaderPartyImpl()
	    {
			return GetChild<SadHeaderParty>(
					EntityRelations.ConsignorParty_SadHeaderParty,
					PersistenceManager.DefaultQueryStrategy);
	    }

        /// <summary>
        /// Gets or sets the country to which this consignor party belongs.
        /// </summary>
		[RelationProperty("Country_ConsignorParty", QueryDirection.ParentQuery)]
        public virtual Country Country
        {
            get
            {
                Country result;
                if (GetInterceptor<Country>("Country", new PropertyGetterCore<Country>(GetCountryImpl), out result))
                {
                    return result;
                }
                return GetCountryImpl();
            }
            set
            {
                if (!SetInterceptor<Country>("Country", value, new PropertySetterCore<Country>(SetCountryImpl)))
                {
                    SetCountryImpl(value);
                }
            }
        }

        private Country GetCountryImpl()
	    {
			return GetParent<Country>(
					EntityRelations.Country_ConsignorParty,
					PersistenceManager.DefaultQueryStrategy);
	    }
	    
	    private void SetCountryImpl(Country value)
	    {
	        
			if ((object)value == null)
				SetNull(CountryIDColumn );
	        else
	        {
				SetColumnValue(CountryIDColumn , value, value.CountryIDColumn );
	        }
            OnPropertyChanged(new PropertyChangedEventArgs("Country"));
	    }
	    /// <summary>
        /// Gets or sets the party type to which this consignor party belongs.
        /// </summary>
		[RelationProperty("PartyType_ConsignorParty", QueryDirection.ParentQuery)]
        public virtual PartyType PartyType
        {
            get
            {
                PartyType result;
                if (GetInterceptor<PartyType>("PartyType", new PropertyGetterCore<PartyType>(GetPartyTypeImpl), out result))
                {
                    return result;
                }
                return GetPartyTypeImpl();
            }
            set
            {
                if (!SetInterceptor<PartyType>("PartyType", value, new PropertySetterCore<PartyType>(SetPartyTypeImpl)))
                {
                    SetPartyTypeImpl(value);
                }
            }
        }

        private PartyType GetPartyTypeImpl()
	    {
			return GetParent<PartyType>(
					EntityRelations.PartyType_ConsignorParty,
					PersistenceManager.DefaultQueryStrategy);
	    }
	    
	    private void SetPartyTypeImpl(PartyType value)
	    {
	        
			if ((object)value == null)
				SetNull(PartyTypeIDColumn );
	        else
	        {
				SetColumnValue(PartyTypeIDColumn , value, value.PartyTypeIDColumn );
	        }
            OnPropertyChanged(new PropertyChangedEventArgs("PartyType"));
	    }

        // Properties mapped to database columns

 
        /// <summary>
        /// Gets the DataColumn object that holds all of the metadata for <see cref="PartyID"/>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn PartyIDColumn { get { return TypedTable.PartyIDColumn; } } 

	    /// <summary>
	    /// Gets the value indicating the party id of this consignor party.
	    /// </summary>
	    [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid PartyID 
		{ 
			get 
			{ 
				System.Guid result;
				if (GetInterceptor<System.Guid>("PartyID", new PropertyGetterCore<System.Guid>(GetPartyIDImpl), out result))
				{
					return result;
				}
				return GetPartyIDImpl();
			} 
		}

		private System.Guid GetPartyIDImpl()
		{
			return (System.Guid)GetColumnValue(PartyIDColumn, typeof(System.Guid), false);
		}

 
        /// <summary>
        /// Gets the DataColumn object that holds all of the metadata for <see cref="PartyTypeID"/>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn PartyTypeIDColumn { get { return TypedTable.PartyTypeIDColumn; } } 

	    /// <summary>
	    /// Gets or sets the value indicating the party type id of this consignor party.
	    /// </summary>
	    [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid? PartyTypeID 
		{ 
			get 
			{ 
				System.Guid? result;
				if (GetInterceptor<System.Guid?>("PartyTypeID", new PropertyGetterCore<System.Guid?>(GetPartyTypeIDImpl), out result))
				{
					return result;
				}
				return GetPartyTypeIDImpl();
			} 
			set
			{ 
				if(!SetInterceptor<System.Guid?>("PartyTypeID", value, new PropertySetterCore<System.Guid?>(SetPartyTypeIDImpl))) 
				{
					SetPartyTypeIDImpl(value);
				}
			}

		}

		private System.Guid? GetPartyTypeIDImpl()
		{

				return (System.Guid?)GetColumnValue(PartyTypeIDColumn, typeof(System.Guid), true);

		}

		private void SetPartyTypeIDImpl(System.Guid? value)
		{

				SetColumnValue(PartyTypeIDColumn, value);

		}

 
        /// <summary>
        /// Gets the DataColumn object that holds all of the metadata for <see cref="AccountID"/>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn AccountIDColumn { get { return TypedTable.AccountIDColumn; } } 

	    /// <summary>
	    /// Gets or sets the value indicating the account id of this consignor party.
	    /// </summary>
	    [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid? AccountID 
		{ 
			get 
			{ 
				System.Guid? result;
				if (GetInterceptor<System.Guid?>("AccountID", new PropertyGetterCore<System.Guid?>(GetAccountIDImpl), out result))
				{
					return result;
				}
				return GetAccountIDImpl();
			} 
			set
			{ 
				if(!SetInterceptor<System.Guid?>("AccountID", value, new PropertySetterCore<System.Guid?>(SetAccountIDImpl))) 
				{
					SetAccountIDImpl(value);
				}
			}

		}

		private System.Guid? GetAccountIDImpl()
		{

				return (System.Guid?)GetColumnValue(AccountIDColumn, typeof(System.Guid), true);

		}

		private void SetAccountIDImpl(System.Guid? value)
		{

				SetColumnValue(AccountIDColumn, value);

		}

 
        /// <summary>
        /// Gets the DataColumn object that holds all of the metadata for <see cref="CountryID"/>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn CountryIDColumn { get { return TypedTable.CountryIDColumn; } } 

	    /// <summary>
	    /// Gets or sets the value indicating the country id of this consignor party.
	    /// </summary>
	    [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid? CountryID 
		{ 
			get 
			{ 
				System.Guid? result;
				if (GetInterceptor<System.Guid?>("CountryID", new PropertyGetterCore<System.Guid?>(GetCountryIDImpl), out result))
				{
					return result;
				}
				return GetCountryIDImpl();
			} 
			set
			{ 
				if(!SetInterceptor<System.Guid?>("CountryID", value, new PropertySetterCore<System.Guid?>(SetCountryIDImpl))) 
				{
					SetCountryIDImpl(value);
				}
			}

		}

		private System.Guid? GetCountryIDImpl()
		{

				return (System.Guid?)GetColumnValue(CountryIDColumn, typeof(System.Guid), true);

		}

		private void SetCountryIDImpl(System.Guid? value)
		{

				SetColumnValue(CountryIDColumn, value);

		}

 
        /// <summary>
        /// Gets the DataColumn object that holds all of the metadata for <see cref="TradersIdentityNumber"/>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn TradersIdentityNumberColumn { get { return TypedTable.TradersIdentityNumberColumn; } } 

	    /// <summary>
	    /// Gets or sets the value indicating the traders identity number of this consignor party.
	    /// </summary>
	    [MaxTextLength(17)]
	    [DBDataType(typeof(System.String))]
	    public virtual System.String TradersIdentityNumber 
		{ 
			get 
			{ 
				System.String result;
				if (GetInterceptor<System.String>("TradersIdentityNumber", new PropertyGetterCore<System.String>(GetTradersIdentityNumberImpl), out result))
				{
					return result;
				}
				return GetTradersIdentityNumberImpl();
			} 
			set
			{ 
				if(!SetInterceptor<System.String>("TradersIdentityNumber", value, new PropertySetterCore<System.String>(SetTradersIdentityNumberImpl))) 
				{
					SetTradersIdentityNumberImpl(value);
				}
			}

		}

		private System.String GetTradersIdentityNumberImpl()
		{

				return (System.String)GetColumnValue(TradersIdentityNumberColumn, typeof(System.String), true);

		}

		private void SetTradersIdentityNumberImpl(System.String value)
		{

				SetColumnValue(TradersIdentityNumberColumn, value);

		}

 
        /// <summary>
        /// Gets the DataColumn object that holds all of the metadata for <see cref="Name"/>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn NameColumn { get { return TypedTable.NameColumn; } } 

	    /// <summary>
	    /// Gets or sets the value indicating the name of this consignor party.
	    /// </summary>
	    [MaxTextLength(35)]
	    [DBDataType(typeof(System.String))]
	    public virtual System.String Name 
		{ 
			get 
			{ 
				System.String result;
				if (GetInterceptor<System.String>("Name", new PropertyGetterCore<System.String>(GetNameImpl), out result))
				{
					return result;
				}
				return GetNameImpl();
			} 
			set
			{ 
				if(!SetInterceptor<System.String>("Name", value, new PropertySetterCore<System.String>(SetNameImpl))) 
				{
					SetNameImpl(value);
				}
			}

		}

		private System.String GetNameImpl()
		{

				return (System.String)GetColumnValue(NameColumn, typeof(System.String), true);

		}

		private void SetNameImpl(System.String value)
		{

				SetColumnValue(NameColumn, value);

		}

 
        /// <summary>
        /// Gets the DataColumn object that holds all of the metadata for <see cref="ShortCode"/>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn ShortCodeColumn { get { return TypedTable.ShortCodeColumn; } } 

	    /// <summary>
	    /// Gets or sets the value indicating the short code of this consignor party.
	    /// </summary>
	    [MaxTextLength(35)]
	    [DBDataType(typeof(System.String))]
	    public virtual System.String ShortCode 
		{ 
			get 
			{ 
				System.String result;
				if (GetInterceptor<System.String>("ShortCode", new PropertyGetterCore<System.String>(GetShortCodeImpl), out result))
				{
					return result;
				}
				return GetShortCodeImpl();
			} 
			set
			{ 
				if(!SetInterceptor<System.String>("ShortCode", value, new PropertySetterCore<System.String>(SetShortCodeImpl))) 
				{
					SetShortCodeImpl(value);
				}
			}

		}

		private System.String GetShortCodeImpl()
		{

				return (System.String)GetColumnValue(ShortCodeColumn, typeof(System.String), true);

		}

		private void SetShortCodeImpl(System.String value)
		{

				SetColumnValue(ShortCodeColumn, value);

		}

 
        /// <summary>
        /// Gets the DataColumn object that holds all of the metadata for <see cref="Street"/>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn StreetColumn { get { return TypedTable.StreetColumn; } } 

	    /// <summary>
	    /// Gets or sets the value indicating the street of this consignor party.
	    /// </summary>
	    [MaxTextLength(35)]
	    [DBDataType(typeof(System.String))]
	    public virtual System.String Street 
		{ 
			get 
			{ 
				System.String result;
				if (GetInterceptor<System.String>("Street", new PropertyGetterCore<System.String>(GetStreetImpl), out result))
				{
					return result;
				}
				return GetStreetImpl();
			} 
			set
			{ 
				if(!SetInterceptor<System.String>("Street", value, new PropertySetterCore<System.String>(SetStreetImpl))) 
				{
					SetStreetImpl(value);
				}
			}

		}

		private System.String GetStreetImpl()
		{

				return (System.String)GetColumnValue(StreetColumn, typeof(System.String), true);

		}

		private void SetStreetImpl(System.String value)
		{

				SetColumnValue(StreetColumn, value);

		}

 
        /// <summary>
        /// Gets the DataColumn object that holds all of the metadata for <see cref="City"/>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn CityColumn { get { return TypedTable.CityColumn; } } 

	    /// <summary>
	    /// Gets or sets the value indicating the city of this consignor party.
	    /// </summary>
	    [MaxTextLength(35)]
	    [DBDataType(typeof(System.String))]
	    public virtual System.String City 
		{ 
			get 
			{ 
				System.String result;
				if (GetInterceptor<System.String>("City", new PropertyGetterCore<System.String>(GetCityImpl), out result))
				{
					return result;
				}
				return GetCityImpl();
			} 
			set
			{ 
				if(!SetInterceptor<System.String>("City", value, new PropertySetterCore<System.String>(SetCityImpl))) 
				{
					SetCityImpl(value);
				}
			}

		}

		private System.String GetCityImpl()
		{

				return (System.String)GetColumnValue(CityColumn, typeof(System.String), true);

		}

		private void SetCityImpl(System.String value)
		{

				SetColumnValue(CityColumn, value);

		}

 
        /// <summary>
        /// Gets the DataColumn object that holds all of the metadata for <see cref="PostCode"/>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn PostCodeColumn { get { return TypedTable.PostCodeColumn; } } 

	    /// <summary>
	    /// Gets or sets the value indicating the post code of this consignor party.
	    /// </summary>
	    [MaxTextLength(9)]
	    [DBDataType(typeof(System.String))]
	    public virtual System.String PostCode 
		{ 
			get 
			{ 
				System.String result;
				if (GetInterceptor<System.String>("PostCode", new PropertyGetterCore<System.String>(GetPostCodeImpl), out result))
				{
					return result;
				}
				return GetPostCodeImpl();
			} 
			set
			{ 
				if(!SetInterceptor<System.String>("PostCode", value, new PropertySetterCore<System.String>(SetPostCodeImpl))) 
				{
					SetPostCodeImpl(value);
				}
			}

		}

		private System.String GetPostCodeImpl()
		{

				return (System.String)GetColumnValue(PostCodeColumn, typeof(System.String), true);

		}

		private void SetPostCodeImpl(System.String value)
		{

				SetColumnValue(PostCodeColumn, value);

		}

 
        /// <summary>
        /// Gets the DataColumn object that holds all of the metadata for <see cref="RowVersion"/>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } } 

	    /// <summary>
	    /// Gets or sets the value indicating the row version of this consignor party.
	    /// </summary>
	    [DBDataType(typeof(System.Int32))]
	    public virtual System.Int32 RowVersion 
		{ 
			get 
			{ 
				System.Int32 result;
				if (GetInterceptor<System.Int32>("RowVersion", new PropertyGetterCore<System.Int32>(GetRowVersionImpl), out result))
				{
					return result;
				}
				return GetRowVersionImpl();
			} 
			set
			{ 
				if(!SetInterceptor<System.Int32>("RowVersion", value, new PropertySetterCore<System.Int32>(SetRowVersionImpl))) 
				{
					SetRowVersionImpl(value);
				}
			}

		}

		private System.Int32 GetRowVersionImpl()
		{
			return (System.Int32)GetColumnValue(RowVersionColumn, typeof(System.Int32), false);
		}

		private void SetRowVersionImpl(System.Int32 value)
		{
				SetColumnValue(RowVersionColumn, value);
		}


        /// <summary>
        /// Represents the entity type and property data associated with the <see cref="PartyID"/> property.
        /// </summary>
		public static readonly EntityColumn PartyIDEntityColumn = new EntityColumn(typeof(ConsignorParty), "PartyID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// Represents the entity type and property data associated with the <see cref="PartyTypeID"/> property.
        /// </summary>
        public static readonly EntityColumn PartyTypeIDEntityColumn = new EntityColumn(typeof(ConsignorParty), "PartyTypeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// Represents the entity type and property data associated with the <see cref="AccountID"/> property.
        /// </summary>
        public static readonly EntityColumn AccountIDEntityColumn = new EntityColumn(typeof(ConsignorParty), "AccountID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// Represents the entity type and property data associated with the <see cref="CountryID"/> property.
        /// </summary>
        public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(ConsignorParty), "CountryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// Represents the entity type and property data associated with the <see cref="TradersIdentityNumber"/> property.
        /// </summary>
        public static readonly EntityColumn TradersIdentityNumberEntityColumn = new EntityColumn(typeof(ConsignorParty), "TradersIdentityNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// Represents the entity type and property data associated with the <see cref="Name"/> property.
        /// </summary>
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(ConsignorParty), "Name", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// Represents the entity type and property data associated with the <see cref="ShortCode"/> property.
        /// </summary>
        public static readonly EntityColumn ShortCodeEntityColumn = new EntityColumn(typeof(ConsignorParty), "ShortCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// Represents the entity type and property data associated with the <see cref="Street"/> property.
        /// </summary>
        public static readonly EntityColumn StreetEntityColumn = new EntityColumn(typeof(ConsignorParty), "Street", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// Represents the entity type and property data associated with the <see cref="City"/> property.
        /// </summary>
        public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(ConsignorParty), "City", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// Represents the entity type and property data associated with the <see cref="PostCode"/> property.
        /// </summary>
        public static readonly EntityColumn PostCodeEntityColumn = new EntityColumn(typeof(ConsignorParty), "PostCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// Represents the entity type and property data associated with the <see cref="RowVersion"/> property.
        /// </summary>
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ConsignorParty), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
        
    }
}
