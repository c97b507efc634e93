using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	#region NctsItinerary Class

	/// <summary>
	/// Represents one row of data in the <see cref="NctsItineraryDataTable">NctsItinerary</see> table.
	/// </summary>
	[Serializable]
	public sealed partial class NctsItinerary : NctsItineraryDataRow
	{
	  private NctsItinerary() : this(null) { }

    /// <summary>
    /// Create a new instance of a NctsItinerary
    /// </summary>
    /// <param name="pRowBuilder"></param>
    public NctsItinerary(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    internal static NctsItinerary Create(NctsDeclarationHeader nctsDeclarationHeader)
    {
      var itinerary = Create<NctsItinerary>(nctsDeclarationHeader.PersistenceManager); 

      itinerary.NctsDeclarationHeader = nctsDeclarationHeader;

      var itineraryNumber = nctsDeclarationHeader.NctsItineraries.DefaultIfEmpty().Max(x => x.ItineraryNumber + 1);
      itinerary.ItineraryNumber = itineraryNumber;

      return itinerary;
    }
  }
	#endregion

	#region NctsItineraryDataRow Class

	/// <summary>
	/// Represents the base class for an entity. In most cases you should
	/// use <see cref="NctsItinerary"/> in your code instead.
	/// </summary>
	[Serializable]
	public abstract partial class NctsItineraryDataRow : CYRETIXBusinessObject, IRdbEntity
	{
		/// <summary>
		/// Create a new instance of <see cref="NctsItineraryDataRow"/> class.
		/// </summary>
		/// <param name="pRowBuilder"></param>
		protected NctsItineraryDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		#region Properties

		/// <summary>
		/// Return the <see cref="NctsItineraryDataTable"/> that this row belongs
		/// to (or null if this row does not belong to a table).
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public new NctsItineraryDataTable TypedTable { 
		  get { return (NctsItineraryDataTable)Table; } 
		}

		/// <summary>
		/// Return the Type of the associated <see cref="NctsItineraryDataTable"/> subclass.
		/// </summary>
		/// <returns></returns>
		// This method is used by the system to create a new table instance of the corresponding type.
	  [EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType() { return typeof(NctsItineraryDataTable); }

    // Override this property to return dynamically created where clauses
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause
    { get { return ""; } }
    
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct
    { get { return false; } }
    #endregion

		#region Relationships

		/// <summary>
		/// Gets the <see cref="NctsDeclarationHeader"/> object to which this <see cref="NctsItineraryDataRow"/> is related via the
		/// <c>NctsDeclarationHeader_NctsItinerary</c> relation (primary key <c>NctsDeclarationHeader.NctsDeclarationHeaderID</c> field).
		/// </summary>
		/// <value>The related <see cref="NctsDeclarationHeader"/> object, or a NullEntity object if this <see cref="NctsItineraryDataRow"/> is not related to a <see cref="NctsDeclarationHeader"/>.</value>
		/// <remarks>Will throw an <see cref="System.InvalidOperationException"/> if this entity instance is in Detached state (until it is attached).</remarks>

		[RelationProperty( "NctsDeclarationHeader_NctsItinerary" )]
		public virtual NctsDeclarationHeader NctsDeclarationHeader
		{
			get
			{
				NctsDeclarationHeader value;
				if (GetInterceptor<NctsDeclarationHeader>("NctsDeclarationHeader", delegate { return GetNctsDeclarationHeaderImpl(); }, out value))
				{
					return value;
				}
				return GetNctsDeclarationHeaderImpl();
			}
			set
			{
				if (!SetInterceptor<NctsDeclarationHeader>("NctsDeclarationHeader", value, delegate { SetNctsDeclarationHeaderImpl(value); }))
				{
					SetNctsDeclarationHeaderImpl(value);
				}
			}
		}

		private NctsDeclarationHeader GetNctsDeclarationHeaderImpl()
		{
			return GetParent<NctsDeclarationHeader>(EntityRelations.NctsDeclarationHeader_NctsItinerary, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetNctsDeclarationHeaderImpl( NctsDeclarationHeader value )
		{
			if (value == null) SetNull(NctsDeclarationHeaderIDColumn);
			else SetColumnValue(NctsDeclarationHeaderIDColumn, value, value.NctsDeclarationHeaderIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("NctsDeclarationHeader"));
		}


		/// <summary>
		/// Gets the <see cref="Country"/> object to which this <see cref="NctsItineraryDataRow"/> is related via the
		/// <c>Country_NctsItinerary</c> relation (primary key <c>Country.CountryID</c> field).
		/// </summary>
		/// <value>The related <see cref="Country"/> object, or a NullEntity object if this <see cref="NctsItineraryDataRow"/> is not related to a <see cref="Country"/>.</value>
		/// <remarks>Will throw an <see cref="System.InvalidOperationException"/> if this entity instance is in Detached state (until it is attached).</remarks>

		[RelationProperty( "Country_NctsItinerary" )]
		public virtual Country Country
		{
			get
			{
				Country value;
				if (GetInterceptor<Country>("Country", delegate { return GetCountryImpl(); }, out value))
				{
					return value;
				}
				return GetCountryImpl();
			}
			set
			{
				if (!SetInterceptor<Country>("Country", value, delegate { SetCountryImpl(value); }))
				{
					SetCountryImpl(value);
				}
			}
		}

		private Country GetCountryImpl()
		{
			return GetParent<Country>(EntityRelations.Country_NctsItinerary, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetCountryImpl( Country value )
		{
			if (value == null) SetNull(CountryIDColumn);
			else SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("Country"));
		}


		#endregion

		#region Column Properties

		/// <summary>
		/// Gets the <see cref="DataColumn"/> object which corresponds to the <c>NctsItinerary.NctsItineraryID</c>
		/// column in the database (<i>see remarks for further info</i>).
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property is provided for the purpose of generic programming against the
		/// BusinessObjectModel. Application code should reference the following property whenever possible:
		/// <see cref="NctsItineraryID"/>.
		/// </para>
		/// <para>
		/// This property corresponds to the following database element:
		/// table = "NctsItinerary" then column = "NctsItineraryID".
		/// </para>
		/// </remarks>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn NctsItineraryIDColumn
		{
			get { return TypedTable.NctsItineraryIDColumn; }
		}

		/// <summary>
		/// Gets the Nctsitineraryid value of the row.
		/// </summary>
		/// <remarks>
		/// This property corresponds to the following database element:
		/// table = "NctsItinerary" then column = "NctsItineraryID".
		/// </remarks>
		[DBDataType(typeof(Guid))]
		public virtual Guid NctsItineraryID
		{
			 get
			{
				Guid value;
				if (GetInterceptor<Guid>("NctsItineraryID", delegate { return GetNctsItineraryIDImpl(); }, out value))
				{
					return value;
				}
				return GetNctsItineraryIDImpl();
			}
		}

		private Guid GetNctsItineraryIDImpl() { return (Guid)GetColumnValue(NctsItineraryIDColumn, typeof(Guid), false); }

		/// <summary>
		/// Gets the <see cref="DataColumn"/> object which corresponds to the <c>NctsItinerary.NctsDeclarationHeaderID</c>
		/// column in the database (<i>see remarks for further info</i>).
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property is provided for the purpose of generic programming against the
		/// BusinessObjectModel. Application code should reference the following property whenever possible:
		/// <see cref="NctsDeclarationHeaderID"/>.
		/// </para>
		/// <para>
		/// This property corresponds to the following database element:
		/// table = "NctsItinerary" then column = "NctsDeclarationHeaderID".
		/// </para>
		/// </remarks>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn NctsDeclarationHeaderIDColumn
		{
			get { return TypedTable.NctsDeclarationHeaderIDColumn; }
		}

		/// <summary>
		/// Gets or sets the Nctsdeclarationheaderid value of the row.
		/// </summary>
		/// <remarks>
		/// This property corresponds to the following database element:
		/// table = "NctsItinerary" then column = "NctsDeclarationHeaderID".
		/// </remarks>
		[DBDataType(typeof(Guid))]
		public virtual Guid NctsDeclarationHeaderID
		{
			get
			{
				Guid value;
				if (GetInterceptor<Guid>("NctsDeclarationHeaderID", delegate { return GetNctsDeclarationHeaderIDImpl(); }, out value))
				{
					return value;
				}
				return GetNctsDeclarationHeaderIDImpl();
			}
			 set
			{
				if (!SetInterceptor<Guid>("NctsDeclarationHeaderID", value, delegate { SetNctsDeclarationHeaderIDImpl(value); }))
				{
					SetNctsDeclarationHeaderIDImpl(value);
				}
			}

		}

		private Guid GetNctsDeclarationHeaderIDImpl() { return (Guid)GetColumnValue(NctsDeclarationHeaderIDColumn, typeof(Guid), false); }
		private void SetNctsDeclarationHeaderIDImpl(Guid value) { SetColumnValue(NctsDeclarationHeaderIDColumn, value); }


		/// <summary>
		/// Gets the <see cref="DataColumn"/> object which corresponds to the <c>NctsItinerary.CountryID</c>
		/// column in the database (<i>see remarks for further info</i>).
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property is provided for the purpose of generic programming against the
		/// BusinessObjectModel. Application code should reference the following property whenever possible:
		/// <see cref="CountryID"/>.
		/// </para>
		/// <para>
		/// This property corresponds to the following database element:
		/// table = "NctsItinerary" then column = "CountryID".
		/// </para>
		/// </remarks>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CountryIDColumn
		{
			get { return TypedTable.CountryIDColumn; }
		}

		/// <summary>
		/// Gets or sets the Countryid value of the row.
		/// </summary>
		/// <remarks>
		/// This property corresponds to the following database element:
		/// table = "NctsItinerary" then column = "CountryID".
		/// </remarks>
		[DBDataType(typeof(Guid))]
		public virtual Guid CountryID
		{
			get
			{
				Guid value;
				if (GetInterceptor<Guid>("CountryID", delegate { return GetCountryIDImpl(); }, out value))
				{
					return value;
				}
				return GetCountryIDImpl();
			}
			set
			{
				if (!SetInterceptor<Guid>("CountryID", value, delegate { SetCountryIDImpl(value); }))
				{
					SetCountryIDImpl(value);
				}
			}

		}

		private Guid GetCountryIDImpl() { return (Guid)GetColumnValue(CountryIDColumn, typeof(Guid), false); }
		private void SetCountryIDImpl(Guid value) { SetColumnValue(CountryIDColumn, value); }


		/// <summary>
		/// Gets the <see cref="DataColumn"/> object which corresponds to the <c>NctsItinerary.ItineraryNumber</c>
		/// column in the database (<i>see remarks for further info</i>).
		/// </summary>
		/// <remarks>
		/// <para>
		/// This property is provided for the purpose of generic programming against the
		/// BusinessObjectModel. Application code should reference the following property whenever possible:
		/// <see cref="ItineraryNumber"/>.
		/// </para>
		/// <para>
		/// This property corresponds to the following database element:
		/// table = "NctsItinerary" then column = "ItineraryNumber".
		/// </para>
		/// </remarks>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ItineraryNumberColumn
		{
			get { return TypedTable.ItineraryNumberColumn; }
		}

		/// <summary>
		/// Gets or sets the Itinerarynumber value of the row.
		/// </summary>
		/// <remarks>
		/// This property corresponds to the following database element:
		/// table = "NctsItinerary" then column = "ItineraryNumber".
		/// </remarks>
		[DBDataType(typeof(int))]
		public virtual int ItineraryNumber
		{
			get
			{
				int value;
				if (GetInterceptor<int>("ItineraryNumber", delegate { return GetItineraryNumberImpl(); }, out value))
				{
					return value;
				}
				return GetItineraryNumberImpl();
			}
			set
			{
				if (!SetInterceptor<int>("ItineraryNumber", value, delegate { SetItineraryNumberImpl(value); }))
				{
					SetItineraryNumberImpl(value);
				}
			}

		}

		private int GetItineraryNumberImpl() { return (int)GetColumnValue(ItineraryNumberColumn, typeof(int), false); }
		private void SetItineraryNumberImpl(int value) { SetColumnValue(ItineraryNumberColumn, value); }


		#endregion

		#region EntityColumns

		/// <summary>
		/// Provides information about the underlying schema. This field is read-only.
		/// </summary>
		public static readonly EntityColumn NctsItineraryIDEntityColumn = new EntityColumn(typeof(NctsItinerary), "NctsItineraryID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Provides information about the underlying schema. This field is read-only.
		/// </summary>
		public static readonly EntityColumn NctsDeclarationHeaderIDEntityColumn = new EntityColumn(typeof(NctsItinerary), "NctsDeclarationHeaderID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Provides information about the underlying schema. This field is read-only.
		/// </summary>
		public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(NctsItinerary), "CountryID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Provides information about the underlying schema. This field is read-only.
		/// </summary>
		public static readonly EntityColumn ItineraryNumberEntityColumn = new EntityColumn(typeof(NctsItinerary), "ItineraryNumber", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
	}

	#endregion
}
