/*
 * Maps rows of the Declaration.Party table to typed party rows, limited to those whose PartyTypeID
 * equals one fixed GUID literal. ConsignorPartyDataTable finds and caches its eleven DataColumn
 * objects, describes the table to the persistence layer through CreateTableMappingInfo and
 * UpdateTableMappingInfo, and sets captions and a PartyTypeID default in InitColumnProperties.
 * ConsignorPartyDataRow reaches those cached columns through TypedTable and exposes each column
 * and each related entity as a property. Every getter first offers the read to GetInterceptor and
 * falls back to a private Impl method, and every setter does the same through SetInterceptor.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <devdoc>
    ///     Represents the 'Declaration.Party' table for consignor parties.
    /// </devdoc>
    [System.SerializableAttribute()]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public class ConsignorPartyDataTable : DeclarationPartyBaseDataTable, FensaFen.Persistence.Rdb.IRdbTable
    {
        /// <summary>
        /// Cache for the PartyID column. It is null until PartyIDColumn is first read and then
        /// holds the table's own DataColumn. The ten fields below follow the same pattern, one for
        /// each mapped column.
        /// </summary>
        private System.Data.DataColumn mPartyIDColumn;

        private System.Data.DataColumn mPartyTypeIDColumn;

        private System.Data.DataColumn mAccountIDColumn;

        private System.Data.DataColumn mTradersIdentityNumberColumn;

        private System.Data.DataColumn mNameColumn;

        private System.Data.DataColumn mShortCodeColumn;

        private System.Data.DataColumn mStreetColumn;

        private System.Data.DataColumn mCityColumn;

        private System.Data.DataColumn mPostCodeColumn;

        private System.Data.DataColumn mCountryIDColumn;

        /// <summary>
        /// Cached column for RowVersion, the column that CreateTableMappingInfo names as the
        /// concurrency column.
        /// </summary>
        private System.Data.DataColumn mRowVersionColumn;

        /// <summary>
        /// Leaves every cache field null, so each column is looked up on the first access of its
        /// property rather than here.
        /// </summary>
        public ConsignorPartyDataTable()
        {
        }

        /// <summary>
        /// Deserialization constructor. The base restores the table state, but the cache fields are
        /// not set here, so they start null again and the first column access after deserialization
        /// repeats the GetColumn lookup.
        /// </summary>
        protected ConsignorPartyDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : 
                base(pInfo, pContext)
        {
        }

        /// <summary>
        /// DataTable calls this whenever it builds a row, for example in NewRow or while loading
        /// data, so the rows of this table are ConsignorParty instances.
        /// </summary>
        protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder)
        {
            // Must name the same type as GetRowType; the two overrides together decide what every
            // row of this table is.
            return new ConsignorParty(pRowBuilder);
        }

        /// <summary>
        /// DataTable uses this type when it creates typed row arrays. If it named a different type
        /// than NewRowFromBuilder creates, storing rows in such arrays would fail at run time.
        /// </summary>
        protected override System.Type GetRowType()
        {
            return typeof(ConsignorParty);
        }

        /// <summary>
        /// Fixed key by which the persistence layer selects the data source for this table; it is
        /// the same for every instance.
        /// </summary>
        public override System.String DataSourceKeyName
        {
            get
            {
                return "default";
            }
        }

        /// <summary>
        /// Lazy column lookup. The first call asks GetColumn for "PartyID" and stores the result in
        /// mPartyIDColumn, and later calls return that stored object. If GetColumn gave null, the
        /// cache would stay null and the lookup would run again on the next call. The name must
        /// match the DataSet column name added in CreateTableMappingInfo. Every column property
        /// below works the same way.
        /// </summary>
        public System.Data.DataColumn PartyIDColumn
        {
            get
            {
                if ((mPartyIDColumn != null))
                    return mPartyIDColumn;

                // The string passed here is the only link between this property and the column, so
                // renaming the column means changing this literal, the mapping entry and the
                // caption together.
                mPartyIDColumn = GetColumn("PartyID", true);

                return mPartyIDColumn;
            }
        }

        /// <summary>
        /// PartyTypeID is the column that SqlWhereClause, the insert and update maps and the column
        /// default all tie to the same GUID literal.
        /// </summary>
        public System.Data.DataColumn PartyTypeIDColumn
        {
            get
            {
                if ((mPartyTypeIDColumn != null))
                    return mPartyTypeIDColumn;

                mPartyTypeIDColumn = GetColumn("PartyTypeID", true);

                return mPartyTypeIDColumn;
            }
        }

        public System.Data.DataColumn AccountIDColumn
        {
            get
            {
                if ((mAccountIDColumn != null))
                    return mAccountIDColumn;

                mAccountIDColumn = GetColumn("AccountID", true);

                return mAccountIDColumn;
            }
        }

        public System.Data.DataColumn TradersIdentityNumberColumn
        {
            get
            {
                if ((mTradersIdentityNumberColumn != null))
                    return mTradersIdentityNumberColumn;

                mTradersIdentityNumberColumn = GetColumn("TradersIdentityNumber", true);

                return mTradersIdentityNumberColumn;
            }
        }

        public System.Data.DataColumn NameColumn
        {
            get
            {
                if ((mNameColumn != null))
                    return mNameColumn;

                mNameColumn = GetColumn("Name", true);

                return mNameColumn;
            }
        }

        public System.Data.DataColumn ShortCodeColumn
        {
            get
            {
                if ((mShortCodeColumn != null))
                    return mShortCodeColumn;

                mShortCodeColumn = GetColumn("ShortCode", true);

                return mShortCodeColumn;
            }
        }

        public System.Data.DataColumn StreetColumn
        {
            get
            {
                if ((mStreetColumn != null))
                    return mStreetColumn;

                mStreetColumn = GetColumn("Street", true);

                return mStreetColumn;
            }
        }

        public System.Data.DataColumn CityColumn
        {
            get
            {
                if ((mCityColumn != null))
                    return mCityColumn;

                mCityColumn = GetColumn("City", true);

                return mCityColumn;
            }
        }

        public System.Data.DataColumn PostCodeColumn
        {
            get
            {
                if ((mPostCodeColumn != null))
                    return mPostCodeColumn;

                mPostCodeColumn = GetColumn("PostCode", true);

                return mPostCodeColumn;
            }
        }

        public System.Data.DataColumn CountryIDColumn
        {
            get
            {
                if ((mCountryIDColumn != null))
                    return mCountryIDColumn;

                mCountryIDColumn = GetColumn("CountryID", true);

                return mCountryIDColumn;
            }
        }

        /// <summary>
        /// RowVersion must keep this exact name, because CreateTableMappingInfo sets
        /// ConcurrencyColumnName to the same string.
        /// </summary>
        public System.Data.DataColumn RowVersionColumn
        {
            get
            {
                if ((mRowVersionColumn != null))
                    return mRowVersionColumn;

                mRowVersionColumn = GetColumn("RowVersion", true);

                return mRowVersionColumn;
            }
        }

        /// <summary>
        /// Builds the mapping from this DataTable to the Declaration.Party source: owner and table
        /// name, the concurrency column, the selected source columns and a one-to-one column map.
        /// Each ConsignorPartyDataTable gets a new RdbTableMappingInfo bound to itself.
        /// </summary>
        protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo()
        {
            FensaFen.Persistence.Rdb.RdbTableMappingInfo lInfo = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this);

            // Owner and table name together address Declaration.Party, the table that other party
            // types also use; SqlWhereClause narrows it down.
            lInfo.SourceOwnerName = "Declaration";

            lInfo.SourceTableName = "Party";

            // RowVersion is used for the concurrency check, and it is also mapped below and
            // exposed as the RowVersion property of the row.
            lInfo.ConcurrencyColumnName = "RowVersion";

            // Selects every source column with "*"; the column map that follows gives DataSet
            // names to the eleven columns this table uses.
            lInfo.SourceColumnNames = ("*");
            // Takes the live ColumnMappings collection of the mapping info, so the changes below
            // are made on lInfo itself.
            System.Data.Common.DataColumnMappingCollection lMapping = lInfo.TableMapping.ColumnMappings;

            // Cleared first so the collection ends up with exactly the eleven pairs added here,
            // whatever the mapping info's constructor put in it. DataColumnMappingCollection
            // rejects a second mapping for the same source column, so adding without clearing
            // could throw.
            lMapping.Clear();

            // Each pair maps a source column to a DataColumn with the same name; the second string
            // must match the name used by the matching column property.
            lMapping.Add("PartyID", "PartyID");

            lMapping.Add("PartyTypeID", "PartyTypeID");

            lMapping.Add("AccountID", "AccountID");

            lMapping.Add("TradersIdentityNumber", "TradersIdentityNumber");

            lMapping.Add("Name", "Name");

            lMapping.Add("ShortCode", "ShortCode");

            lMapping.Add("Street", "Street");

            lMapping.Add("City", "City");

            lMapping.Add("PostCode", "PostCode");

            lMapping.Add("CountryID", "CountryID");

            lMapping.Add("RowVersion", "RowVersion");

            return lInfo;
        }

        /// <summary>
        /// Runs the base adjustment first and then sets the PartyTypeID entries of the update and
        /// insert maps, so these assignments replace anything the base stored under that key.
        /// </summary>
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
            // The value is the GUID text wrapped in single quotes, in the form of an SQL string
            // literal. It is the same literal as in SqlWhereClause and the column default, so rows
            // written with these maps carry the value that the where clause selects when reading.
            this.TableMappingInfo.ColumnUpdateMap["PartyTypeID"] = "'27383700-c920-45d5-b72e-9b9100e0525a'";

            this.TableMappingInfo.ColumnInsertMap["PartyTypeID"] = "'27383700-c920-45d5-b72e-9b9100e0525a'";
        }

        /// <summary>
        /// Runs the base setup first, then gives each column a caption equal to its name and gives
        /// PartyTypeID a default. Each column property read here also fills that column's cache
        /// field if it is still empty.
        /// </summary>
        public override void InitColumnProperties()
        {
            base.InitColumnProperties();
            this.PartyIDColumn.Caption = "PartyID";

            this.PartyTypeIDColumn.Caption = "PartyTypeID";

            // New rows start with this GUID in PartyTypeID, the value SqlWhereClause filters on,
            // so a freshly added row already falls inside this table's subset before anything is
            // assigned. The Guid constructor parses the string each time this method runs.
            this.PartyTypeIDColumn.DefaultValue = new System.Guid("27383700-c920-45d5-b72e-9b9100e0525a");

            this.AccountIDColumn.Caption = "AccountID";

            this.TradersIdentityNumberColumn.Caption = "TradersIdentityNumber";

            this.NameColumn.Caption = "Name";

            this.ShortCodeColumn.Caption = "ShortCode";

            this.StreetColumn.Caption = "Street";

            this.CityColumn.Caption = "City";

            this.PostCodeColumn.Caption = "PostCode";

            this.CountryIDColumn.Caption = "CountryID";

            this.RowVersionColumn.Caption = "RowVersion";
        }
    }

    /// <devdoc>
    ///     Represents a strongly named DataRow class.
    /// </devdoc>
    [System.SerializableAttribute()]
    public abstract class ConsignorPartyDataRow : DeclarationPartyBase, FensaFen.Persistence.Rdb.IRdbEntity
    {
        /// <summary>
        /// Rows are created only from a DataRowBuilder, which the table hands to NewRowFromBuilder;
        /// the class is abstract, so instances come from a derived type.
        /// </summary>
        protected ConsignorPartyDataRow(System.Data.DataRowBuilder pRowBuilder) : 
                base(pRowBuilder)
        {
        }

        /// <summary>
        /// Typed view of the owning table. Every column property of the row goes through it to
        /// reach the table's cached DataColumn objects.
        /// </summary>
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ConsignorPartyDataTable TypedTable
        {
            get
            {
                // If the row belongs to a table that is not a ConsignorPartyDataTable, this cast
                // throws InvalidCastException.
                return ((ConsignorPartyDataTable)(this.Table));
            }
        }

        /// <summary>
        /// Static counterpart of TypedTable, for code that has only the row type and needs the
        /// matching table type.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Type GetTableType()
        {
            return typeof(ConsignorPartyDataTable);
        }

        /// <summary>
        /// SQL filter that narrows the shared Party table to rows with one PartyTypeID. The same
        /// literal appears in UpdateTableMappingInfo and InitColumnProperties, so changing it here
        /// means changing it there too. The property is virtual, so a derived row type can replace
        /// it.
        /// </summary>
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            get
            {
                return "PartyTypeID = \'27383700-c920-45d5-b72e-9b9100e0525a\'";
            }
        }

        /// <summary>
        /// Virtual flag; this type does not ask for DISTINCT on its queries.
        /// </summary>
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Related Country entity. The getter lets GetInterceptor supply the value under the name
        /// "Country" and calls GetCountryImpl directly only when that returns false. The setter
        /// likewise calls SetCountryImpl itself only when SetInterceptor returns false. The other
        /// properties of this class repeat this two-step pattern with their own name and Impl
        /// method.
        /// </summary>
        [FensaFen.Persistence.RelationPropertyAttribute("ConsignorParty_Country", FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual Country Country
        {
            get
            {
                Country lValue;
                
                // The Impl method is passed as a delegate, so GetInterceptor can produce the value
                // without the getter calling GetCountryImpl a second time.
                if(GetInterceptor("Country", GetCountryImpl, out lValue))
                {
                    return lValue;
                }
                else
                {
                    return GetCountryImpl();
                }
            }
            set
            {
                // A true result from SetInterceptor means it has handled the assignment, so
                // SetCountryImpl is skipped.
                if(!SetInterceptor("Country", value, SetCountryImpl))
                {
                    SetCountryImpl(value);
                }
            }
        }

        /// <summary>
        /// Resolves the Country through the ConsignorParty_Country relation with the default query
        /// strategy of PersistenceManager.
        /// </summary>
        private Country GetCountryImpl()
        {
            return GetChild<Country>(EntityRelations.ConsignorParty_Country, PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Assigning the relation writes the foreign key column; the CountryID property reads the
        /// same column.
        /// </summary>
        private void SetCountryImpl(Country value)
        {
            // A null Country clears CountryID to DBNull rather than leaving the old key in place.
            if((value == null))
            {
                this.SetNull(CountryIDColumn);
            }
            else
            {
                // Copies the related entity's CountryID column value into this row's CountryID
                // column.
                SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);
            }
            // Raised in both branches, and only for "Country"; no event for "CountryID" comes from
            // this method.
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Country"));
        }

        /// <summary>
        /// PartyType navigation; it shares PartyTypeID with the read-only PartyTypeID property.
        /// </summary>
        [FensaFen.Persistence.RelationPropertyAttribute("ConsignorParty_PartyType", FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual PartyType PartyType
        {
            get
            {
                PartyType lValue;
                
                if(GetInterceptor("PartyType", GetPartyTypeImpl, out lValue))
                {
                    return lValue;
                }
                else
                {
                    return GetPartyTypeImpl();
                }
            }
            set
            {
                if(!SetInterceptor("PartyType", value, SetPartyTypeImpl))
                {
                    SetPartyTypeImpl(value);
                }
            }
        }

        /// <summary>
        /// Same lookup as GetCountryImpl, over the ConsignorParty_PartyType relation.
        /// </summary>
        private PartyType GetPartyTypeImpl()
        {
            return GetChild<PartyType>(EntityRelations.ConsignorParty_PartyType, PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Null clears PartyTypeID and a PartyType copies its key in. This is the only place in the
        /// row class that writes PartyTypeID; the insert and update maps from
        /// UpdateTableMappingInfo also name that column.
        /// </summary>
        private void SetPartyTypeImpl(PartyType value)
        {
            if((value == null))
            {
                this.SetNull(PartyTypeIDColumn);
            }
            else
            {
                SetColumnValue(PartyTypeIDColumn, value, value.PartyTypeIDColumn);
            }
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PartyType"));
        }

        /// <summary>
        /// The relation name puts Account first, and GetAccountImpl uses GetParent, whereas Country
        /// and PartyType use GetChild.
        /// </summary>
        [FensaFen.Persistence.RelationPropertyAttribute("Account_ConsignorParty", FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual Account Account
        {
            get
            {
                Account lValue;
                
                if(GetInterceptor("Account", GetAccountImpl, out lValue))
                {
                    return lValue;
                }
                else
                {
                    return GetAccountImpl();
                }
            }
            set
            {
                if(!SetInterceptor("Account", value, SetAccountImpl))
                {
                    SetAccountImpl(value);
                }
            }
        }

        /// <summary>
        /// Resolves the Account with GetParent over Account_ConsignorParty and the default query
        /// strategy.
        /// </summary>
        private Account GetAccountImpl()
        {
            return GetParent<Account>(EntityRelations.Account_ConsignorParty, PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Sets or clears AccountID from the related Account and raises PropertyChanged for
        /// "Account". The AccountID setter writes the same column without raising any event.
        /// </summary>
        private void SetAccountImpl(Account value)
        {
            if((value == null))
            {
                this.SetNull(AccountIDColumn);
            }
            else
            {
                SetColumnValue(AccountIDColumn, value, value.AccountIDColumn);
            }
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Account"));
        }

        /// <summary>
        /// Read-only navigation with no setter; the getter uses the same interceptor fallback as
        /// Country.
        /// </summary>
        [FensaFen.Persistence.RelationPropertyAttribute("ConsignorParty_SadHeaderParty", FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual SadHeaderParty SadHeaderParty
        {
            get
            {
                SadHeaderParty lValue;
                
                if(GetInterceptor("SadHeaderParty", GetSadHeaderPartyImpl, out lValue))
                {
                    return lValue;
                }
                else
                {
                    return GetSadHeaderPartyImpl();
                }
            }
        }

        /// <summary>
        /// Looks up the SadHeaderParty with GetChild over ConsignorParty_SadHeaderParty.
        /// </summary>
        private SadHeaderParty GetSadHeaderPartyImpl()
        {
            return GetChild<SadHeaderParty>(EntityRelations.ConsignorParty_SadHeaderParty, PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Read-only navigation like SadHeaderParty, with no setter.
        /// </summary>
        [FensaFen.Persistence.RelationPropertyAttribute("ConsignorParty_DeclarationItemParty", FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual DeclarationItemParty DeclarationItemParty
        {
            get
            {
                DeclarationItemParty lValue;
                
                if(GetInterceptor("DeclarationItemParty", GetDeclarationItemPartyImpl, out lValue))
                {
                    return lValue;
                }
                else
                {
                    return GetDeclarationItemPartyImpl();
                }
            }
        }

        /// <summary>
        /// Looks up the DeclarationItemParty with GetChild over
        /// ConsignorParty_DeclarationItemParty.
        /// </summary>
        private DeclarationItemParty GetDeclarationItemPartyImpl()
        {
            return GetChild<DeclarationItemParty>(EntityRelations.ConsignorParty_DeclarationItemParty, PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Row-level access to the table's cached column. Because the cache lives in the table, the
        /// lookup happens once per table, not once per row.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn PartyIDColumn
        {
            get
            {
                return TypedTable.PartyIDColumn;
            }
        }

        /// <summary>
        /// Key of the row, typed as a non-nullable Guid and with no setter.
        /// </summary>
        [FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Guid PartyID
        {
            get
            {
                System.Guid lValue;
                
                if(GetInterceptor("PartyID", GetPartyIDImpl, out lValue))
                {
                    return lValue;
                }
                else
                {
                    return GetPartyIDImpl();
                }
            }
        }

        /// <summary>
        /// The non-nullable properties pass false as the third GetColumnValue argument and cast
        /// straight to the value type, while the nullable ones pass true.
        /// </summary>
        private System.Guid GetPartyIDImpl()
        {
            // If GetColumnValue returned null, unboxing it to Guid would throw
            // NullReferenceException.
            return ((System.Guid)(this.GetColumnValue(PartyIDColumn, typeof(System.Guid), false)));
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn PartyTypeIDColumn
        {
            get
            {
                return TypedTable.PartyTypeIDColumn;
            }
        }

        /// <summary>
        /// Read-only property; new rows get this value from the column default, and later changes
        /// come through the PartyType setter.
        /// </summary>
        [FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> PartyTypeID
        {
            get
            {
                System.Nullable<System.Guid> lValue;
                
                if(GetInterceptor("PartyTypeID", GetPartyTypeIDImpl, out lValue))
                {
                    return lValue;
                }
                else
                {
                    return GetPartyTypeIDImpl();
                }
            }
        }

        /// <summary>
        /// The cast to Nullable&lt;Guid&gt; gives null when GetColumnValue returns null. A
        /// DBNull.Value result would make this cast throw, so it depends on GetColumnValue turning
        /// DBNull into null when asked with true.
        /// </summary>
        private System.Nullable<System.Guid> GetPartyTypeIDImpl()
        {
            return ((System.Nullable<System.Guid>)(this.GetColumnValue(PartyTypeIDColumn, typeof(System.Guid), true)));
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn AccountIDColumn
        {
            get
            {
                return TypedTable.AccountIDColumn;
            }
        }

        /// <summary>
        /// AccountID and Account share one column, so setting either one changes the key that the
        /// other depends on.
        /// </summary>
        [FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> AccountID
        {
            get
            {
                System.Nullable<System.Guid> lValue;
                
                if(GetInterceptor("AccountID", GetAccountIDImpl, out lValue))
                {
                    return lValue;
                }
                else
                {
                    return GetAccountIDImpl();
                }
            }
            set
            {
                if(!SetInterceptor("AccountID", value, SetAccountIDImpl))
                {
                    SetAccountIDImpl(value);
                }
            }
        }

        private System.Nullable<System.Guid> GetAccountIDImpl()
        {
            return ((System.Nullable<System.Guid>)(this.GetColumnValue(AccountIDColumn, typeof(System.Guid), true)));
        }

        /// <summary>
        /// Writes the nullable Guid straight to the column; unlike SetAccountImpl, it raises no
        /// PropertyChanged itself.
        /// </summary>
        private void SetAccountIDImpl(System.Nullable<System.Guid> value)
        {
            // A null value here goes to SetColumnValue as null, with no SetNull call as in
            // SetAccountImpl.
            this.SetColumnValue(AccountIDColumn, value);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn TradersIdentityNumberColumn
        {
            get
            {
                return TypedTable.TradersIdentityNumberColumn;
            }
        }

        /// <summary>
        /// MaxTextLengthAttribute declares 17 characters for this column.
        /// </summary>
        [FensaFen.Util.DBDataTypeAttribute(typeof(string))]
        [FensaFen.Util.MaxTextLengthAttribute(17)]
        public virtual string TradersIdentityNumber
        {
            get
            {
                string lValue;
                
                if(GetInterceptor("TradersIdentityNumber", GetTradersIdentityNumberImpl, out lValue))
                {
                    return lValue;
                }
                else
                {
                    return GetTradersIdentityNumberImpl();
                }
            }
            set
            {
                if(!SetInterceptor("TradersIdentityNumber", value, SetTradersIdentityNumberImpl))
                {
                    SetTradersIdentityNumberImpl(value);
                }
            }
        }

        /// <summary>
        /// String columns are read with true and a reference cast, which yields null when
        /// GetColumnValue returns null.
        /// </summary>
        private string GetTradersIdentityNumberImpl()
        {
            return ((string)(this.GetColumnValue(TradersIdentityNumberColumn, typeof(string), true)));
        }

        private void SetTradersIdentityNumberImpl(string value)
        {
            // Passes the string to SetColumnValue exactly as given.
            this.SetColumnValue(TradersIdentityNumberColumn, value);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn NameColumn
        {
            get
            {
                return TypedTable.NameColumn;
            }
        }

        /// <summary>
        /// Declared with 35 characters, the same limit as ShortCode, Street and City.
        /// </summary>
        [FensaFen.Util.DBDataTypeAttribute(typeof(string))]
        [FensaFen.Util.MaxTextLengthAttribute(35)]
        public virtual string Name
        {
            get
            {
                string lValue;
                
                if(GetInterceptor("Name", GetNameImpl, out lValue))
                {
                    return lValue;
                }
                else
                {
                    return GetNameImpl();
                }
            }
            set
            {
                if(!SetInterceptor("Name", value, SetNameImpl))
                {
                    // Same interceptor fallback as the other setters, under the name "Name".
                    SetNameImpl(value);
                }
            }
        }

        private string GetNameImpl()
        {
            return ((string)(this.GetColumnValue(NameColumn, typeof(string), true)));
        }

        private void SetNameImpl(string value)
        {
            this.SetColumnValue(NameColumn, value);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn ShortCodeColumn
        {
            get
            {
                return TypedTable.ShortCodeColumn;
            }
        }

        [FensaFen.Util.DBDataTypeAttribute(typeof(string))]
        [FensaFen.Util.MaxTextLengthAttribute(35)]
        public virtual string ShortCode
        {
            get
            {
                string lValue;
                
                if(GetInterceptor("ShortCode", GetShortCodeImpl, out lValue))
                {
                    return lValue;
                }
                else
                {
                    return GetShortCodeImpl();
                }
            }
            set
            {
                if(!SetInterceptor("ShortCode", value, SetShortCodeImpl))
                {
                    SetShortCodeImpl(value);
                }
            }
        }

        private string GetShortCodeImpl()
        {
            return ((string)(this.GetColumnValue(ShortCodeColumn, typeof(string), true)));
        }

        private void SetShortCodeImpl(string value)
        {
            this.SetColumnValue(ShortCodeColumn, value);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn StreetColumn
        {
            get
            {
                return TypedTable.StreetColumn;
            }
        }

        [FensaFen.Util.DBDataTypeAttribute(typeof(string))]
        [FensaFen.Util.MaxTextLengthAttribute(35)]
        public virtual string Street
        {
            get
            {
                string lValue;
                
                if(GetInterceptor("Street", GetStreetImpl, out lValue))
                {
                    return lValue;
                }
                else
                {
                    return GetStreetImpl();
                }
            }
            set
            {
                if(!SetInterceptor("Street", value, SetStreetImpl))
                {
                    SetStreetImpl(value);
                }
            }
        }

        private string GetStreetImpl()
        {
            return ((string)(this.GetColumnValue(StreetColumn, typeof(string), true)));
        }

        private void SetStreetImpl(string value)
        {
            this.SetColumnValue(StreetColumn, value);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn CityColumn
        {
            get
            {
                return TypedTable.CityColumn;
            }
        }

        [FensaFen.Util.DBDataTypeAttribute(typeof(string))]
        [FensaFen.Util.MaxTextLengthAttribute(35)]
        public virtual string City
        {
            get
            {
                string lValue;
                
                if(GetInterceptor("City", GetCityImpl, out lValue))
                {
                    return lValue;
                }
                else
                {
                    return GetCityImpl();
                }
            }
            set
            {
                if(!SetInterceptor("City", value, SetCityImpl))
                {
                    SetCityImpl(value);
                }
            }
        }

        private string GetCityImpl()
        {
            return ((string)(this.GetColumnValue(CityColumn, typeof(string), true)));
        }

        private void SetCityImpl(string value)
        {
            this.SetColumnValue(CityColumn, value);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn PostCodeColumn
        {
            get
            {
                return TypedTable.PostCodeColumn;
            }
        }

        /// <summary>
        /// PostCode has the shortest declared limit of the address fields, 9 characters.
        /// </summary>
        [FensaFen.Util.DBDataTypeAttribute(typeof(string))]
        [FensaFen.Util.MaxTextLengthAttribute(9)]
        public virtual string PostCode
        {
            get
            {
                string lValue;
                
                if(GetInterceptor("PostCode", GetPostCodeImpl, out lValue))
                {
                    return lValue;
                }
                else
                {
                    return GetPostCodeImpl();
                }
            }
            set
            {
                if(!SetInterceptor("PostCode", value, SetPostCodeImpl))
                {
                    SetPostCodeImpl(value);
                }
            }
        }

        private string GetPostCodeImpl()
        {
            // Same nullable string read as the other text columns.
            return ((string)(this.GetColumnValue(PostCodeColumn, typeof(string), true)));
        }

        private void SetPostCodeImpl(string value)
        {
            this.SetColumnValue(PostCodeColumn, value);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn CountryIDColumn
        {
            get
            {
                return TypedTable.CountryIDColumn;
            }
        }

        /// <summary>
        /// CountryID is the column that SetCountryImpl writes, so assigning a value here changes
        /// what the Country relation resolves against.
        /// </summary>
        [FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> CountryID
        {
            get
            {
                System.Nullable<System.Guid> lValue;
                
                if(GetInterceptor("CountryID", GetCountryIDImpl, out lValue))
                {
                    return lValue;
                }
                else
                {
                    return GetCountryIDImpl();
                }
            }
            set
            {
                if(!SetInterceptor("CountryID", value, SetCountryIDImpl))
                {
                    SetCountryIDImpl(value);
                }
            }
        }

        private System.Nullable<System.Guid> GetCountryIDImpl()
        {
            return ((System.Nullable<System.Guid>)(this.GetColumnValue(CountryIDColumn, typeof(System.Guid), true)));
        }

        /// <summary>
        /// Writes the value straight to the column; this method raises no PropertyChanged for
        /// "Country" or "CountryID".
        /// </summary>
        private void SetCountryIDImpl(System.Nullable<System.Guid> value)
        {
            this.SetColumnValue(CountryIDColumn, value);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn RowVersionColumn
        {
            get
            {
                return TypedTable.RowVersionColumn;
            }
        }

        /// <summary>
        /// Concurrency value named in CreateTableMappingInfo, read as a non-nullable int.
        /// </summary>
        [FensaFen.Util.DBDataTypeAttribute(typeof(int))]
        public virtual int RowVersion
        {
            get
            {
                int lValue;
                
                if(GetInterceptor("RowVersion", GetRowVersionImpl, out lValue))
                {
                    return lValue;
                }
                else
                {
                    return GetRowVersionImpl();
                }
            }
            set
            {
                if(!SetInterceptor("RowVersion", value, SetRowVersionImpl))
                {
                    SetRowVersionImpl(value);
                }
            }
        }

        private int GetRowVersionImpl()
        {
            // Reads with false and unboxes to int, so a null result would throw
            // NullReferenceException.
            return ((int)(this.GetColumnValue(RowVersionColumn, typeof(int), false)));
        }

        /// <summary>
        /// Stores the int in RowVersionColumn with no other work in this class.
        /// </summary>
        private void SetRowVersionImpl(int value)
        {
            this.SetColumnValue(RowVersionColumn, value);
        }

        /// <devdoc>
        ///     Represents the strongly named EntityColumn instance corresponding to the
        ///     'PartyID' column.
        /// </devdoc>
        public static readonly FensaFen.Persistence.EntityColumn PartyIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ConsignorParty), "PartyID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        /// <devdoc>
        ///     Represents the strongly named EntityColumn instance corresponding to the
        ///     'PartyTypeID' column.
        /// </devdoc>
        public static readonly FensaFen.Persistence.EntityColumn PartyTypeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ConsignorParty), "PartyTypeID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        /// <devdoc>
        ///     Represents the strongly named EntityColumn instance corresponding to the
        ///     'AccountID' column.
        /// </devdoc>
        public static readonly FensaFen.Persistence.EntityColumn AccountIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ConsignorParty), "AccountID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        /// <devdoc>
        ///     Represents the strongly named EntityColumn instance corresponding to the
        ///     'TradersIdentityNumber' column.
        /// </devdoc>
        public static readonly FensaFen.Persistence.EntityColumn TradersIdentityNumberEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ConsignorParty), "TradersIdentityNumber", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        /// <devdoc>
        ///     Represents the strongly named EntityColumn instance corresponding to the
        ///     'Name' column.
        /// </devdoc>
        public static readonly FensaFen.Persistence.EntityColumn NameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ConsignorParty), "Name", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        /// <devdoc>
        ///     Represents the strongly named EntityColumn instance corresponding to the
        ///     'ShortCode' column.
        /// </devdoc>
        public static readonly FensaFen.Persistence.EntityColumn ShortCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ConsignorParty), "ShortCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        /// <devdoc>
        ///     Represents the strongly named EntityColumn instance corresponding to the
        ///     'Street' column.
        /// </devdoc>
        public static readonly FensaFen.Persistence.EntityColumn StreetEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ConsignorParty), "Street", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        /// <devdoc>
        ///     Represents the strongly named EntityColumn instance corresponding to the
        ///     'City' column.
        /// </devdoc>
        public static readonly FensaFen.Persistence.EntityColumn CityEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ConsignorParty), "City", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        /// <devdoc>
        ///     Represents the strongly named EntityColumn instance corresponding to the
        ///     'PostCode' column.
        /// </devdoc>
        public static readonly FensaFen.Persistence.EntityColumn PostCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ConsignorParty), "PostCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        /// <devdoc>
        ///     Represents the strongly named EntityColumn instance corresponding to the
        ///     'CountryID' column.
        /// </devdoc>
        public static readonly FensaFen.Persistence.EntityColumn CountryIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ConsignorParty), "CountryID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        /// <devdoc>
        ///     Represents the strongly named EntityColumn instance corresponding to the
        ///     'RowVersion' column.
        /// </devdoc>
        public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ConsignorParty), "RowVersion", typeof(int), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    }
}
