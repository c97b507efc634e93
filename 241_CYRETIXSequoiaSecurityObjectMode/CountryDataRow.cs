using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence.Rdb;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	/// <summary>
	/// Base class for Country <see cref="Entity"/> 
	/// </summary>
	/// <remarks>
	/// <para>
	/// This class implements the <see cref="IRdbEntity"/> interface. 
	/// The <see cref="IRdbEntity"/> interface abstracts the relational 
	/// aspects of an <see cref="Entity"/>. It extends the
	/// <see cref="IEntity"/> interface with constructors designed to work 
	/// with ADO.NET DataRow and DataRowBuilder types. 
	/// </para>
	/// <para>
	/// This class is generated from <c>Country.netdx</c> and 
	/// is used to provide <see cref="Entity"/> 
	/// functionality. See <see cref="Country"/> for 
	/// the target class created for use in client code.
	/// </para>
	/// </remarks>
	/// <seealso cref="Country"/>
	/// <seealso cref="Entity"/>
	/// <seealso cref="CountryDataTable"/>
	[Serializable]
	public abstract class CountryDataRow : CyretixBusinessObject, IRdbEntity
	{

		#region Constructors

		/// <summary>
		/// Constructs a new instance of the Country class.
		/// </summary>
		/// <param name="pRowBuilder">A row builder, obtained from the <see cref="DataTable"/>.</param>
		protected CountryDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets a strongly typed version of the <see cref="Entity.Table"/> property.
		/// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public CountryDataTable TypedTable { get { return (CountryDataTable)Table; } }	

        /// <summary>
        /// Gets the <see cref="System.Type"/> of this entity's <see cref="FensaFen.Persistence.Rdb.RdbTable"/>
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new Type GetTableType() { return typeof(CountryDataTable); }
        #endregion

		#region SQL Generation
        /// <summary>
        /// Gets the SQL WHERE clause for query results, usually key comparison as entity data source is stored procedure.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause { get { return ""; } }

        /// <summary>
        /// Gets a value indicating whether the generated SELECT clause must  be <see langword="DISTINCT" />.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct { get { return false; } }
		#endregion

		#region Relation Methods 

		/// <summary> 
		/// Gets the <see cref="ManagedEntityCollection{UnLocation}"/> containing all 
		/// related <see cref="UnLocation"/> where <see cref="UnLocation.ParentCountryID"/> equals this Country.<see cref="CountryID"/>.
		/// </summary>
		/// <remarks>
		/// The manager related to this Country will be used to perform the query. If this object is not managed when 
		/// this method is called, a new query is performed each time.
		/// This is <see cref="RelationDirection.OneToMany"/> relation.
		/// </remarks>
		/// <returns>The <see cref="ManagedEntityCollection{UnLocation}"/> of related <see cref="UnLocation"/> entities.</returns>
		[RelationProperty("Country_UnLocation", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<UnLocation> UnLocations {
		    get {
		    	ReadOnlyEntityList<UnLocation> interceptedValue;
		        if (GetInterceptor<ReadOnlyEntityList<UnLocation>>("UnLocations", () => GetUnLocationsImpl(), out interceptedValue)) {
		            return interceptedValue;
		        }
		        return GetUnLocationsImpl();
		    }
		}

		private ReadOnlyEntityList<UnLocation> GetUnLocationsImpl() { return GetManagedChildren<UnLocation>(EntityRelations.Country_UnLocation); }

		/// <summary> 
		/// Gets the <see cref="ManagedEntityCollection{Agent}"/> containing all 
		/// related <see cref="Agent"/> where <see cref="Agent.ParentCountryID"/> equals this Country.<see cref="CountryID"/>.
		/// </summary>
		/// <remarks>
		/// The manager related to this Country will be used to perform the query. If this object is not managed when 
		/// this method is called, a new query is performed each time.
		/// This is <see cref="RelationDirection.OneToMany"/> relation.
		/// </remarks>
		/// <returns>The <see cref="ManagedEntityCollection{Agent}"/> of related <see cref="Agent"/> entities.</returns>
		[RelationProperty("Country_Agent", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<Agent> Agents {
		    get {
		    	ReadOnlyEntityList<Agent> interceptedValue;
		        if (GetInterceptor<ReadOnlyEntityList<Agent>>("Agents", () => GetAgentsImpl(), out interceptedValue)) {
		            return interceptedValue;
		        }
		        return GetAgentsImpl();
		    }
		}

		private ReadOnlyEntityList<Agent> GetAgentsImpl() { return GetManagedChildren<Agent>(EntityRelations.Country_Agent); }



		#endregion

		#region Column Accessors

		/// <summary>
		/// Gets the <see cref="DataColumn"/> containing this Country's CountryID value.
		/// </summary>
		/// <seealso cref="CountryID"/>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CountryIDColumn { get { return TypedTable.CountryIDColumn; } }

		/// <summary>
		/// Gets the CountryID for this Country.
		/// </summary>
		/// <value>
		/// A <see cref="System.Guid"/> CountryID value. CountryID must not be <see langword="null" />. 
		/// </value>
        [DBDataType(typeof(Guid))]
		public virtual System.Guid CountryID {
		    get {
		    	System.Guid interceptedValue;
		        if (GetInterceptor<System.Guid>("CountryID", () => GetCountryIDImpl(), out interceptedValue)) {
		            return interceptedValue;
		        }
		        return GetCountryIDImpl();
		    }
		}

		private System.Guid GetCountryIDImpl() {
			return (System.Guid)GetColumnValue(CountryIDColumn, typeof(System.Guid), false);
		}


		/// <summary>
		/// Gets the <see cref="DataColumn"/> containing this Country's CountryName value.
		/// </summary>
		/// <seealso cref="CountryName"/>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CountryNameColumn { get { return TypedTable.CountryNameColumn; } }

		/// <summary>
		/// Gets or sets the CountryName for this Country.
		/// </summary>
		/// <value>
		/// A <see cref="System.String"/> CountryName value. 
		/// </value>
		/// <exception cref="StrongTypingException">
		/// CountryName is set to <see langword="null" />.
		/// </exception>
        [MaxTextLength(50)]
        [DBDataType(typeof(string))]
		public virtual string CountryName {
		    get {
		    	string interceptedValue;
		        if (GetInterceptor<string>("CountryName", () => GetCountryNameImpl(), out interceptedValue)) {
		            return interceptedValue;
		        }
		        return GetCountryNameImpl();
		    }
		    set {
		        if (!SetInterceptor<string>("CountryName", value, SetCountryNameImpl)) {
		            SetCountryNameImpl(value);
		        }
		    }
		}

		private string GetCountryNameImpl() {
			return (string)GetColumnValue(CountryNameColumn, typeof(string), false);
		}

		private void SetCountryNameImpl(string value) {
			SetColumnValue(CountryNameColumn, value);
		}

		/// <summary>
		/// Gets the <see cref="DataColumn"/> containing this Country's IsoCode value.
		/// </summary>
		/// <seealso cref="IsoCode"/>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn IsoCodeColumn { get { return TypedTable.IsoCodeColumn; } }

		/// <summary>
		/// Gets or sets the IsoCode for this Country.
		/// </summary>
		/// <value>
		/// A <see cref="System.String"/> IsoCode value. 
		/// </value>
		/// <exception cref="StrongTypingException">
		/// IsoCode is set to <see langword="null" />.
		/// </exception>
        [MaxTextLength(2)]
        [DBDataType(typeof(string))]
		public virtual string IsoCode {
		    get {
		    	string interceptedValue;
		        if (GetInterceptor<string>("IsoCode", () => GetIsoCodeImpl(), out interceptedValue)) {
		            return interceptedValue;
		        }
		        return GetIsoCodeImpl();
		    }
		    set {
		        if (!SetInterceptor<string>("IsoCode", value, SetIsoCodeImpl)) {
		            SetIsoCodeImpl(value);
		        }
		    }
		}

		private string GetIsoCodeImpl() {
			return (string)GetColumnValue(IsoCodeColumn, typeof(string), false);
		}

		private void SetIsoCodeImpl(string value) {
			SetColumnValue(IsoCodeColumn, value);
		}

		/// <summary>
		/// Gets the <see cref="DataColumn"/> containing this Country's CreatedOn value.
		/// </summary>
		/// <seealso cref="CreatedOn"/>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CreatedOnColumn { get { return TypedTable.CreatedOnColumn; } }

		/// <summary>
		/// Gets or sets the CreatedOn for this Country.
		/// </summary>
		/// <value>
		/// A <see cref="System.DateTime"/> CreatedOn value. 
		/// </value>
		/// <exception cref="StrongTypingException">
		/// CreatedOn is set to <see langword="null" />.
		/// </exception>
        [DBDataType(typeof(DateTime))]
		public virtual DateTime CreatedOn {
		    get {
		    	DateTime interceptedValue;
		        if (GetInterceptor<DateTime>("CreatedOn", () => GetCreatedOnImpl(), out interceptedValue)) {
		            return interceptedValue;
		        }
		        return GetCreatedOnImpl();
		    }
		    set {
		        if (!SetInterceptor<DateTime>("CreatedOn", value, SetCreatedOnImpl)) {
		            SetCreatedOnImpl(value);
		        }
		    }
		}

		private DateTime GetCreatedOnImpl() {
			return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
		}

		private void SetCreatedOnImpl(DateTime value) {
			SetColumnValue(CreatedOnColumn, value);
		}

		/// <summary>
		/// Gets the <see cref="DataColumn"/> containing this Country's CreatedByID value.
		/// </summary>
		/// <seealso cref="CreatedByID"/>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CreatedByIDColumn { get { return TypedTable.CreatedByIDColumn; } }

		/// <summary>
		/// Gets or sets the CreatedByID for this Country.
		/// </summary>
		/// <value>
		/// A <see cref="System.Guid"/> CreatedByID value. 
		/// </value>
        [DBDataType(typeof(Guid))]
		public virtual System.Guid? CreatedByID {
		    get {
		    	System.Guid? interceptedValue;
		        if (GetInterceptor<System.Guid?>("CreatedByID", () => GetCreatedByIDImpl(), out interceptedValue)) {
		            return interceptedValue;
		        }
		        return GetCreatedByIDImpl();
		    }
		    set {
		        if (!SetInterceptor<System.Guid?>("CreatedByID", value, SetCreatedByIDImpl)) {
		            SetCreatedByIDImpl(value);
		        }
		    }
		}

		private System.Guid? GetCreatedByIDImpl() {
			return (System.Guid?)GetColumnValue(CreatedByIDColumn, typeof(System.Guid), true);
		}

		private void SetCreatedByIDImpl(System.Guid? value) {
			SetColumnValue(CreatedByIDColumn, value);
		}

		/// <summary>
		/// Gets the <see cref="DataColumn"/> containing this Country's ModifiedOn value.
		/// </summary>
		/// <seealso cref="ModifiedOn"/>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ModifiedOnColumn { get { return TypedTable.ModifiedOnColumn; } }

		/// <summary>
		/// Gets or sets the ModifiedOn for this Country.
		/// </summary>
		/// <value>
		/// A <see cref="System.DateTime"/> ModifiedOn value. 
		/// </value>
        [DBDataType(typeof(DateTime))]
		public virtual DateTime? ModifiedOn {
		    get {
		    	DateTime? interceptedValue;
		        if (GetInterceptor<DateTime?>("ModifiedOn", () => GetModifiedOnImpl(), out interceptedValue)) {
		            return interceptedValue;
		        }
		        return GetModifiedOnImpl();
		    }
		    set {
		        if (!SetInterceptor<DateTime?>("ModifiedOn", value, SetModifiedOnImpl)) {
		            SetModifiedOnImpl(value);
		        }
		    }
		}

		private DateTime? GetModifiedOnImpl() {
			return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
		}

		private void SetModifiedOnImpl(DateTime? value) {
			SetColumnValue(ModifiedOnColumn, value);
		}

		/// <summary>
		/// Gets the <see cref="DataColumn"/> containing this Country's ModifiedByID value.
		/// </summary>
		/// <seealso cref="ModifiedByID"/>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ModifiedByIDColumn { get { return TypedTable.ModifiedByIDColumn; } }

		/// <summary>
		/// Gets or sets the ModifiedByID for this Country.
		/// </summary>
		/// <value>
		/// A <see cref="System.Guid"/> ModifiedByID value. 
		/// </value>
        [DBDataType(typeof(Guid))]
		public virtual System.Guid? ModifiedByID {
		    get {
		    	System.Guid? interceptedValue;
		        if (GetInterceptor<System.Guid?>("ModifiedByID", () => GetModifiedByIDImpl(), out interceptedValue)) {
		            return interceptedValue;
		        }
		        return GetModifiedByIDImpl();
		    }
		    set {
		        if (!SetInterceptor<System.Guid?>("ModifiedByID", value, SetModifiedByIDImpl)) {
		            SetModifiedByIDImpl(value);
		        }
		    }
		}

		private System.Guid? GetModifiedByIDImpl() {
			return (System.Guid?)GetColumnValue(ModifiedByIDColumn, typeof(System.Guid), true);
		}

		private void SetModifiedByIDImpl(System.Guid? value) {
			SetColumnValue(ModifiedByIDColumn, value);
		}

		/// <summary>
		/// Gets the <see cref="DataColumn"/> containing this Country's RowVersion value.
		/// </summary>
		/// <seealso cref="RowVersion"/>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

		/// <summary>
		/// Gets or sets the RowVersion for this Country.
		/// </summary>
		/// <value>
		/// A <see cref="System.Int32"/> RowVersion value. 
		/// </value>
		/// <exception cref="StrongTypingException">
		/// RowVersion is set to <see langword="null" />.
		/// </exception>
        [DBDataType(typeof(int))]
		public virtual int RowVersion {
		    get {
		    	int interceptedValue;
		        if (GetInterceptor<int>("RowVersion", () => GetRowVersionImpl(), out interceptedValue)) {
		            return interceptedValue;
		        }
		        return GetRowVersionImpl();
		    }
		    set {
		        if (!SetInterceptor<int>("RowVersion", value, SetRowVersionImpl)) {
		            SetRowVersionImpl(value);
		        }
		    }
		}

		private int GetRowVersionImpl() {
			return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
		}

		private void SetRowVersionImpl(int value) {
			SetColumnValue(RowVersionColumn, value);
		}
		#endregion

		#region IEntityColumns

		/// <summary>
		/// EntityColumn for CountryID property
		/// </summary>
		public readonly static EntityColumn CountryIDEntityColumn = 
		    new EntityColumn(typeof(Country), "CountryID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
   		/// <summary>
		/// EntityColumn for CountryName property
		/// </summary>
		public readonly static EntityColumn CountryNameEntityColumn = 
		    new EntityColumn(typeof(Country),  "CountryName", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
   		/// <summary>
		/// EntityColumn for IsoCode property
		/// </summary>
		public readonly static EntityColumn IsoCodeEntityColumn = 
		    new EntityColumn(typeof(Country),  "IsoCode", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
   		/// <summary>
		/// EntityColumn for CreatedOn property
		/// </summary>
		public readonly static EntityColumn CreatedOnEntityColumn = 
		    new EntityColumn(typeof(Country),  "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
   		/// <summary>
		/// EntityColumn for CreatedByID property
		/// </summary>
		public readonly static EntityColumn CreatedByIDEntityColumn = 
		    new EntityColumn(typeof(Country),  "CreatedByID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
   		/// <summary>
		/// EntityColumn for ModifiedOn property
		/// </summary>
		public readonly static EntityColumn ModifiedOnEntityColumn = 
		    new EntityColumn(typeof(Country),  "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
   		/// <summary>
		/// EntityColumn for ModifiedByID property
		/// </summary>
		public readonly static EntityColumn ModifiedByIDEntityColumn = 
		    new EntityColumn(typeof(Country),  "ModifiedByID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
   		/// <summary>
		/// EntityColumn for RowVersion property
		/// </summary>
		public readonly static EntityColumn RowVersionEntityColumn = 
		    new EntityColumn(typeof(Country),  "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
	}
}
