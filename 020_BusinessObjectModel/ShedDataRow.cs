using System;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Data;
using System.Xml.XPath;


using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// A <see cref="DataRow"/> representing the <see cref="Shed"/> entity.
	/// </summary>
	[Serializable]
	public abstract class ShedDataRow : CYRETIXBusinessObject, IRdbEntity {

		protected ShedDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		/// <summary>
		/// Gets the associated <see cref="ShedDataTable"/>.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new ShedDataTable TypedTable { get { return (ShedDataTable)this.Table; } }

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new System.Type GetTableType(){ return typeof(ShedDataTable); }

		// Other special properties or methods and Rdb-specific methods are exposed only at the concrete DataRow level.

		#region SqlWhereClause (virtual property)

		/// <summary>
		/// Gets or sets the custom SQL WHERE clause used when executing a query against this entity type. <see cref="IRdbEntity"/>
		/// </summary>
		/// <remarks>
		/// This property is intended mainly for internal use by entity queries associated with a <see cref="PersistenceManager"/>.
		/// </remarks>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause { get { return ""; } }

		#endregion

		#region ForceSqlDistinct (virtual property)

		/// <summary>
		/// Indicates whether or not the 'Distinct' keyword should be forced when executing queries associated with this entity. See <see cref="IRdbEntity"/>.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct { get { return false; } }

		#endregion

		#region Navigation Properties

		/// <summary>
		/// Gets the collection of associated <see cref="AgentInventory"/> entities.
		/// </summary>
		/// <remarks>
		/// Related Entity(s): <seealso cref="PersistenceManager" />
		/// <br/>For each related entity, either returned or accessible through this property, the corresponding <see cref="Shed" /> property is set to <c>this</c> (<c>Me</c> in Visual Basic).
		/// <br/><seealso cref="ReadOnlyEntityList{T}" />
		/// <br/><seealso cref="AgentInventory" />
		/// </remarks>
		[RelationProperty("Shed_AgentInventory", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<AgentInventory> AgentInventories {
			get { ReadOnlyEntityList<AgentInventory> result; if(this.GetInterceptor<ReadOnlyEntityList<AgentInventory>>("AgentInventories",  this.GetAgentInventoriesImpl, out result)) return result; return this.GetAgentInventoriesImpl(); }
		}

		private ReadOnlyEntityList<AgentInventory> GetAgentInventoriesImpl()
		{
			return this.GetManagedChildren<AgentInventory>(EntityRelations.Shed_AgentInventory);
		}

		/// <summary>
		/// Gets or sets the associated <see cref="UnLocation"/> entity.
		/// </summary>
		/// <remarks>
		/// Related Entity(s): <seealso cref="PersistenceManager" />
		/// <br/><seealso cref="UnLocation" />
		/// </remarks>
		[RelationProperty("UnLocation_Shed", QueryDirection.ParentQuery)]
		public virtual UnLocation UnLocation {
			get { UnLocation result; if(this.GetInterceptor<UnLocation>("UnLocation",  this.GetUnLocationImpl, out result)) return result; return this.GetUnLocationImpl(); }
			set { if(!this.SetInterceptor<UnLocation>("UnLocation", value, this.SetUnLocationImpl)) this.SetUnLocationImpl(value);}
		}

		private UnLocation GetUnLocationImpl()
		{
			return this.GetParent<UnLocation>(EntityRelations.UnLocation_Shed, this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetUnLocationImpl(UnLocation value)
		{
			if (value == null) {
				this.SetNull(UnLocationIDColumn);
			} else {
				this.SetColumnValue(UnLocationIDColumn,value,value.UnLocationIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("UnLocation"));
		}

		/// <summary>
		/// Gets or sets the associated <see cref="Country"/> entity.
		/// </summary>
		/// <remarks>
		/// Related Entity(s): <seealso cref="PersistenceManager" />
		/// <br/><seealso cref="Country" />
		/// </remarks>
		[RelationProperty("Country_Shed", QueryDirection.ParentQuery)]
		public virtual Country Country {
			get { Country result; if(this.GetInterceptor<Country>("Country",  this.GetCountryImpl, out result)) return result; return this.GetCountryImpl(); }
			set { if(!this.SetInterceptor<Country>("Country", value, this.SetCountryImpl)) this.SetCountryImpl(value);}
		}

		private Country GetCountryImpl()
		{
			return this.GetParent<Country>(EntityRelations.Country_Shed, this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetCountryImpl(Country value)
		{
			if (value == null) {
				this.SetNull(CountryIDColumn);
			} else {
				this.SetColumnValue(CountryIDColumn,value,value.CountryIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("Country"));
		}

		/// <summary>
		/// Gets or sets the associated <see cref="UnLocation"/> entity.
		/// </summary>
		/// <remarks>
		/// Related Entity(s): <seealso cref="PersistenceManager" />
		/// <br/>For each related entity, either returned or accessible through this property, the corresponding <see cref="Shed" /> property is set to <c>this</c> (<c>Me</c> in Visual Basic).
		/// <br/><seealso cref="UnLocation" />
		/// </remarks>
		[RelationProperty("Shed_UnLocation", QueryDirection.ChildQuery)]
		public virtual UnLocation ShedUnLocation {
			get { UnLocation result; if(this.GetInterceptor<UnLocation>("ShedUnLocation",  this.GetShedUnLocationImpl, out result)) return result; return this.GetShedUnLocationImpl(); }
			set { if(!this.SetInterceptor<UnLocation>("ShedUnLocation", value, this.SetShedUnLocationImpl)) this.SetShedUnLocationImpl(value);}
		}

		private UnLocation GetShedUnLocationImpl()
		{
			return this.GetChild<UnLocation>(EntityRelations.Shed_UnLocation, this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetShedUnLocationImpl(UnLocation value)
		{
			if (value == null) {
				this.SetNull(UnLocationIDColumn);
			} else {
				this.SetColumnValue(UnLocationIDColumn,value,value.UnLocationIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("ShedUnLocation"));
		}

		/// <summary>
		/// Gets or sets the associated <see cref="Country"/> entity.
		/// </summary>
		/// <remarks>
		/// Related Entity(s): <seealso cref="PersistenceManager" />
		/// <br/>For each related entity, either returned or accessible through this property, the corresponding <see cref="Shed" /> property is set to <c>this</c> (<c>Me</c> in Visual Basic).
		/// <br/><seealso cref="Country" />
		/// </remarks>
		[RelationProperty("Shed_Country", QueryDirection.ChildQuery)]
		public virtual Country ShedCountry {
			get { Country result; if(this.GetInterceptor<Country>("ShedCountry",  this.GetShedCountryImpl, out result)) return result; return this.GetShedCountryImpl(); }
			set { if(!this.SetInterceptor<Country>("ShedCountry", value, this.SetShedCountryImpl)) this.SetShedCountryImpl(value);}
		}

		private Country GetShedCountryImpl()
		{
			return this.GetChild<Country>(EntityRelations.Shed_Country, this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetShedCountryImpl(Country value)
		{
			if (value == null) {
				this.SetNull(CountryIDColumn);
			} else {
				this.SetColumnValue(CountryIDColumn,value,value.CountryIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("ShedCountry"));
		}

		/// <summary>
		/// Gets the collection of associated <see cref="ErtsInventory"/> entities.
		/// </summary>
		/// <remarks>
		/// Related Entity(s): <seealso cref="PersistenceManager" />
		/// <br/>For each related entity, either returned or accessible through this property, the corresponding <see cref="Shed" /> property is set to <c>this</c> (<c>Me</c> in Visual Basic).
		/// <br/><seealso cref="ReadOnlyEntityList{T}" />
		/// <br/><seealso cref="ErtsInventory" />
		/// </remarks>
		[RelationProperty("Shed_ErtsInventory", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<ErtsInventory> ErtsInventories {
			get { ReadOnlyEntityList<ErtsInventory> result; if(this.GetInterceptor<ReadOnlyEntityList<ErtsInventory>>("ErtsInventories",  this.GetErtsInventoriesImpl, out result)) return result; return this.GetErtsInventoriesImpl(); }
		}

		private ReadOnlyEntityList<ErtsInventory> GetErtsInventoriesImpl()
		{
			return this.GetManagedChildren<ErtsInventory>(EntityRelations.Shed_ErtsInventory);
		}

		#endregion

		#region IdColumn (Property)

		/// <summary>
		/// Gets the entity ID (primary key) column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ShedIDColumn { get { return this.TypedTable.ShedIDColumn; } }

		#endregion

		#region Id (Property)

		/// <summary>
		/// Gets the entity ID (primary key).
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid ShedID {

			get { Guid result; if(this.GetInterceptor<Guid>("ShedID",  this.GetShedIDImpl, out result)) return result; return this.GetShedIDImpl(); }
		}

		private Guid GetShedIDImpl()
		{
			return (Guid)this.GetColumnValue(ShedIDColumn, typeof(Guid), false);
		}

		#endregion

		#region UnLocationID (Property)

		/// <summary>
		/// Gets the UnLocationID column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn UnLocationIDColumn { get { return this.TypedTable.UnLocationIDColumn; } }

		/// <summary>
		/// Gets or sets the value of the <see cref="UnLocationID"/> column.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> UnLocationID {

			get { Nullable<Guid> result; if(this.GetInterceptor<Nullable<Guid>>("UnLocationID",  this.GetUnLocationIDImpl, out result)) return result; return this.GetUnLocationIDImpl(); }
			set { if(!this.SetInterceptor<Nullable<Guid>>("UnLocationID", value, this.SetUnLocationIDImpl)) this.SetUnLocationIDImpl(value);}
		}

		private Nullable<Guid> GetUnLocationIDImpl()
		{
			return (Nullable<Guid>)this.GetColumnValue(UnLocationIDColumn, typeof(Guid), true);
		}

		private void SetUnLocationIDImpl(Nullable<Guid> value)
		{
			this.SetColumnValue(UnLocationIDColumn, value);
		}

		#endregion

		#region CountryID (Property)

		/// <summary>
		/// Gets the CountryID column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CountryIDColumn { get { return this.TypedTable.CountryIDColumn; } }

		/// <summary>
		/// Gets or sets the value of the <see cref="CountryID"/> column.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> CountryID {

			get { Nullable<Guid> result; if(this.GetInterceptor<Nullable<Guid>>("CountryID",  this.GetCountryIDImpl, out result)) return result; return this.GetCountryIDImpl(); }
			set { if(!this.SetInterceptor<Nullable<Guid>>("CountryID", value, this.SetCountryIDImpl)) this.SetCountryIDImpl(value);}
		}

		private Nullable<Guid> GetCountryIDImpl()
		{
			return (Nullable<Guid>)this.GetColumnValue(CountryIDColumn, typeof(Guid), true);
		}

		private void SetCountryIDImpl(Nullable<Guid> value)
		{
			this.SetColumnValue(CountryIDColumn, value);
		}

		#endregion

		#region Code (Property)

		/// <summary>
		/// Gets the Code column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CodeColumn { get { return this.TypedTable.CodeColumn; } }

		/// <summary>
		/// Gets or sets the value of the <see cref="Code"/> column.
		/// </summary>
		[MaxTextLength(3)]
		[DBDataType(typeof(string))]
		public virtual string Code {

			get { string result; if(this.GetInterceptor<string>("Code",  this.GetCodeImpl, out result)) return result; return this.GetCodeImpl(); }
			set { if(!this.SetInterceptor<string>("Code", value, this.SetCodeImpl)) this.SetCodeImpl(value);}
		}

		private string GetCodeImpl()
		{
			return (string)this.GetColumnValue(CodeColumn, typeof(string), false);
		}

		private void SetCodeImpl(string value)
		{
			this.SetColumnValue(CodeColumn, value);
		}

		#endregion

		#region Name (Property)

		/// <summary>
		/// Gets the Name column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NameColumn { get { return this.TypedTable.NameColumn; } }

		/// <summary>
		/// Gets or sets the value of the <see cref="Name"/> column.
		/// </summary>
		[MaxTextLength(100)]
		[DBDataType(typeof(string))]
		public virtual string Name {

			get { string result; if(this.GetInterceptor<string>("Name",  this.GetNameImpl, out result)) return result; return this.GetNameImpl(); }
			set { if(!this.SetInterceptor<string>("Name", value, this.SetNameImpl)) this.SetNameImpl(value);}
		}

		private string GetNameImpl()
		{
			return (string)this.GetColumnValue(NameColumn, typeof(string), true);
		}

		private void SetNameImpl(string value)
		{
			this.SetColumnValue(NameColumn, value);
		}

		#endregion

		#region Email (Property)

		/// <summary>
		/// Gets the Email column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn EmailColumn { get { return this.TypedTable.EmailColumn; } }

		/// <summary>
		/// Gets or sets the value of the <see cref="Email"/> column.
		/// </summary>
		[MaxTextLength(100)]
		[DBDataType(typeof(string))]
		public virtual string Email {

			get { string result; if(this.GetInterceptor<string>("Email",  this.GetEmailImpl, out result)) return result; return this.GetEmailImpl(); }
			set { if(!this.SetInterceptor<string>("Email", value, this.SetEmailImpl)) this.SetEmailImpl(value);}
		}

		private string GetEmailImpl()
		{
			return (string)this.GetColumnValue(EmailColumn, typeof(string), true);
		}

		private void SetEmailImpl(string value)
		{
			this.SetColumnValue(EmailColumn, value);
		}

		#endregion

		#region ShedLocation (Property)

		/// <summary>
		/// Gets the ShedLocation column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ShedLocationColumn { get { return this.TypedTable.ShedLocationColumn; } }

		/// <summary>
		/// Gets or sets the value of the <see cref="ShedLocation"/> column.
		/// </summary>
		[MaxTextLength(3)]
		[DBDataType(typeof(string))]
		public virtual string ShedLocation {

			get { string result; if(this.GetInterceptor<string>("ShedLocation",  this.GetShedLocationImpl, out result)) return result; return this.GetShedLocationImpl(); }
			set { if(!this.SetInterceptor<string>("ShedLocation", value, this.SetShedLocationImpl)) this.SetShedLocationImpl(value);}
		}

		private string GetShedLocationImpl()
		{
			return (string)this.GetColumnValue(ShedLocationColumn, typeof(string), true);
		}

		private void SetShedLocationImpl(string value)
		{
			this.SetColumnValue(ShedLocationColumn, value);
		}

		#endregion

		#region Street1 (Property)

		/// <summary>
		/// Gets the Street1 column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn Street1Column { get { return this.TypedTable.Street1Column; } }

		/// <summary>
		/// Gets or sets the value of the <see cref="Street1"/> column.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string Street1 {

			get { string result; if(this.GetInterceptor<string>("Street1",  this.GetStreet1Impl, out result)) return result; return this.GetStreet1Impl(); }
			set { if(!this.SetInterceptor<string>("Street1", value, this.SetStreet1Impl)) this.SetStreet1Impl(value);}
		}

		private string GetStreet1Impl()
		{
			return (string)this.GetColumnValue(Street1Column, typeof(string), true);
		}

		private void SetStreet1Impl(string value)
		{
			this.SetColumnValue(Street1Column, value);
		}

		#endregion

		#region Street2 (Property)

		/// <summary>
		/// Gets the Street2 column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn Street2Column { get { return this.TypedTable.Street2Column; } }

		/// <summary>
		/// Gets or sets the value of the <see cref="Street2"/> column.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string Street2 {

			get { string result; if(this.GetInterceptor<string>("Street2",  this.GetStreet2Impl, out result)) return result; return this.GetStreet2Impl(); }
			set { if(!this.SetInterceptor<string>("Street2", value, this.SetStreet2Impl)) this.SetStreet2Impl(value);}
		}

		private string GetStreet2Impl()
		{
			return (string)this.GetColumnValue(Street2Column, typeof(string), true);
		}

		private void SetStreet2Impl(string value)
		{
			this.SetColumnValue(Street2Column, value);
		}

		#endregion

		#region Street3 (Property)

		/// <summary>
		/// Gets the Street3 column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn Street3Column { get { return this.TypedTable.Street3Column; } }

		/// <summary>
		/// Gets or sets the value of the <see cref="Street3"/> column.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string Street3 {

			get { string result; if(this.GetInterceptor<string>("Street3",  this.GetStreet3Impl, out result)) return result; return this.GetStreet3Impl(); }
			set { if(!this.SetInterceptor<string>("Street3", value, this.SetStreet3Impl)) this.SetStreet3Impl(value);}
		}

		private string GetStreet3Impl()
		{
			return (string)this.GetColumnValue(Street3Column, typeof(string), true);
		}

		private void SetStreet3Impl(string value)
		{
			this.SetColumnValue(Street3Column, value);
		}

		#endregion

		#region City (Property)

		/// <summary>
		/// Gets the City column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CityColumn { get { return this.TypedTable.CityColumn; } }

		/// <summary>
		/// Gets or sets the value of the <see cref="City"/> column.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string City {

			get { string result; if(this.GetInterceptor<string>("City",  this.GetCityImpl, out result)) return result; return this.GetCityImpl(); }
			set { if(!this.SetInterceptor<string>("City", value, this.SetCityImpl)) this.SetCityImpl(value);}
		}

		private string GetCityImpl()
		{
			return (string)this.GetColumnValue(CityColumn, typeof(string), true);
		}

		private void SetCityImpl(string value)
		{
			this.SetColumnValue(CityColumn, value);
		}

		#endregion

		#region State (Property)

		/// <summary>
		/// Gets the State column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn StateColumn { get { return this.TypedTable.StateColumn; } }

		/// <summary>
		/// Gets or sets the value of the <see cref="State"/> column.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string State {

			get { string result; if(this.GetInterceptor<string>("State",  this.GetStateImpl, out result)) return result; return this.GetStateImpl(); }
			set { if(!this.SetInterceptor<string>("State", value, this.SetStateImpl)) this.SetStateImpl(value);}
		}

		private string GetStateImpl()
		{
			return (string)this.GetColumnValue(StateColumn, typeof(string), true);
		}

		private void SetStateImpl(string value)
		{
			this.SetColumnValue(StateColumn, value);
		}

		#endregion

		#region PostCode (Property)

		/// <summary>
		/// Gets the PostCode column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PostCodeColumn { get { return this.TypedTable.PostCodeColumn; } }

		/// <summary>
		/// Gets or sets the value of the <see cref="PostCode"/> column.
		/// </summary>
		[MaxTextLength(20)]
		[DBDataType(typeof(string))]
		public virtual string PostCode {

			get { string result; if(this.GetInterceptor<string>("PostCode",  this.GetPostCodeImpl, out result)) return result; return this.GetPostCodeImpl(); }
			set { if(!this.SetInterceptor<string>("PostCode", value, this.SetPostCodeImpl)) this.SetPostCodeImpl(value);}
		}

		private string GetPostCodeImpl()
		{
			return (string)this.GetColumnValue(PostCodeColumn, typeof(string), true);
		}

		private void SetPostCodeImpl(string value)
		{
			this.SetColumnValue(PostCodeColumn, value);
		}

		#endregion

		#region Telephone (Property)

		/// <summary>
		/// Gets the Telephone column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn TelephoneColumn { get { return this.TypedTable.TelephoneColumn; } }

		/// <summary>
		/// Gets or sets the value of the <see cref="Telephone"/> column.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string Telephone {

			get { string result; if(this.GetInterceptor<string>("Telephone",  this.GetTelephoneImpl, out result)) return result; return this.GetTelephoneImpl(); }
			set { if(!this.SetInterceptor<string>("Telephone", value, this.SetTelephoneImpl)) this.SetTelephoneImpl(value);}
		}

		private string GetTelephoneImpl()
		{
			return (string)this.GetColumnValue(TelephoneColumn, typeof(string), true);
		}

		private void SetTelephoneImpl(string value)
		{
			this.SetColumnValue(TelephoneColumn, value);
		}

		#endregion

		#region Fax (Property)

		/// <summary>
		/// Gets the Fax column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn FaxColumn { get { return this.TypedTable.FaxColumn; } }

		/// <summary>
		/// Gets or sets the value of the <see cref="Fax"/> column.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string Fax {

			get { string result; if(this.GetInterceptor<string>("Fax",  this.GetFaxImpl, out result)) return result; return this.GetFaxImpl(); }
			set { if(!this.SetInterceptor<string>("Fax", value, this.SetFaxImpl)) this.SetFaxImpl(value);}
		}

		private string GetFaxImpl()
		{
			return (string)this.GetColumnValue(FaxColumn, typeof(string), true);
		}

		private void SetFaxImpl(string value)
		{
			this.SetColumnValue(FaxColumn, value);
		}

		#endregion

		#region Notes (Property)

		/// <summary>
		/// Gets the Notes column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NotesColumn { get { return this.TypedTable.NotesColumn; } }

		/// <summary>
		/// Gets or sets the value of the <see cref="Notes"/> column.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string Notes {

			get { string result; if(this.GetInterceptor<string>("Notes",  this.GetNotesImpl, out result)) return result; return this.GetNotesImpl(); }
			set { if(!this.SetInterceptor<string>("Notes", value, this.SetNotesImpl)) this.SetNotesImpl(value);}
		}

		private string GetNotesImpl()
		{
			return (string)this.GetColumnValue(NotesColumn, typeof(string), true);
		}

		private void SetNotesImpl(string value)
		{
			this.SetColumnValue(NotesColumn, value);
		}

		#endregion

		#region IsActive (Property)

		/// <summary>
		/// Gets the IsActive column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsActiveColumn { get { return this.TypedTable.IsActiveColumn; } }

		/// <summary>
		/// Gets or sets the value of the <see cref="IsActive"/> column.
		/// </summary>
		[DBDataType(typeof(bool))]
		public virtual bool IsActive {

			get { bool result; if(this.GetInterceptor<bool>("IsActive",  this.GetIsActiveImpl, out result)) return result; return this.GetIsActiveImpl(); }
			set { if(!this.SetInterceptor<bool>("IsActive", value, this.SetIsActiveImpl)) this.SetIsActiveImpl(value);}
		}

		private bool GetIsActiveImpl()
		{
			return (bool)this.GetColumnValue(IsActiveColumn, typeof(bool), false);
		}

		private void SetIsActiveImpl(bool value)
		{
			this.SetColumnValue(IsActiveColumn, value);
		}

		#endregion

		#region CreatedOn (Property)

		/// <summary>
		/// Gets the CreatedOn column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedOnColumn { get { return this.TypedTable.CreatedOnColumn; } }

		/// <summary>
		/// Gets or sets the value of the <see cref="CreatedOn"/> column.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime CreatedOn {

			get { DateTime result; if(this.GetInterceptor<DateTime>("CreatedOn",  this.GetCreatedOnImpl, out result)) return result; return this.GetCreatedOnImpl(); }
			set { if(!this.SetInterceptor<DateTime>("CreatedOn", value, this.SetCreatedOnImpl)) this.SetCreatedOnImpl(value);}
		}

		private DateTime GetCreatedOnImpl()
		{
			return (DateTime)this.GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
		}

		private void SetCreatedOnImpl(DateTime value)
		{
			this.SetColumnValue(CreatedOnColumn, value);
		}

		#endregion

		#region CreatedBy (Property)

		/// <summary>
		/// Gets the CreatedBy column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedByColumn { get { return this.TypedTable.CreatedByColumn; } }

		/// <summary>
		/// Gets or sets the value of the <see cref="CreatedBy"/> column.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> CreatedBy {

			get { Nullable<Guid> result; if(this.GetInterceptor<Nullable<Guid>>("CreatedBy",  this.GetCreatedByImpl, out result)) return result; return this.GetCreatedByImpl(); }
			set { if(!this.SetInterceptor<Nullable<Guid>>("CreatedBy", value, this.SetCreatedByImpl)) this.SetCreatedByImpl(value);}
		}

		private Nullable<Guid> GetCreatedByImpl()
		{
			return (Nullable<Guid>)this.GetColumnValue(CreatedByColumn, typeof(Guid), true);
		}

		private void SetCreatedByImpl(Nullable<Guid> value)
		{
			this.SetColumnValue(CreatedByColumn, value);
		}

		#endregion

		#region ModifiedOn (Property)

		/// <summary>
		/// Gets the ModifiedOn column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedOnColumn { get { return this.TypedTable.ModifiedOnColumn; } }

		/// <summary>
		/// Gets or sets the value of the <see cref="ModifiedOn"/> column.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual Nullable<DateTime> ModifiedOn {

			get { Nullable<DateTime> result; if(this.GetInterceptor<Nullable<DateTime>>("ModifiedOn",  this.GetModifiedOnImpl, out result)) return result; return this.GetModifiedOnImpl(); }
			set { if(!this.SetInterceptor<Nullable<DateTime>>("ModifiedOn", value, this.SetModifiedOnImpl)) this.SetModifiedOnImpl(value);}
		}

		private Nullable<DateTime> GetModifiedOnImpl()
		{
			return (Nullable<DateTime>)this.GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
		}

		private void SetModifiedOnImpl(Nullable<DateTime> value)
		{
			this.SetColumnValue(ModifiedOnColumn, value);
		}

		#endregion

		#region ModifiedBy (Property)

		/// <summary>
		/// Gets the ModifiedBy column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedByColumn { get { return this.TypedTable.ModifiedByColumn; } }

		/// <summary>
		/// Gets or sets the value of the <see cref="ModifiedBy"/> column.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> ModifiedBy {

			get { Nullable<Guid> result; if(this.GetInterceptor<Nullable<Guid>>("ModifiedBy",  this.GetModifiedByImpl, out result)) return result; return this.GetModifiedByImpl(); }
			set { if(!this.SetInterceptor<Nullable<Guid>>("ModifiedBy", value, this.SetModifiedByImpl)) this.SetModifiedByImpl(value);}
		}

		private Nullable<Guid> GetModifiedByImpl()
		{
			return (Nullable<Guid>)this.GetColumnValue(ModifiedByColumn, typeof(Guid), true);
		}

		private void SetModifiedByImpl(Nullable<Guid> value)
		{
			this.SetColumnValue(ModifiedByColumn, value);
		}

		#endregion

		#region RowVersion (Property)

		/// <summary>
		/// Gets the RowVersion column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RowVersionColumn { get { return this.TypedTable.RowVersionColumn; } }

		/// <summary>
		/// Gets or sets the value of the <see cref="RowVersion"/> column.
		/// </summary>
		[DBDataType(typeof(int))]
		public virtual int RowVersion {

			get { int result; if(this.GetInterceptor<int>("RowVersion",  this.GetRowVersionImpl, out result)) return result; return this.GetRowVersionImpl(); }
			set { if(!this.SetInterceptor<int>("RowVersion", value, this.SetRowVersionImpl)) this.SetRowVersionImpl(value);}
		}

		private int GetRowVersionImpl()
		{
			return (int)this.GetColumnValue(RowVersionColumn, typeof(int), false);
		}

		private void SetRowVersionImpl(int value)
		{
			this.SetColumnValue(RowVersionColumn, value);
		}

		#endregion

		#region EntityColumn defs

		public static readonly EntityColumn ShedIDEntityColumn = new EntityColumn(typeof(Shed), "ShedID", typeof(Guid), false, true, false, default(DataSourceAccessType));
		public static readonly EntityColumn UnLocationIDEntityColumn = new EntityColumn(typeof(Shed), "UnLocationID", typeof(Guid), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(Shed), "CountryID", typeof(Guid), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(Shed), "Code", typeof(string), false, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(Shed), "Name", typeof(string), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn EmailEntityColumn = new EntityColumn(typeof(Shed), "Email", typeof(string), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn ShedLocationEntityColumn = new EntityColumn(typeof(Shed), "ShedLocation", typeof(string), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn Street1EntityColumn = new EntityColumn(typeof(Shed), "Street1", typeof(string), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn Street2EntityColumn = new EntityColumn(typeof(Shed), "Street2", typeof(string), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn Street3EntityColumn = new EntityColumn(typeof(Shed), "Street3", typeof(string), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(Shed), "City", typeof(string), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(Shed), "State", typeof(string), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn PostCodeEntityColumn = new EntityColumn(typeof(Shed), "PostCode", typeof(string), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn TelephoneEntityColumn = new EntityColumn(typeof(Shed), "Telephone", typeof(string), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn FaxEntityColumn = new EntityColumn(typeof(Shed), "Fax", typeof(string), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(Shed), "Notes", typeof(string), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(Shed), "IsActive", typeof(bool), false, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(Shed), "CreatedOn", typeof(DateTime), false, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(Shed), "CreatedBy", typeof(Guid), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(Shed), "ModifiedOn", typeof(DateTime), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(Shed), "ModifiedBy", typeof(Guid), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Shed), "RowVersion", typeof(int), false, false, false, default(DataSourceAccessType));
		#endregion
	}
}
