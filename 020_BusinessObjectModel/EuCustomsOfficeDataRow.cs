/*
 * Typed data-row layer under EuCustomsOffice. Each column gets a DataColumn accessor taken from
 * the typed table and a value property. The parent Country and the child
 * NctsUnloadingRemarksHeader list get relation properties. Every property getter and setter first
 * calls GetInterceptor or SetInterceptor with its property name and its private Impl method. It
 * runs that Impl itself only when the interceptor does not handle the call. The Impl methods read
 * and write the row through GetColumnValue, SetColumnValue and SetNull. Static EntityColumn fields
 * at the end repeat each column's name, type and flags.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Common;


namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Provides for typed access into an <see cref="EuCustomsOffice"/>.
	/// </summary>
	[Serializable]
	public abstract class EuCustomsOfficeDataRow : CYRETIXBusinessObject, IRdbEntity
	{
		/// <summary>
		/// For internal use only!
		/// </summary>
		protected EuCustomsOfficeDataRow (DataRowBuilder pRowBuilder) : base (pRowBuilder) {}

		/// <summary>
		/// Provides access to the typed <see cref="EuCustomsOfficeDataTable"/> for this entity. 
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public new EuCustomsOfficeDataTable TypedTable
		{
			// The cast assumes the row belongs to an EuCustomsOfficeDataTable. Every Column
			// accessor below goes through this property, so a row in any other table type makes
			// them throw InvalidCastException.
			get { return (EuCustomsOfficeDataTable)Table; }
		}
	
		/// <exclude />
		[EditorBrowsable(EditorBrowsableState.Advanced )]
		public static new Type GetTableType()
		{
			// Static counterpart of TypedTable, hiding the base member with new. It gives the
			// table type without needing a row instance.
			return typeof(EuCustomsOfficeDataTable);
		}

		#region Sql Clauses

		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause
		{
			// Returns an empty clause, so this type adds no filter of its own. It is virtual, but
			// EuCustomsOffice does not override it.
			get { return ""; }
		}

		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct 
		{
			// Fixed at false and, like SqlWhereClause, not overridden by EuCustomsOffice.
			get { return false; }
		}
		#endregion

		#region Relations
	
		/// <summary>
		/// Gets or sets the <see cref="Country"/> related to this <see cref="EuCustomsOffice"/>.
		/// </summary>
		[RelationProperty("Country_EuCustomsOffice", QueryDirection.ParentQuery)]
		public virtual Country Country
		{
			// Pattern shared by every property in this class. The interceptor is asked first with
			// the property name and the Impl delegate. If it returns true, its out value is
			// returned as is, even when null. Otherwise the Impl does the real lookup.
			get
			{
				Country lvEntity;
				if (GetInterceptor<Country>("Country", this.GetCountryImpl, out lvEntity)) return lvEntity;
				return GetCountryImpl();
			}
			set
			{
				// SetCountryImpl runs here only when SetInterceptor returns false. When the
				// interceptor handles the call, this setter does not run the Impl a second time.
				if (!SetInterceptor<Country>("Country", value, this.SetCountryImpl))
					SetCountryImpl(value);
			}
		}

        private Country GetCountryImpl()
		{
			// Walks the Country_EuCustomsOffice relation, the same name the RelationProperty
			// attribute declares as a ParentQuery. It uses the manager's DefaultQueryStrategy on
			// each call.
			return GetParent<Country>(EntityRelations.Country_EuCustomsOffice, PersistenceManager.DefaultQueryStrategy);
		}
	
		private void SetCountryImpl(Country value)
		{
            // Assigning null clears the foreign key with SetNull. Otherwise the parent is passed
            // with its own CountryIDColumn, so this row's CountryIDColumn is written and the
            // CountryID property reads the new value.
            if (value == null) SetNull(CountryIDColumn);
			else SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);
			// The change event for "Country" is raised after either branch, including when null is
			// assigned. The CountryID setter makes no such call of its own.
			OnPropertyChanged(new PropertyChangedEventArgs("Country"));
		}

		/// <summary>
		/// Returns a list of <see cref="NctsUnloadingRemarksHeader"/> related to this <see cref="EuCustomsOffice"/> through the "EuCustomsOffice_NctsUnloadingRemarksHeader" relation.
		/// </summary>
		[RelationProperty("EuCustomsOffice_NctsUnloadingRemarksHeader", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<NctsUnloadingRemarksHeader> NctsUnloadingRemarksHeaders
		{
			get 
			{
				ReadOnlyEntityList<NctsUnloadingRemarksHeader> lvEntities;
				// Read-only relation: there is no setter, and the list type is ReadOnlyEntityList.
				// The interceptor may supply the whole list before the child query runs.
				if (GetInterceptor<ReadOnlyEntityList<NctsUnloadingRemarksHeader>>("NctsUnloadingRemarksHeaders", this.GetNctsUnloadingRemarksHeadersImpl, out lvEntities))
					return lvEntities;
				return GetNctsUnloadingRemarksHeadersImpl();
			}
		}

		private ReadOnlyEntityList<NctsUnloadingRemarksHeader> GetNctsUnloadingRemarksHeadersImpl()
		{
			// Loads children through the EuCustomsOffice_NctsUnloadingRemarksHeader relation,
			// declared as a ChildQuery in the attribute above. No query strategy is passed here,
			// unlike the Country lookup.
			return GetManagedChildren<NctsUnloadingRemarksHeader>(EntityRelations.EuCustomsOffice_NctsUnloadingRemarksHeader);							
		}

		#endregion Relations

		#region Columns
        /// <summary>
		/// Maps to the underlying <see cref="DataColumn"/>.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn EuCustomsOfficeIDColumn
		{
			// Column accessors look the column up on TypedTable on every call instead of caching
			// it. They need the row to stay attached to its typed table.
			get {return TypedTable.EuCustomsOfficeIDColumn;}
		}


        /// <summary>
		/// Returns the value of the underlying <see cref="DataColumn"/>.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid EuCustomsOfficeID
		{
			// Getter only, so the ID cannot be set through this class. Its EntityColumn is the
			// only one whose fifth argument is true.
			get 
			{
				Guid lvValue;
				if (GetInterceptor<Guid>("EuCustomsOfficeID", this.GetEuCustomsOfficeIDImpl, out lvValue))
					return lvValue;
				return GetEuCustomsOfficeIDImpl(); 
			}
		}

        private Guid GetEuCustomsOfficeIDImpl()
		{
			 // The false flag matches the fourth argument of EuCustomsOfficeIDEntityColumn. The
			 // result is unboxed directly to Guid.
			 return (Guid)GetColumnValue(EuCustomsOfficeIDColumn, typeof(Guid), false);
		} 


        /// <summary>
		/// Maps to the underlying <see cref="DataColumn"/>.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CountryIDColumn
		{
			get {return TypedTable.CountryIDColumn;}
		}


        /// <summary>
		/// Returns the value of the underlying <see cref="DataColumn"/>.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? CountryID
		{
			// Reads and writes the same column that the Country relation property writes. Setting
			// either one changes what the other reports.
			get 
			{
				Guid? lvValue;
				if (GetInterceptor<Guid?>("CountryID", this.GetCountryIDImpl, out lvValue))
					return lvValue;
				return GetCountryIDImpl(); 
			}
			set 
			{
				if (!SetInterceptor<Guid?>("CountryID", value, this.SetCountryIDImpl))
					SetCountryIDImpl(value);
			}
		}

        private Guid? GetCountryIDImpl()
		{
			 // The element type Guid is passed instead of Guid?, and the result is cast to Guid?.
			 // The true flag matches the nullable CountryIDEntityColumn. Every nullable property
			 // below follows this same pairing.
			 return (Guid?)GetColumnValue(CountryIDColumn, typeof(Guid), true);
		}

		private void SetCountryIDImpl(Guid? value)
		{
			// Unlike SetCountryImpl, a null here goes to SetColumnValue rather than SetNull. No
			// change event for "Country" is raised.
			SetColumnValue(CountryIDColumn, value);
		} 


        /// <summary>
		/// Maps to the underlying <see cref="DataColumn"/>.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CustomsOfficeReferenceColumn
		{
			get {return TypedTable.CustomsOfficeReferenceColumn;}
		}

		/// <summary>
		/// Returns the value of the underlying <see cref="DataColumn"/>.
		/// </summary>
		[MaxTextLength(8), DBDataType(typeof(string))]
		public virtual  string CustomsOfficeReference
		{
			// EuCustomsOffice overrides this property, and its ToString and IsMemberOfCountryGroup
			// read it. Because the override calls base, this interceptor path still runs for those
			// reads.
			get
			{
				string lvValue;
				if (GetInterceptor<string>("CustomsOfficeReference", this.GetCustomsOfficeReferenceImpl, out lvValue))
					return lvValue;
				return GetCustomsOfficeReferenceImpl(); 
			}
			set 
			{
				// MaxTextLength(8) is only an attribute on the property. This setter and
				// SetCustomsOfficeReferenceImpl do no length check themselves.
				if (!SetInterceptor<string>("CustomsOfficeReference", value, this.SetCustomsOfficeReferenceImpl))
					SetCustomsOfficeReferenceImpl(value);
			}
		}

		private string GetCustomsOfficeReferenceImpl()
		{
			 // Flag false: this reference is one of the non-nullable text columns, along with
			 // MainOfficeReference, HigherAuthorityReference and Name.
			 return (string)GetColumnValue(CustomsOfficeReferenceColumn, typeof(string), false);
		}

        private void SetCustomsOfficeReferenceImpl(string value)
		{
			SetColumnValue(CustomsOfficeReferenceColumn, value);
		} 


        /// <summary>
		/// Maps to the underlying <see cref="DataColumn"/>.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn MainOfficeReferenceColumn
		{
			get {return TypedTable.MainOfficeReferenceColumn;}
		}

		/// <summary>
		/// Returns the value of the underlying <see cref="DataColumn"/>.
		/// </summary>
		[MaxTextLength(8), DBDataType(typeof(string))]
		public virtual  string MainOfficeReference
		{
			// Also overridden in EuCustomsOffice purely for its grid attribute. The value still
			// flows through this interceptor pair.
			get
			{
				string lvValue;
				if (GetInterceptor<string>("MainOfficeReference", this.GetMainOfficeReferenceImpl, out lvValue))
					return lvValue;
				return GetMainOfficeReferenceImpl(); 
			}
			set 
			{
				if (!SetInterceptor<string>("MainOfficeReference", value, this.SetMainOfficeReferenceImpl))
					SetMainOfficeReferenceImpl(value);
			}
		}

		private string GetMainOfficeReferenceImpl()
		{
			 // The flag is false, matching the fourth argument of MainOfficeReferenceEntityColumn.
			 return (string)GetColumnValue(MainOfficeReferenceColumn, typeof(string), false);
		}

        private void SetMainOfficeReferenceImpl(string value)
		{
			SetColumnValue(MainOfficeReferenceColumn, value);
		} 


        /// <summary>
		/// Maps to the underlying <see cref="DataColumn"/>.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HigherAuthorityReferenceColumn
		{
			get {return TypedTable.HigherAuthorityReferenceColumn;}
		}

		/// <summary>
		/// Returns the value of the underlying <see cref="DataColumn"/>.
		/// </summary>
		[MaxTextLength(8), DBDataType(typeof(string))]
		public virtual  string HigherAuthorityReference
		{
			// Same 8-character attribute and same pass-through override as MainOfficeReference.
			get
			{
				string lvValue;
				if (GetInterceptor<string>("HigherAuthorityReference", this.GetHigherAuthorityReferenceImpl, out lvValue))
					return lvValue;
				return GetHigherAuthorityReferenceImpl(); 
			}
			set 
			{
				if (!SetInterceptor<string>("HigherAuthorityReference", value, this.SetHigherAuthorityReferenceImpl))
					SetHigherAuthorityReferenceImpl(value);
			}
		}

		private string GetHigherAuthorityReferenceImpl()
		{
			 // The flag is false, matching HigherAuthorityReferenceEntityColumn.
			 return (string)GetColumnValue(HigherAuthorityReferenceColumn, typeof(string), false);
		}

        private void SetHigherAuthorityReferenceImpl(string value)
		{
			SetColumnValue(HigherAuthorityReferenceColumn, value);
		} 


        /// <summary>
		/// Maps to the underlying <see cref="DataColumn"/>.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NameColumn
		{
			get {return TypedTable.NameColumn;}
		}

		/// <summary>
		/// Returns the value of the underlying <see cref="DataColumn"/>.
		/// </summary>
		[MaxTextLength(75), DBDataType(typeof(string))]
		public virtual  string Name
		{
			// Name carries MaxTextLength(75), the largest of the text columns here.
			// EuCustomsOffice overrides it for the grid.
			get
			{
				string lvValue;
				if (GetInterceptor<string>("Name", this.GetNameImpl, out lvValue))
					return lvValue;
				return GetNameImpl(); 
			}
			set 
			{
				if (!SetInterceptor<string>("Name", value, this.SetNameImpl))
					SetNameImpl(value);
			}
		}

		private string GetNameImpl()
		{
			 // Flag false: Name is declared non-nullable in NameEntityColumn.
			 return (string)GetColumnValue(NameColumn, typeof(string), false);
		}

        private void SetNameImpl(string value)
		{
			SetColumnValue(NameColumn, value);
		} 

		/// <summary>
		/// Maps to the underlying <see cref="DataColumn"/>.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn Street1Column
		{
			get {return TypedTable.Street1Column;}
		}

		/// <summary>
		/// Returns the value of the underlying <see cref="DataColumn"/>.
		/// </summary>
		[MaxTextLength(50), DBDataType(typeof(string))]
		public virtual  string Street1
		{
			// Street1 starts the optional address and contact columns: City, PostCode,
			// TelephoneNumber, FaxNumber and EmailAddress. Each of these reads with the flag set
			// to true.
			get
			{
				string lvValue;
				if (GetInterceptor<string>("Street1", this.GetStreet1Impl, out lvValue))
					return lvValue;
				return GetStreet1Impl(); 
			}
			set 
			{
				if (!SetInterceptor<string>("Street1", value, this.SetStreet1Impl))
					SetStreet1Impl(value);
			}
		}

		private string GetStreet1Impl()
		{
			 // Flag true, matching the nullable Street1EntityColumn. Contrast Name, which passes
			 // false.
			 return (string)GetColumnValue(Street1Column, typeof(string), true);
		}

        private void SetStreet1Impl(string value)
		{
			SetColumnValue(Street1Column, value);
		} 

		/// <summary>
		/// Maps to the underlying <see cref="DataColumn"/>.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CityColumn
		{
			get {return TypedTable.CityColumn;}
		}

		/// <summary>
		/// Returns the value of the underlying <see cref="DataColumn"/>.
		/// </summary>
		[MaxTextLength(50), DBDataType(typeof(string))]
		public virtual  string City
		{
			// Same optional-text pattern as Street1, with a 50-character attribute.
			get
			{
				string lvValue;
				if (GetInterceptor<string>("City", this.GetCityImpl, out lvValue))
					return lvValue;
				return GetCityImpl(); 
			}
			set 
			{
				if (!SetInterceptor<string>("City", value, this.SetCityImpl))
					SetCityImpl(value);
			}
		}

		private string GetCityImpl()
		{
			 return (string)GetColumnValue(CityColumn, typeof(string), true);
		}

        private void SetCityImpl(string value)
		{
			SetColumnValue(CityColumn, value);
		} 

		/// <summary>
		/// Maps to the underlying <see cref="DataColumn"/>.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PostCodeColumn
		{
			get {return TypedTable.PostCodeColumn;}
		}

		/// <summary>
		/// Returns the value of the underlying <see cref="DataColumn"/>.
		/// </summary>
		[MaxTextLength(20), DBDataType(typeof(string))]
		public virtual  string PostCode
		{
			// PostCode is limited by attribute to 20 characters. As with the other text columns,
			// no check happens in this setter.
			get
			{
				string lvValue;
				if (GetInterceptor<string>("PostCode", this.GetPostCodeImpl, out lvValue))
					return lvValue;
				return GetPostCodeImpl(); 
			}
			set 
			{
				if (!SetInterceptor<string>("PostCode", value, this.SetPostCodeImpl))
					SetPostCodeImpl(value);
			}
		}

		private string GetPostCodeImpl()
		{
			 return (string)GetColumnValue(PostCodeColumn, typeof(string), true);
		}

        private void SetPostCodeImpl(string value)
		{
			SetColumnValue(PostCodeColumn, value);
		} 

		/// <summary>
		/// Maps to the underlying <see cref="DataColumn"/>.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn TelephoneNumberColumn
		{
			get {return TypedTable.TelephoneNumberColumn;}
		}

		/// <summary>
		/// Returns the value of the underlying <see cref="DataColumn"/>.
		/// </summary>
		[MaxTextLength(25), DBDataType(typeof(string))]
		public virtual  string TelephoneNumber
		{
			// TelephoneNumber and FaxNumber both carry a 25-character attribute and read as
			// nullable.
			get
			{
				string lvValue;
				if (GetInterceptor<string>("TelephoneNumber", this.GetTelephoneNumberImpl, out lvValue))
					return lvValue;
				return GetTelephoneNumberImpl(); 
			}
			set 
			{
				if (!SetInterceptor<string>("TelephoneNumber", value, this.SetTelephoneNumberImpl))
					SetTelephoneNumberImpl(value);
			}
		}

		private string GetTelephoneNumberImpl()
		{
			 return (string)GetColumnValue(TelephoneNumberColumn, typeof(string), true);
		}

        private void SetTelephoneNumberImpl(string value)
		{
			SetColumnValue(TelephoneNumberColumn, value);
		} 

		/// <summary>
		/// Maps to the underlying <see cref="DataColumn"/>.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn FaxNumberColumn
		{
			get {return TypedTable.FaxNumberColumn;}
		}

		/// <summary>
		/// Returns the value of the underlying <see cref="DataColumn"/>.
		/// </summary>
		[MaxTextLength(25), DBDataType(typeof(string))]
		public virtual  string FaxNumber
		{
			get
			{
				string lvValue;
				if (GetInterceptor<string>("FaxNumber", this.GetFaxNumberImpl, out lvValue))
					return lvValue;
				return GetFaxNumberImpl(); 
			}
			set 
			{
				if (!SetInterceptor<string>("FaxNumber", value, this.SetFaxNumberImpl))
					SetFaxNumberImpl(value);
			}
		}

		private string GetFaxNumberImpl()
		{
			 return (string)GetColumnValue(FaxNumberColumn, typeof(string), true);
		}

        private void SetFaxNumberImpl(string value)
		{
			SetColumnValue(FaxNumberColumn, value);
		} 

		/// <summary>
		/// Maps to the underlying <see cref="DataColumn"/>.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn EmailAddressColumn
		{
			get {return TypedTable.EmailAddressColumn;}
		}

		/// <summary>
		/// Returns the value of the underlying <see cref="DataColumn"/>.
		/// </summary>
		[MaxTextLength(50), DBDataType(typeof(string))]
		public virtual  string EmailAddress
		{
			// EmailAddress is stored as plain text with a 50-character attribute. Nothing here
			// checks its format.
			get
			{
				string lvValue;
				if (GetInterceptor<string>("EmailAddress", this.GetEmailAddressImpl, out lvValue))
					return lvValue;
				return GetEmailAddressImpl(); 
			}
			set 
			{
				if (!SetInterceptor<string>("EmailAddress", value, this.SetEmailAddressImpl))
					SetEmailAddressImpl(value);
			}
		}

		private string GetEmailAddressImpl()
		{
			 return (string)GetColumnValue(EmailAddressColumn, typeof(string), true);
		}

        private void SetEmailAddressImpl(string value)
		{
			SetColumnValue(EmailAddressColumn, value);
		} 


        /// <summary>
		/// Maps to the underlying <see cref="DataColumn"/>.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ValidFromColumn
		{
			get {return TypedTable.ValidFromColumn;}
		}


        /// <summary>
		/// Returns the value of the underlying <see cref="DataColumn"/>.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? ValidFrom
		{
			// ValidFrom is optional: it is declared DateTime? and read with typeof(DateTime) and
			// the flag true, like CountryID.
			get 
			{
				DateTime? lvValue;
				if (GetInterceptor<DateTime?>("ValidFrom", this.GetValidFromImpl, out lvValue))
					return lvValue;
				return GetValidFromImpl(); 
			}
			set 
			{
				if (!SetInterceptor<DateTime?>("ValidFrom", value, this.SetValidFromImpl))
					SetValidFromImpl(value);
			}
		}

        private DateTime? GetValidFromImpl()
		{
			 return (DateTime?)GetColumnValue(ValidFromColumn, typeof(DateTime), true);
		}

		private void SetValidFromImpl(DateTime? value)
		{
			SetColumnValue(ValidFromColumn, value);
		} 


        /// <summary>
		/// Maps to the underlying <see cref="DataColumn"/>.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NctsEntryDateColumn
		{
			get {return TypedTable.NctsEntryDateColumn;}
		}


        /// <summary>
		/// Returns the value of the underlying <see cref="DataColumn"/>.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? NctsEntryDate
		{
			// Same nullable date pattern as ValidFrom, backed by NctsEntryDateColumn.
			get 
			{
				DateTime? lvValue;
				if (GetInterceptor<DateTime?>("NctsEntryDate", this.GetNctsEntryDateImpl, out lvValue))
					return lvValue;
				return GetNctsEntryDateImpl(); 
			}
			set 
			{
				if (!SetInterceptor<DateTime?>("NctsEntryDate", value, this.SetNctsEntryDateImpl))
					SetNctsEntryDateImpl(value);
			}
		}

        private DateTime? GetNctsEntryDateImpl()
		{
			 return (DateTime?)GetColumnValue(NctsEntryDateColumn, typeof(DateTime), true);
		}

		private void SetNctsEntryDateImpl(DateTime? value)
		{
			SetColumnValue(NctsEntryDateColumn, value);
		} 


        /// <summary>
		/// Maps to the underlying <see cref="DataColumn"/>.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedOnColumn
		{
			get {return TypedTable.CreatedOnColumn;}
		}


        /// <summary>
		/// Returns the value of the underlying <see cref="DataColumn"/>.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual  DateTime CreatedOn
		{
			// CreatedOn is a non-nullable DateTime, unlike the Modified pair. It has a public
			// setter, so whatever assigns it controls the stored value.
			get
			{
				DateTime lvValue;
				if (GetInterceptor<DateTime>("CreatedOn", this.GetCreatedOnImpl, out lvValue))
					return lvValue;
				return GetCreatedOnImpl(); 
			}
			set 
			{
				if (!SetInterceptor<DateTime>("CreatedOn", value, this.SetCreatedOnImpl))
					SetCreatedOnImpl(value);
			}
		}

		private DateTime GetCreatedOnImpl()
		{
			 // Flag false, so the value is unboxed straight to DateTime.
			 return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
		}

        private void SetCreatedOnImpl(DateTime value)
		{
			SetColumnValue(CreatedOnColumn, value);
		} 


        /// <summary>
		/// Maps to the underlying <see cref="DataColumn"/>.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedByColumn
		{
			get {return TypedTable.CreatedByColumn;}
		}


        /// <summary>
		/// Returns the value of the underlying <see cref="DataColumn"/>.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual  Guid CreatedBy
		{
			// CreatedBy is a non-nullable Guid, while ModifiedBy below is Guid?.
			get
			{
				Guid lvValue;
				if (GetInterceptor<Guid>("CreatedBy", this.GetCreatedByImpl, out lvValue))
					return lvValue;
				return GetCreatedByImpl(); 
			}
			set 
			{
				if (!SetInterceptor<Guid>("CreatedBy", value, this.SetCreatedByImpl))
					SetCreatedByImpl(value);
			}
		}

		private Guid GetCreatedByImpl()
		{
			 // Flag false, matching CreatedByEntityColumn.
			 return (Guid)GetColumnValue(CreatedByColumn, typeof(Guid), false);
		}

        private void SetCreatedByImpl(Guid value)
		{
			SetColumnValue(CreatedByColumn, value);
		} 


        /// <summary>
		/// Maps to the underlying <see cref="DataColumn"/>.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedOnColumn
		{
			get {return TypedTable.ModifiedOnColumn;}
		}


        /// <summary>
		/// Returns the value of the underlying <see cref="DataColumn"/>.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? ModifiedOn
		{
			// Nullable, so a row that has never been modified can hold no ModifiedOn value.
			get 
			{
				DateTime? lvValue;
				if (GetInterceptor<DateTime?>("ModifiedOn", this.GetModifiedOnImpl, out lvValue))
					return lvValue;
				return GetModifiedOnImpl(); 
			}
			set 
			{
				if (!SetInterceptor<DateTime?>("ModifiedOn", value, this.SetModifiedOnImpl))
					SetModifiedOnImpl(value);
			}
		}

        private DateTime? GetModifiedOnImpl()
		{
			 // Flag true, matching the nullable ModifiedOnEntityColumn.
			 return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
		}

		private void SetModifiedOnImpl(DateTime? value)
		{
			SetColumnValue(ModifiedOnColumn, value);
		} 


        /// <summary>
		/// Maps to the underlying <see cref="DataColumn"/>.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedByColumn
		{
			get {return TypedTable.ModifiedByColumn;}
		}


        /// <summary>
		/// Returns the value of the underlying <see cref="DataColumn"/>.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? ModifiedBy
		{
			// ModifiedBy pairs with ModifiedOn; both are nullable.
			get 
			{
				Guid? lvValue;
				if (GetInterceptor<Guid?>("ModifiedBy", this.GetModifiedByImpl, out lvValue))
					return lvValue;
				return GetModifiedByImpl(); 
			}
			set 
			{
				if (!SetInterceptor<Guid?>("ModifiedBy", value, this.SetModifiedByImpl))
					SetModifiedByImpl(value);
			}
		}

        private Guid? GetModifiedByImpl()
		{
			 // Flag true, and the result is cast to Guid? as in CountryID.
			 return (Guid?)GetColumnValue(ModifiedByColumn, typeof(Guid), true);
		}

		private void SetModifiedByImpl(Guid? value)
		{
			SetColumnValue(ModifiedByColumn, value);
		} 


        /// <summary>
		/// Maps to the underlying <see cref="DataColumn"/>.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RowVersionColumn
		{
			get {return TypedTable.RowVersionColumn;}
		}


        /// <summary>
		/// Returns the value of the underlying <see cref="DataColumn"/>.
		/// </summary>
		[DBDataType(typeof(System.Int32))]
		public virtual  System.Int32 RowVersion
		{
			// RowVersion is a non-nullable Int32 with a public setter. This class neither reads
			// nor changes it anywhere else.
			get
			{
				System.Int32 lvValue;
				if (GetInterceptor<System.Int32>("RowVersion", this.GetRowVersionImpl, out lvValue))
					return lvValue;
				return GetRowVersionImpl(); 
			}
			set 
			{
				if (!SetInterceptor<System.Int32>("RowVersion", value, this.SetRowVersionImpl))
					SetRowVersionImpl(value);
			}
		}

		private System.Int32 GetRowVersionImpl()
		{
			 // Flag false; the value is unboxed directly to Int32.
			 return (System.Int32)GetColumnValue(RowVersionColumn, typeof(System.Int32), false);
		}

        private void SetRowVersionImpl(System.Int32 value)
		{
			SetColumnValue(RowVersionColumn, value);
		} 


        /// <summary>
		/// Maps to the underlying <see cref="DataColumn"/>.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsActiveColumn
		{
			get {return TypedTable.IsActiveColumn;}
		}


        /// <summary>
		/// Returns the value of the underlying <see cref="DataColumn"/>.
		/// </summary>
		[DBDataType(typeof(Boolean))]
		public virtual  Boolean IsActive
		{
			// EuCustomsOffice.Create sets this to true and EuCustomsOffice.Delete sets it to
			// false, both through this setter. Soft deletion is therefore also offered to the
			// interceptor first.
			get
			{
				Boolean lvValue;
				if (GetInterceptor<Boolean>("IsActive", this.GetIsActiveImpl, out lvValue))
					return lvValue;
				return GetIsActiveImpl(); 
			}
			set 
			{
				if (!SetInterceptor<Boolean>("IsActive", value, this.SetIsActiveImpl))
					SetIsActiveImpl(value);
			}
		}

		private Boolean GetIsActiveImpl()
		{
			 // Flag false, so IsActive always holds a Boolean value rather than null.
			 return (Boolean)GetColumnValue(IsActiveColumn, typeof(Boolean), false);
		}

        private void SetIsActiveImpl(Boolean value)
		{
			// Writes the flag only. Nothing here removes the row or its children when it becomes
			// false.
			SetColumnValue(IsActiveColumn, value);
		} 

		#endregion Columns

		#region EntityColumns

		/// <exclude/>
		public static readonly EntityColumn EuCustomsOfficeIDEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "EuCustomsOfficeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "CountryID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn CustomsOfficeReferenceEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "CustomsOfficeReference", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn MainOfficeReferenceEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "MainOfficeReference", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn HigherAuthorityReferenceEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "HigherAuthorityReference", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "Name", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn Street1EntityColumn = new EntityColumn(typeof(EuCustomsOffice), "Street1", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "City", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn PostCodeEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "PostCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn TelephoneNumberEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "TelephoneNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn FaxNumberEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "FaxNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn EmailAddressEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "EmailAddress", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn ValidFromEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "ValidFrom", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn NctsEntryDateEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "NctsEntryDate", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "CreatedBy", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "ModifiedBy", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
		/// <exclude/>
		public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "IsActive", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion EntityColumns
	}
}
