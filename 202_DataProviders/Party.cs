/*
 * Defines an abstract typed row and its typed DataTable for the Declaration.Party table. Each row
 * property first hands the call to GetInterceptor or SetInterceptor under the property's name. If
 * the interceptor does not handle it, a private ...Impl method runs and reads or writes a column
 * obtained through TypedTable. PartyType and Country resolve parent rows through named relations
 * and write the matching foreign-key columns, while ItemParties returns child rows. The table
 * caches its DataColumn objects on first lookup, creates Party rows, and maps itself to
 * Declaration.Party with RowVersion as a concurrency column that is incremented on update.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	/// <summary>
	/// An editable class representing the Declaration.Party table.
	/// </summary>
	[Serializable]
    public abstract class PartyDataRow : DeclarationBusinessObjectBase, IRdbEntity
	{
		/// <summary>
		/// Init a new PartyDataRow.
		/// </summary>
		protected PartyDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}

		/// <summary>
		/// Hides the base Table with the typed table. The cast throws InvalidCastException if the
		/// row belongs to a table of another type. Every ...Column property of the row reads its
		/// DataColumn through here.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new PartyDataTable TypedTable
		{
			get { return (PartyDataTable)base.Table; }
		}

		/// <summary>
		/// This method is static and marked new, so it hides any base GetTableType rather than
		/// overriding it. A call made through the base type gets the base answer, not
		/// PartyDataTable.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType()
		{
			return typeof(PartyDataTable);
		}

		/// <summary>
		/// Virtual defaults: an empty where-clause string here and no DISTINCT below. Subclasses
		/// may override either.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause { get { return ""; } }

		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct { get { return false; } }

		/// <summary>
		/// Parent navigation pattern used by every property below. The getter asks GetInterceptor,
		/// passing the property name and GetPartyTypeImpl; if it returns true, its out value is
		/// returned, otherwise GetPartyTypeImpl runs. The setter calls SetPartyTypeImpl itself only
		/// when SetInterceptor returns false.
		/// </summary>
		[RelationProperty("PartyType_Party", QueryDirection.MasterInFilter)]
		public virtual PartyType PartyType
		{
			get
			{
                if (GetInterceptor<PartyType>("PartyType", GetPartyTypeImpl, out var val))
                {
                    return val;
                }

                return GetPartyTypeImpl();
            }
			set
			{
                if (!SetInterceptor<PartyType>("PartyType", value, SetPartyTypeImpl))
                {
                    SetPartyTypeImpl(value);
                }
            }
		}
	    
		private PartyType GetPartyTypeImpl()
		{
			// Resolves the parent through the PartyType_Party relation using the persistence
			// manager's default query strategy, not one chosen by the caller.
			return GetParent<PartyType>(EntityRelations.PartyType_Party, PersistenceManager.DefaultQueryStrategy);
		}
	    
		private void SetPartyTypeImpl(PartyType value)
		{
			// A null parent clears the PartyTypeID foreign key with SetNull. Otherwise
			// SetColumnValue gets this row's PartyTypeIDColumn together with the parent and the
			// parent's own PartyTypeIDColumn, so the key is taken from that column of the parent.
			if (value == null)
				SetNull(PartyTypeIDColumn);
			else
				SetColumnValue(PartyTypeIDColumn, value, value.PartyTypeIDColumn);
			// Raised in both branches, after the column write, so listeners that read PartyType
			// see the new parent. PartyTypeID itself has no setter, so this path is the only way
			// this class changes that column.
			OnPropertyChanged(new PropertyChangedEventArgs("PartyType"));
		}

		/// <summary>
		/// There is only a getter; unlike PartyType and Country, this relation has no setter.
		/// </summary>
		[RelationProperty("Party_ItemParty", QueryDirection.ChildInFilter)]
		public virtual ReadOnlyEntityList<ItemParty> ItemParties
		{
			get
			{
                if (GetInterceptor<ReadOnlyEntityList<ItemParty>>("ItemParties", GetItemPartiesImpl, out var val))
                {
                    return val;
                }

                return GetItemPartiesImpl();
            }
		}
	    
		private ReadOnlyEntityList<ItemParty> GetItemPartiesImpl()
		{
			// GetManagedChildren walks the Party_ItemParty relation and returns a read-only list.
			// No query strategy is passed here, unlike the two GetParent calls.
			return GetManagedChildren<ItemParty>(EntityRelations.Party_ItemParty);
		}

		/// <summary>
		/// Same parent pattern as PartyType, over the Country_Party relation and the CountryID
		/// column.
		/// </summary>
		[RelationProperty("Country_Party", QueryDirection.MasterInFilter)]
		public virtual Country Country
		{
			get
			{
                if (GetInterceptor<Country>("Country", GetCountryImpl, out var val))
                {
                    return val;
                }

                return GetCountryImpl();
            }
			set
			{
                if (!SetInterceptor<Country>("Country", value, SetCountryImpl))
                {
                    SetCountryImpl(value);
                }
            }
		}
	    
		/// <summary>
		/// GetParent over Country_Party with the default query strategy, as for PartyType.
		/// </summary>
		private Country GetCountryImpl()
		{
			return GetParent<Country>(EntityRelations.Country_Party, PersistenceManager.DefaultQueryStrategy);
		}
	    
		private void SetCountryImpl(Country value)
		{
			// Setting Country and setting CountryID both end in CountryIDColumn. Only this path,
			// not SetCountryIDImpl, calls OnPropertyChanged for "Country"; a null value clears the
			// column.
			if (value == null)
				SetNull(CountryIDColumn);
			else
				SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("Country"));
		}

		#region Primitive Properties

		/// <summary>
		/// Each column accessor returns the DataColumn cached by the typed table. The attributes
		/// hide it from binding and show it only in advanced editor views.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PartyIDColumn
		{
			get { return TypedTable.PartyIDColumn; }
		}

		/// <summary>
		/// Read-only: there is no setter, so this class never assigns the key.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid PartyID
		{
			get
			{
                if (GetInterceptor<Guid>("PartyID", GetPartyIDImpl, out var val))
                    return val;

                return GetPartyIDImpl();
			}
		}

		private Guid GetPartyIDImpl()
		{
			// The third argument is false here, matching the non-nullable Guid return. The
			// nullable columns below pass true and cast to Guid? or String instead.
			return (Guid) GetColumnValue(PartyIDColumn, typeof(Guid), false);
		}


		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PartyTypeIDColumn
		{
			get { return TypedTable.PartyTypeIDColumn; }
		}

		/// <summary>
		/// Also read-only; within this class PartyTypeID changes only through the PartyType setter.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? PartyTypeID
		{
			get
			{
                if (GetInterceptor<Guid?>("PartyTypeID", GetPartyTypeIDImpl, out var val))
                    return val;

                return GetPartyTypeIDImpl();
			}
		}

		private Guid? GetPartyTypeIDImpl()
		{
			// Read as typeof(Guid) with the nullable flag set, then cast to Guid?.
			return (Guid?) GetColumnValue(PartyTypeIDColumn, typeof(Guid), true);
		}


        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn AccountIDColumn
		{
			get { return TypedTable.AccountIDColumn; }
		}

		/// <summary>
		/// AccountID has a setter but, unlike PartyTypeID and CountryID, no relation property in
		/// this class.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? AccountID
		{
			get
			{
                if (GetInterceptor<Guid?>("AccountID", GetAccountIDImpl, out var val))
                    return val;

                return GetAccountIDImpl();
			}
			set
			{
                if (!SetInterceptor<Guid?>("AccountID", value, SetAccountIDImpl))
                {
                    SetAccountIDImpl(value);
                }
            }
		}

		private Guid? GetAccountIDImpl()
		{
			return (Guid?) GetColumnValue(AccountIDColumn, typeof(Guid), true);
		}
	    
		private void SetAccountIDImpl(Guid? value)
		{
			// Writes straight to the column; there is no OnPropertyChanged call here, unlike in
			// the relation setters.
			SetColumnValue(AccountIDColumn, value);
		}


        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CountryIDColumn
		{
			get { return TypedTable.CountryIDColumn; }
		}

		/// <summary>
		/// Assigning Country writes this same column, so it also changes what CountryID returns.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? CountryID
		{
			get
			{
                if (GetInterceptor<Guid?>("CountryID", GetCountryIDImpl, out var val))
                    return val;

                return GetCountryIDImpl();
			}
			set
			{
                if (!SetInterceptor<Guid?>("CountryID", value, SetCountryIDImpl))
                {
                    SetCountryIDImpl(value);
                }
            }
		}

		private Guid? GetCountryIDImpl()
		{
			return (Guid?) GetColumnValue(CountryIDColumn, typeof(Guid), true);
		}
	    
		private void SetCountryIDImpl(Guid? value)
		{
			SetColumnValue(CountryIDColumn, value);
		}


        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TradersIdentityNumberColumn
		{
			get { return TypedTable.TradersIdentityNumberColumn; }
		}

		/// <summary>
		/// The 17-character limit is declared by attribute; SetTradersIdentityNumberImpl passes the
		/// value on without checking its length.
		/// </summary>
		[DBDataType(typeof(String)), MaxTextLength(17)]
		public virtual String TradersIdentityNumber
		{
			get
			{
                if (GetInterceptor<String>("TradersIdentityNumber", GetTradersIdentityNumberImpl, out var val))
                    return val;

                return GetTradersIdentityNumberImpl();
			}
			set
			{
                if (!SetInterceptor<String>("TradersIdentityNumber", value, SetTradersIdentityNumberImpl))
                {
                    SetTradersIdentityNumberImpl(value);
                }
            }
		}

		private String GetTradersIdentityNumberImpl()
		{
			return (String) GetColumnValue(TradersIdentityNumberColumn, typeof(String), true);
		}
	    
		private void SetTradersIdentityNumberImpl(String value)
		{
			SetColumnValue(TradersIdentityNumberColumn, value);
		}


        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn NameColumn
		{
			get { return TypedTable.NameColumn; }
		}

		/// <summary>
		/// Name, ShortCode, Street and City each declare a 35-character limit; PostCode declares 9.
		/// </summary>
		[DBDataType(typeof(String)), MaxTextLength(35)]
		public virtual String Name
		{
			get
			{
                if (GetInterceptor<String>("Name", GetNameImpl, out var val))
                    return val;

                return GetNameImpl();
			}
			set
			{
                if (!SetInterceptor<String>("Name", value, SetNameImpl))
                {
                    SetNameImpl(value);
                }
            }
		}

		private String GetNameImpl()
		{
			return (String) GetColumnValue(NameColumn, typeof(String), true);
		}
	    
		private void SetNameImpl(String value)
		{
			SetColumnValue(NameColumn, value);
		}


        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ShortCodeColumn
		{
			get { return TypedTable.ShortCodeColumn; }
		}

		[DBDataType(typeof(String)), MaxTextLength(35)]
		public virtual String ShortCode
		{
			get
			{
                if (GetInterceptor<String>("ShortCode", GetShortCodeImpl, out var val))
                    return val;

                return GetShortCodeImpl();
			}
			set
			{
                if (!SetInterceptor<String>("ShortCode", value, SetShortCodeImpl))
                {
                    SetShortCodeImpl(value);
                }
            }
		}

		private String GetShortCodeImpl()
		{
			return (String) GetColumnValue(ShortCodeColumn, typeof(String), true);
		}
	    
		private void SetShortCodeImpl(String value)
		{
			SetColumnValue(ShortCodeColumn, value);
		}


        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn StreetColumn
		{
			get { return TypedTable.StreetColumn; }
		}

		[DBDataType(typeof(String)), MaxTextLength(35)]
		public virtual String Street
		{
			get
			{
                if (GetInterceptor<String>("Street", GetStreetImpl, out var val))
                    return val;

                return GetStreetImpl();
			}
			set
			{
                if (!SetInterceptor<String>("Street", value, SetStreetImpl))
                {
                    SetStreetImpl(value);
                }
            }
		}

		private String GetStreetImpl()
		{
			return (String) GetColumnValue(StreetColumn, typeof(String), true);
		}
	    
		private void SetStreetImpl(String value)
		{
			SetColumnValue(StreetColumn, value);
		}


        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CityColumn
		{
			get { return TypedTable.CityColumn; }
		}

		[DBDataType(typeof(String)), MaxTextLength(35)]
		public virtual String City
		{
			get
			{
                if (GetInterceptor<String>("City", GetCityImpl, out var val))
                    return val;

                return GetCityImpl();
			}
			set
			{
                if (!SetInterceptor<String>("City", value, SetCityImpl))
                {
                    SetCityImpl(value);
                }
            }
		}

		private String GetCityImpl()
		{
			return (String) GetColumnValue(CityColumn, typeof(String), true);
		}
	    
		private void SetCityImpl(String value)
		{
			SetColumnValue(CityColumn, value);
		}


        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn PostCodeColumn
		{
			get { return TypedTable.PostCodeColumn; }
		}

		[DBDataType(typeof(String)), MaxTextLength(9)]
		public virtual String PostCode
		{
			get
			{
                if (GetInterceptor<String>("PostCode", GetPostCodeImpl, out var val))
                    return val;

                return GetPostCodeImpl();
			}
			set
			{
                if (!SetInterceptor<String>("PostCode", value, SetPostCodeImpl))
                {
                    SetPostCodeImpl(value);
                }
            }
		}

		private String GetPostCodeImpl()
		{
			return (String) GetColumnValue(PostCodeColumn, typeof(String), true);
		}
	    
		private void SetPostCodeImpl(String value)
		{
			SetColumnValue(PostCodeColumn, value);
		}


        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RowVersionColumn
		{
			get { return TypedTable.RowVersionColumn; }
		}

		/// <summary>
		/// The table mapping names RowVersion as the concurrency column and maps its update to
		/// RowVersion+1. Like PartyID, it is read with the nullable flag false and cast to a
		/// non-nullable Int32.
		/// </summary>
		[DBDataType(typeof(Int32))]
		public virtual Int32 RowVersion
		{
			get
			{
                if (GetInterceptor<Int32>("RowVersion", GetRowVersionImpl, out var val))
                    return val;

                return GetRowVersionImpl();
			}
			set
			{
                if (!SetInterceptor<Int32>("RowVersion", value, SetRowVersionImpl))
                {
                    SetRowVersionImpl(value);
                }
            }
		}

		private Int32 GetRowVersionImpl()
		{
			return (Int32) GetColumnValue(RowVersionColumn, typeof(Int32), false);
		}
	    
		private void SetRowVersionImpl(Int32 value)
		{
			SetColumnValue(RowVersionColumn, value);
		}

		#endregion

		#region IRdbEntity Properties

        /// <summary>
        /// Column descriptors keyed to Party, giving name, data type, three flags and access. Only
        /// PartyID has the second flag set. PartyID and RowVersion are the only two with the first
        /// flag false, which matches their non-nullable reads above. All eleven are ReadWrite.
        /// </summary>
        public static readonly EntityColumn PartyIDEntityColumn = new(typeof(Party), "PartyID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn PartyTypeIDEntityColumn = new(typeof(Party), "PartyTypeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn AccountIDEntityColumn = new(typeof(Party), "AccountID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn CountryIDEntityColumn = new(typeof(Party), "CountryID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn TradersIdentityNumberEntityColumn = new(typeof(Party), "TradersIdentityNumber", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn NameEntityColumn = new(typeof(Party), "Name", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn ShortCodeEntityColumn = new(typeof(Party), "ShortCode", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn StreetEntityColumn = new(typeof(Party), "Street", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn CityEntityColumn = new(typeof(Party), "City", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn PostCodeEntityColumn = new(typeof(Party), "PostCode", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn RowVersionEntityColumn = new(typeof(Party), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);

		#endregion
	}

/// <summary>
/// The typed DataTable representing the Declaration.Party table.
/// </summary>
[Serializable]
[BindingBrowsable(false)]
public class PartyDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable
{

	/// <summary>
	/// Cached DataColumn lookups, filled on first use by the matching property; null means the
	/// column has not been found yet.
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

	public PartyDataTable() : base()
	{
	}

	/// <summary>
	/// Serialization constructor, used when the [Serializable] table is rebuilt from
	/// SerializationInfo; it only forwards to the base.
	/// </summary>
	protected PartyDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
	{
	}

	/// <summary>
	/// Every row this table creates is a Party, so the TypedTable cast in PartyDataRow holds for
	/// rows made here. GetRowType reports the same type.
	/// </summary>
	protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
	{
		return new Party(pRowBuilder);
	}

    protected override Type GetRowType()
	{
		return typeof(Party);
	}

	/// <summary>
	/// Returns a unique database key for this <see cref="EntityTable"/>'s associated database.
	///</summary>
	public override string DataSourceKeyName { get { return "default"; } }

	#region Columns

	/// <summary>
	/// The <see cref="PartyDataTable.PartyID" /> DataColumn of <see cref="PartyDataTable" />.
	///</summary>
	public DataColumn PartyIDColumn
	{
		get
		{
			// Lazy lookup: the first read calls GetColumn with its second argument true and stores
			// the result, and later reads return the stored column. If GetColumn returns null,
			// nothing is cached and the lookup repeats on the next read. The other column
			// properties use the same code.
			if (mPartyIDColumn != null)
				return mPartyIDColumn;
			mPartyIDColumn = GetColumn("PartyID", true);
			return mPartyIDColumn;
		}
	}

	/// <summary>
	/// The <see cref="PartyDataTable.PartyTypeID" /> DataColumn of <see cref="PartyDataTable" />.
	///</summary>
	public DataColumn PartyTypeIDColumn
	{
		get
		{
			if (mPartyTypeIDColumn != null)
				return mPartyTypeIDColumn;
			mPartyTypeIDColumn = GetColumn("PartyTypeID", true);
			return mPartyTypeIDColumn;
		}
	}

	/// <summary>
	/// The <see cref="PartyDataTable.AccountID" /> DataColumn of <see cref="PartyDataTable" />.
	///</summary>
	public DataColumn AccountIDColumn
	{
		get
		{
			if (mAccountIDColumn != null)
				return mAccountIDColumn;
			mAccountIDColumn = GetColumn("AccountID", true);
			return mAccountIDColumn;
		}
	}

	/// <summary>
	/// The <see cref="PartyDataTable.CountryID" /> DataColumn of <see cref="PartyDataTable" />.
	///</summary>
	public DataColumn CountryIDColumn
	{
		get
		{
			if (mCountryIDColumn != null)
				return mCountryIDColumn;
			mCountryIDColumn = GetColumn("CountryID", true);
			return mCountryIDColumn;
		}
	}

	/// <summary>
	/// The <see cref="PartyDataTable.TradersIdentityNumber" /> DataColumn of <see cref="PartyDataTable" />.
	///</summary>
	public DataColumn TradersIdentityNumberColumn
	{
		get
		{
			if (mTradersIdentityNumberColumn != null)
				return mTradersIdentityNumberColumn;
			mTradersIdentityNumberColumn = GetColumn("TradersIdentityNumber", true);
			return mTradersIdentityNumberColumn;
		}
	}

	/// <summary>
	/// The <see cref="PartyDataTable.Name" /> DataColumn of <see cref="PartyDataTable" />.
	///</summary>
	public DataColumn NameColumn
	{
		get
		{
			if (mNameColumn != null)
				return mNameColumn;
			mNameColumn = GetColumn("Name", true);
			return mNameColumn;
		}
	}

	/// <summary>
	/// The <see cref="PartyDataTable.ShortCode" /> DataColumn of <see cref="PartyDataTable" />.
	///</summary>
	public DataColumn ShortCodeColumn
	{
		get
		{
			if (mShortCodeColumn != null)
				return mShortCodeColumn;
			mShortCodeColumn = GetColumn("ShortCode", true);
			return mShortCodeColumn;
		}
	}

	/// <summary>
	/// The <see cref="PartyDataTable.Street" /> DataColumn of <see cref="PartyDataTable" />.
	///</summary>
	public DataColumn StreetColumn
	{
		get
		{
			if (mStreetColumn != null)
				return mStreetColumn;
			mStreetColumn = GetColumn("Street", true);
			return mStreetColumn;
		}
	}

	/// <summary>
	/// The <see cref="PartyDataTable.City" /> DataColumn of <see cref="PartyDataTable" />.
	///</summary>
	public DataColumn CityColumn
	{
		get
		{
			if (mCityColumn != null)
				return mCityColumn;
			mCityColumn = GetColumn("City", true);
			return mCityColumn;
		}
	}

	/// <summary>
	/// The <see cref="PartyDataTable.PostCode" /> DataColumn of <see cref="PartyDataTable" />.
	///</summary>
	public DataColumn PostCodeColumn
	{
		get
		{
			if (mPostCodeColumn != null)
				return mPostCodeColumn;
			mPostCodeColumn = GetColumn("PostCode", true);
			return mPostCodeColumn;
		}
	}

	/// <summary>
	/// The <see cref="PartyDataTable.RowVersion" /> DataColumn of <see cref="PartyDataTable" />.
	///</summary>
	public DataColumn RowVersionColumn
	{
		get
		{
			if (mRowVersionColumn != null)
				return mRowVersionColumn;
			mRowVersionColumn = GetColumn("RowVersion", true);
			return mRowVersionColumn;
		}
	}

	#endregion

	#region Create TableMappingInfo

		protected override TableMappingInfo CreateTableMappingInfo()
		{
			var mappingInfo = new RdbTableMappingInfo(this);
			// Owner and table name give the source Declaration.Party. RowVersion is named as the
			// concurrency column, and "*" is passed as the source column list.
			mappingInfo.SourceOwnerName = "Declaration";
			mappingInfo.SourceTableName = "Party";
			mappingInfo.ConcurrencyColumnName = "RowVersion";
			mappingInfo.SourceColumnNames = "*";
			
			var columnMappings = mappingInfo.TableMapping.ColumnMappings;
			// Cleared first so the collection ends with exactly the eleven pairs added next,
			// whatever it held before. Each pair maps a source column to a DataTable column of the
			// same name, matching the EntityColumn names above.
			columnMappings.Clear();
			columnMappings.Add("PartyID", "PartyID");
			columnMappings.Add("PartyTypeID", "PartyTypeID");
			columnMappings.Add("AccountID", "AccountID");
			columnMappings.Add("CountryID", "CountryID");
			columnMappings.Add("TradersIdentityNumber", "TradersIdentityNumber");
			columnMappings.Add("Name", "Name");
			columnMappings.Add("ShortCode", "ShortCode");
			columnMappings.Add("Street", "Street");
			columnMappings.Add("City", "City");
			columnMappings.Add("PostCode", "PostCode");
			columnMappings.Add("RowVersion", "RowVersion");
			return mappingInfo;
		}

		/// <summary>
		/// Updates the <see cref="SelectMappingInfo" /> to reflect any changes 
		/// that have occurred to specialized columns, such as auditing columns.
		/// </summary>
		protected override void UpdateTableMappingInfo()
		{
			// The base runs first and the entry is assigned afterwards, so the indexer replaces
			// any RowVersion entry the base left. Example: a stored RowVersion of 4 is updated
			// through RowVersion+1 to 5.
			base.UpdateTableMappingInfo();
			TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
		}

		#endregion

		#region InitColumnProperties (Captions)


		/// <summary>
		/// Called when the DataTable needs to initialize its DataColumns.
		/// </summary>
	public override void InitColumnProperties()
	{
		// The base runs first, and each caption is set equal to its column name. Reading each
		// Column property here also fills its cached field if it is still empty.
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
