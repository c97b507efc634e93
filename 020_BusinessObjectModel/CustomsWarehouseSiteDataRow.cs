/*
 * Maps one row of a customs warehouse site table onto typed properties, relation navigation and
 * static query column descriptors, over a base class that owns the row storage. Every public
 * property goes through the same two layers: an interceptor call, named after the property, that
 * may supply or absorb the value, and a private Impl method that reads or writes the underlying
 * DataColumn reached through TypedTable. Relation properties resolve the linked authorisation,
 * stock header and declared site through EntityRelations and the persistence manager's default
 * query strategy. Setting the authorisation relation writes its key into AuthorisationID, so the
 * two views of that link stay in the same column. The sealed CustomsWarehouseSite derives from
 * this class and returns ShortCode from ToString.
 */
using System;
using FensaFen.Persistence.Rdb;
using FensaFen.Persistence;
using System.ComponentModel;
using FensaFen.Util;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    #region CustomsWarehouseSiteDataRow
	/// <summary>
	/// Abstract, so rows are only created as the derived entity type, which passes its
	/// DataRowBuilder up through the constructor below.
	/// </summary>
	[Serializable()]
	public abstract class CustomsWarehouseSiteDataRow : CYRETIXBusinessObject,
        FensaFen.Persistence.Rdb.IRdbEntity
	{
        /// <summary>
        /// Passes the builder straight to the base business object; no column defaults are set
        /// here.
        /// </summary>
        protected CustomsWarehouseSiteDataRow(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
		{
        }
        /// <summary>
        /// The new modifier hides the base TypedTable with this table type, and every column
        /// property below reads through it.
        /// </summary>
        [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
        new public CustomsWarehouseSiteDataTable TypedTable
        {
            get
            {
                // A direct cast, so a row whose Table is not a CustomsWarehouseSiteDataTable
                // throws InvalidCastException here, and so does every column getter that uses it.
                return (CustomsWarehouseSiteDataTable)Table;
            }
        }
        /// <summary>
        /// Static, so the table type can be had without an instance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            return typeof(CustomsWarehouseSiteDataTable);
        }
        /// <summary>
        /// Returns an empty string here; being virtual, a subclass can supply its own clause text.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Returns false here; a subclass may override it to return true.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get
            {
                return false;
            }
        }

	#region Relations

	/// <summary>
	/// Parent side of the authorisation link; its key is stored in this row's AuthorisationID
	/// column.
	/// </summary>
	[RelationProperty("CustomsWarehouseAuthorisation_CustomsWarehouseSite",QueryDirection.ParentQuery)]
	public virtual CustomsWarehouseAuthorisation CustomsWarehouseAuthorisation
	{
		get
		{
			// Gets the interceptor
			CustomsWarehouseAuthorisation value;
			// When the interceptor reports true its value is returned and this getter does not
			// call the Impl method itself; otherwise the Impl result is returned.
			if(GetInterceptor<CustomsWarehouseAuthorisation>("CustomsWarehouseAuthorisation",()=>GetCustomsWarehouseAuthorisationImpl(), out value))
			{
          		return value;
			}
			return GetCustomsWarehouseAuthorisationImpl();
		}
		set
		{
			// SetInterceptor returning true means it has dealt with the value, so the Impl call is
			// skipped; the Impl is run only when it returns false.
			if (!SetInterceptor<CustomsWarehouseAuthorisation>("CustomsWarehouseAuthorisation",value, (v)=>SetCustomsWarehouseAuthorisationImpl(v)))
			{
				SetCustomsWarehouseAuthorisationImpl(value);
			}
		}
	}

	private CustomsWarehouseAuthorisation GetCustomsWarehouseAuthorisationImpl()
	{
		// Looks up the parent through the named relation with the persistence manager's default
		// query strategy.
		return (CustomsWarehouseAuthorisation)GetParent<CustomsWarehouseAuthorisation>(EntityRelations.CustomsWarehouseAuthorisation_CustomsWarehouseSite, PersistenceManager.DefaultQueryStrategy);
	}

	private void SetCustomsWarehouseAuthorisationImpl(CustomsWarehouseAuthorisation value)
	{
		// Null clears the foreign key instead of leaving the old AuthorisationID in place.
		if (value==null)
		{
			SetNull(AuthorisationIDColumn);
		}
		else
		{
			// Copies the key from the given authorisation's CustomsWarehouseAuthorisationIDColumn
			// into AuthorisationIDColumn.
			SetColumnValue(AuthorisationIDColumn, value, value.CustomsWarehouseAuthorisationIDColumn);
		}
		// Raised in both branches, for clearing as well as assigning; setting AuthorisationID
		// directly does not raise this relation's change notice in this class.
		OnPropertyChanged(new PropertyChangedEventArgs("CustomsWarehouseAuthorisation"));
	}
	/// <summary>
	/// Read-only: there is no setter, so this link cannot be changed through this property.
	/// </summary>
	[RelationProperty("CustomsWarehouseSite_StockHeader",QueryDirection.ParentQuery)]
	public virtual StockHeader StockHeader
	{
		get
		{
			// Gets the interceptor
			StockHeader value;
			if(GetInterceptor<StockHeader>("StockHeader",()=>GetStockHeaderImpl(), out value))
			{
          		return value;
			}
			return GetStockHeaderImpl();
		}
	}

	private StockHeader GetStockHeaderImpl()
	{
		// Fetched with GetChild over the relation and cast to a single StockHeader, not a list.
		return (StockHeader)GetChild<StockHeader>(EntityRelations.CustomsWarehouseSite_StockHeader, PersistenceManager.DefaultQueryStrategy);
	}
	/// <summary>
	/// Also read-only and resolved like StockHeader, through GetChild and the default query
	/// strategy.
	/// </summary>
	[RelationProperty("CustomsWarehouseSite_DeclaredWarehouseSite",QueryDirection.ParentQuery)]
	public virtual DeclaredWarehouseSite DeclaredWarehouseSite
	{
		get
		{
			// Gets the interceptor
			DeclaredWarehouseSite value;
			if(GetInterceptor<DeclaredWarehouseSite>("DeclaredWarehouseSite",()=>GetDeclaredWarehouseSiteImpl(), out value))
			{
          		return value;
			}
			return GetDeclaredWarehouseSiteImpl();
		}
	}

	private DeclaredWarehouseSite GetDeclaredWarehouseSiteImpl()
	{
		return (DeclaredWarehouseSite)GetChild<DeclaredWarehouseSite>(EntityRelations.CustomsWarehouseSite_DeclaredWarehouseSite, PersistenceManager.DefaultQueryStrategy);
	}
	#endregion
	#region Columns

	/// <summary>
	/// Static descriptor for query building; unlike the other descriptors it is built with two
	/// extra flags, the middle one true.
	/// </summary>
	public static readonly FensaFen.Persistence.EntityColumn CustomsWarehouseSiteIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CustomsWarehouseSite), "CustomsWarehouseSiteID", typeof(System.Guid), false, true, false);
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn CustomsWarehouseSiteIDColumn
	{
		get
		{
			return TypedTable.CustomsWarehouseSiteIDColumn;
		}
	}
	
	#region CustomsWarehouseSiteID

	/// <summary>
	/// Get-only, so the ID cannot be assigned through this class.
	/// </summary>
	[DBDataType(typeof(System.Guid))]
	public virtual System.Guid CustomsWarehouseSiteID
	{
		get
		{
			// Gets the interceptor
			System.Guid value;
			// Same interceptor-then-Impl pattern as every other property getter in this class.
			if(GetInterceptor<System.Guid>("CustomsWarehouseSiteID",()=>GetCustomsWarehouseSiteIDImpl(), out value))
			{
          		return value;
			}
			return GetCustomsWarehouseSiteIDImpl();
		}
	}
	private System.Guid GetCustomsWarehouseSiteIDImpl()
	{
			// The false flag matches the false last argument of this column's EntityColumn; the
			// result is unboxed straight to Guid.
			return (System.Guid)GetColumnValue(this.CustomsWarehouseSiteIDColumn, typeof(System.Guid), false);
	}
	
	#endregion
	/// <summary>
	/// Holds the key written by the CustomsWarehouseAuthorisation setter above.
	/// </summary>
	public static readonly FensaFen.Persistence.EntityColumn AuthorisationIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CustomsWarehouseSite), "AuthorisationID", typeof(System.Guid), false);
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn AuthorisationIDColumn
	{
		get
		{
			return TypedTable.AuthorisationIDColumn;
		}
	}
	
	#region AuthorisationID

	[DBDataType(typeof(System.Guid))]
	public virtual System.Guid AuthorisationID
	{
		get
		{
			// Gets the interceptor
			System.Guid value;
			if(GetInterceptor<System.Guid>("AuthorisationID",()=>GetAuthorisationIDImpl(), out value))
			{
          		return value;
			}
			return GetAuthorisationIDImpl();
		}
		set
		{
			// Assigning an ID here changes the same column as the relation setter, but raises no
			// PropertyChanged from this class.
			if (!SetInterceptor<System.Guid>("AuthorisationID",value, (v)=>SetAuthorisationIDImpl(v)))
			{
				SetAuthorisationIDImpl(value);
			}
		}
	}
	private System.Guid GetAuthorisationIDImpl()
	{
			return (System.Guid)GetColumnValue(this.AuthorisationIDColumn, typeof(System.Guid), false);
	}

	private void SetAuthorisationIDImpl(System.Guid value)
	{
			this.SetColumnValue(this.AuthorisationIDColumn, value);
	}
	
	#endregion
	/// <summary>
	/// ShortCode is what the derived CustomsWarehouseSite returns from ToString.
	/// </summary>
	public static readonly FensaFen.Persistence.EntityColumn ShortCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CustomsWarehouseSite), "ShortCode", typeof(string), false);
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn ShortCodeColumn
	{
		get
		{
			return TypedTable.ShortCodeColumn;
		}
	}
	
	#region ShortCode

	/// <summary>
	/// MaxTextLength caps ShortCode at 20 characters, against 50 for Name and each address line.
	/// </summary>
	[MaxTextLength(20)]
	[DBDataType(typeof(string))]
	public virtual string ShortCode
	{
		get
		{
			// Gets the interceptor
			string value;
			// If the interceptor supplies a value, ToString on the derived class returns that
			// value.
			if(GetInterceptor<string>("ShortCode",()=>GetShortCodeImpl(), out value))
			{
          		return value;
			}
			return GetShortCodeImpl();
		}
		set
		{
			if (!SetInterceptor<string>("ShortCode",value, (v)=>SetShortCodeImpl(v)))
			{
				SetShortCodeImpl(value);
			}
		}
	}
	private string GetShortCodeImpl()
	{
			// Read with the false flag, like Name and every other column whose EntityColumn ends
			// in false.
			return (string)GetColumnValue(this.ShortCodeColumn, typeof(string), false);
	}

	private void SetShortCodeImpl(string value)
	{
			this.SetColumnValue(this.ShortCodeColumn, value);
	}
	
	#endregion
	/// <summary>
	/// Name is declared with a false last flag, as ShortCode is, while the address lines and
	/// PostCode use true.
	/// </summary>
	public static readonly FensaFen.Persistence.EntityColumn NameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CustomsWarehouseSite), "Name", typeof(string), false);
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn NameColumn
	{
		get
		{
			return TypedTable.NameColumn;
		}
	}
	
	#region Name

	[MaxTextLength(50)]
	[DBDataType(typeof(string))]
	public virtual string Name
	{
		get
		{
			// Gets the interceptor
			string value;
			if(GetInterceptor<string>("Name",()=>GetNameImpl(), out value))
			{
          		return value;
			}
			return GetNameImpl();
		}
		set
		{
			if (!SetInterceptor<string>("Name",value, (v)=>SetNameImpl(v)))
			{
				SetNameImpl(value);
			}
		}
	}
	private string GetNameImpl()
	{
			return (string)GetColumnValue(this.NameColumn, typeof(string), false);
	}

	private void SetNameImpl(string value)
	{
			this.SetColumnValue(this.NameColumn, value);
	}
	
	#endregion
	/// <summary>
	/// The four address lines share one layout: a true last flag here and in their GetColumnValue
	/// calls, and a 50-character limit.
	/// </summary>
	public static readonly FensaFen.Persistence.EntityColumn Address1EntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CustomsWarehouseSite), "Address1", typeof(string), true);
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn Address1Column
	{
		get
		{
			return TypedTable.Address1Column;
		}
	}
	
	#region Address1

	[MaxTextLength(50)]
	[DBDataType(typeof(string))]
	public virtual string Address1
	{
		get
		{
			// Gets the interceptor
			string value;
			if(GetInterceptor<string>("Address1",()=>GetAddress1Impl(), out value))
			{
          		return value;
			}
			return GetAddress1Impl();
		}
		set
		{
			if (!SetInterceptor<string>("Address1",value, (v)=>SetAddress1Impl(v)))
			{
				SetAddress1Impl(value);
			}
		}
	}
	private string GetAddress1Impl()
	{
			// The true flag here, on Address2 to Address4, PostCode and ActiveToDate, pairs with
			// the true on each column's EntityColumn.
			return (string)GetColumnValue(this.Address1Column, typeof(string), true);
	}

	private void SetAddress1Impl(string value)
	{
			this.SetColumnValue(this.Address1Column, value);
	}
	
	#endregion
	public static readonly FensaFen.Persistence.EntityColumn Address2EntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CustomsWarehouseSite), "Address2", typeof(string), true);
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn Address2Column
	{
		get
		{
			return TypedTable.Address2Column;
		}
	}
	
	#region Address2

	[MaxTextLength(50)]
	[DBDataType(typeof(string))]
	public virtual string Address2
	{
		get
		{
			// Gets the interceptor
			string value;
			if(GetInterceptor<string>("Address2",()=>GetAddress2Impl(), out value))
			{
          		return value;
			}
			return GetAddress2Impl();
		}
		set
		{
			if (!SetInterceptor<string>("Address2",value, (v)=>SetAddress2Impl(v)))
			{
				SetAddress2Impl(value);
			}
		}
	}
	private string GetAddress2Impl()
	{
			return (string)GetColumnValue(this.Address2Column, typeof(string), true);
	}

	private void SetAddress2Impl(string value)
	{
			this.SetColumnValue(this.Address2Column, value);
	}
	
	#endregion
	public static readonly FensaFen.Persistence.EntityColumn Address3EntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CustomsWarehouseSite), "Address3", typeof(string), true);
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn Address3Column
	{
		get
		{
			return TypedTable.Address3Column;
		}
	}
	
	#region Address3

	[MaxTextLength(50)]
	[DBDataType(typeof(string))]
	public virtual string Address3
	{
		get
		{
			// Gets the interceptor
			string value;
			if(GetInterceptor<string>("Address3",()=>GetAddress3Impl(), out value))
			{
          		return value;
			}
			return GetAddress3Impl();
		}
		set
		{
			if (!SetInterceptor<string>("Address3",value, (v)=>SetAddress3Impl(v)))
			{
				SetAddress3Impl(value);
			}
		}
	}
	private string GetAddress3Impl()
	{
			return (string)GetColumnValue(this.Address3Column, typeof(string), true);
	}

	private void SetAddress3Impl(string value)
	{
			this.SetColumnValue(this.Address3Column, value);
	}
	
	#endregion
	public static readonly FensaFen.Persistence.EntityColumn Address4EntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CustomsWarehouseSite), "Address4", typeof(string), true);
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn Address4Column
	{
		get
		{
			return TypedTable.Address4Column;
		}
	}
	
	#region Address4

	[MaxTextLength(50)]
	[DBDataType(typeof(string))]
	public virtual string Address4
	{
		get
		{
			// Gets the interceptor
			string value;
			if(GetInterceptor<string>("Address4",()=>GetAddress4Impl(), out value))
			{
          		return value;
			}
			return GetAddress4Impl();
		}
		set
		{
			if (!SetInterceptor<string>("Address4",value, (v)=>SetAddress4Impl(v)))
			{
				SetAddress4Impl(value);
			}
		}
	}
	private string GetAddress4Impl()
	{
			return (string)GetColumnValue(this.Address4Column, typeof(string), true);
	}

	private void SetAddress4Impl(string value)
	{
			this.SetColumnValue(this.Address4Column, value);
	}
	
	#endregion
	public static readonly FensaFen.Persistence.EntityColumn PostCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CustomsWarehouseSite), "PostCode", typeof(string), true);
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn PostCodeColumn
	{
		get
		{
			return TypedTable.PostCodeColumn;
		}
	}
	
	#region PostCode

	/// <summary>
	/// PostCode is limited to 9 characters, the shortest limit in this class.
	/// </summary>
	[MaxTextLength(9)]
	[DBDataType(typeof(string))]
	public virtual string PostCode
	{
		get
		{
			// Gets the interceptor
			string value;
			if(GetInterceptor<string>("PostCode",()=>GetPostCodeImpl(), out value))
			{
          		return value;
			}
			return GetPostCodeImpl();
		}
		set
		{
			if (!SetInterceptor<string>("PostCode",value, (v)=>SetPostCodeImpl(v)))
			{
				SetPostCodeImpl(value);
			}
		}
	}
	private string GetPostCodeImpl()
	{
			return (string)GetColumnValue(this.PostCodeColumn, typeof(string), true);
	}

	private void SetPostCodeImpl(string value)
	{
			this.SetColumnValue(this.PostCodeColumn, value);
	}
	
	#endregion
	/// <summary>
	/// A plain bool column declared with a false last flag, so its getter reads with the false
	/// flag.
	/// </summary>
	public static readonly FensaFen.Persistence.EntityColumn AllowCommonStorageEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CustomsWarehouseSite), "AllowCommonStorage", typeof(bool), false);
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn AllowCommonStorageColumn
	{
		get
		{
			return TypedTable.AllowCommonStorageColumn;
		}
	}
	
	#region AllowCommonStorage

	[DBDataType(typeof(bool))]
	public virtual bool AllowCommonStorage
	{
		get
		{
			// Gets the interceptor
			bool value;
			if(GetInterceptor<bool>("AllowCommonStorage",()=>GetAllowCommonStorageImpl(), out value))
			{
          		return value;
			}
			return GetAllowCommonStorageImpl();
		}
		set
		{
			if (!SetInterceptor<bool>("AllowCommonStorage",value, (v)=>SetAllowCommonStorageImpl(v)))
			{
				SetAllowCommonStorageImpl(value);
			}
		}
	}
	private bool GetAllowCommonStorageImpl()
	{
			return (bool)GetColumnValue(this.AllowCommonStorageColumn, typeof(bool), false);
	}

	private void SetAllowCommonStorageImpl(bool value)
	{
			this.SetColumnValue(this.AllowCommonStorageColumn, value);
	}
	
	#endregion
	/// <summary>
	/// Declared with a false last flag and typed as a plain DateTime, unlike ActiveToDate.
	/// </summary>
	public static readonly FensaFen.Persistence.EntityColumn ActiveFromDateEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CustomsWarehouseSite), "ActiveFromDate", typeof(System.DateTime), false);
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn ActiveFromDateColumn
	{
		get
		{
			return TypedTable.ActiveFromDateColumn;
		}
	}
	
	#region ActiveFromDate

	[DBDataType(typeof(System.DateTime))]
	public virtual System.DateTime ActiveFromDate
	{
		get
		{
			// Gets the interceptor
			System.DateTime value;
			if(GetInterceptor<System.DateTime>("ActiveFromDate",()=>GetActiveFromDateImpl(), out value))
			{
          		return value;
			}
			return GetActiveFromDateImpl();
		}
		set
		{
			if (!SetInterceptor<System.DateTime>("ActiveFromDate",value, (v)=>SetActiveFromDateImpl(v)))
			{
				SetActiveFromDateImpl(value);
			}
		}
	}
	private System.DateTime GetActiveFromDateImpl()
	{
			return (System.DateTime)GetColumnValue(this.ActiveFromDateColumn, typeof(System.DateTime), false);
	}

	private void SetActiveFromDateImpl(System.DateTime value)
	{
			this.SetColumnValue(this.ActiveFromDateColumn, value);
	}
	
	#endregion
	/// <summary>
	/// The only date here declared with a true last flag, and its property is
	/// Nullable&lt;DateTime&gt;.
	/// </summary>
	public static readonly FensaFen.Persistence.EntityColumn ActiveToDateEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CustomsWarehouseSite), "ActiveToDate", typeof(System.DateTime), true);
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn ActiveToDateColumn
	{
		get
		{
			return TypedTable.ActiveToDateColumn;
		}
	}
	
	#region ActiveToDate

	/// <summary>
	/// DBDataType names DateTime while the property itself is Nullable&lt;DateTime&gt;.
	/// </summary>
	[DBDataType(typeof(System.DateTime))]
	public virtual System.Nullable<System.DateTime> ActiveToDate
	{
		get
		{
			// Gets the interceptor
			System.Nullable<System.DateTime> value;
			if(GetInterceptor<System.Nullable<System.DateTime>>("ActiveToDate",()=>GetActiveToDateImpl(), out value))
			{
          		return value;
			}
			return GetActiveToDateImpl();
		}
		set
		{
			if (!SetInterceptor<System.Nullable<System.DateTime>>("ActiveToDate",value, (v)=>SetActiveToDateImpl(v)))
			{
				SetActiveToDateImpl(value);
			}
		}
	}
	private System.Nullable<System.DateTime> GetActiveToDateImpl()
	{
			// Cast to Nullable<DateTime>, so a null from GetColumnValue comes back as a null
			// ActiveToDate rather than a cast exception.
			return (System.Nullable<System.DateTime>)GetColumnValue(this.ActiveToDateColumn, typeof(System.DateTime), true);
	}

	private void SetActiveToDateImpl(System.Nullable<System.DateTime> value)
	{
			// Passes the nullable value on unchanged, so null is handed to SetColumnValue as it
			// stands.
			this.SetColumnValue(this.ActiveToDateColumn, value);
	}
	
	#endregion
	/// <summary>
	/// Typed int, read and written through the same interceptor and Impl pattern as the other
	/// columns.
	/// </summary>
	public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CustomsWarehouseSite), "RowVersion", typeof(int), false);
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn RowVersionColumn
	{
		get
		{
			return TypedTable.RowVersionColumn;
		}
	}
	
	#region RowVersion

	[DBDataType(typeof(int))]
	public virtual int RowVersion
	{
		get
		{
			// Gets the interceptor
			int value;
			if(GetInterceptor<int>("RowVersion",()=>GetRowVersionImpl(), out value))
			{
          		return value;
			}
			return GetRowVersionImpl();
		}
		set
		{
			if (!SetInterceptor<int>("RowVersion",value, (v)=>SetRowVersionImpl(v)))
			{
				SetRowVersionImpl(value);
			}
		}
	}
	private int GetRowVersionImpl()
	{
			return (int)GetColumnValue(this.RowVersionColumn, typeof(int), false);
	}

	private void SetRowVersionImpl(int value)
	{
			// A plain write of the given number with no check on its value.
			this.SetColumnValue(this.RowVersionColumn, value);
	}
	
	#endregion
	#endregion

	}





    #endregion CustomsWarehouseSiteDataRow
}
