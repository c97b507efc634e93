/*
 * Exposes one warehouse premises record as a typed data row. Scalar properties read and write
 * columns of the owning WarehousePremisesDataTable through GetColumnValue and SetColumnValue.
 * Relation properties resolve the related WarehousePremises, User and Country entities through
 * GetParent or GetChild with the default query strategy. Every public accessor first hands its
 * property name and private Impl delegate to the base GetInterceptor or SetInterceptor, and runs
 * the Impl method itself only when the interceptor does not handle the call. Static EntityColumn
 * fields at the end describe each column's name, CLR type and flags.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Resources;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Abstract base row that is serializable and implements IRdbEntity on top of
	/// CYRETIXBusinessObject. All column access below goes through TypedTable, so an instance works
	/// only while it belongs to a WarehousePremisesDataTable.
	/// </summary>
	[Serializable]
	abstract public class WarehousePremisesDataRow : CYRETIXBusinessObject, IRdbEntity
	{
		#region Constructor

		/// <summary>
		/// Passes on to the base row the DataRowBuilder that System.Data supplies when a table
		/// creates a row.
		/// </summary>
		protected WarehousePremisesDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}

		#endregion

		#region Public Properties
		#region TypedTable

		/// <summary>
		/// Hides the base Table with the typed table. Every column accessor in this class reads its
		/// DataColumn from here.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public new WarehousePremisesDataTable TypedTable
		{
			get
			{
				// This is a direct cast. If the row sits in a table of another type, it throws
				// InvalidCastException, and every ...Column property fails with it.
				return (WarehousePremisesDataTable)base.Table;
			}
		}

		/// <summary>
		/// Static, so callers can get the table type without holding a row.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType()
		{
			return typeof(WarehousePremisesDataTable);
		}

		#endregion

		#region SqlWhereClause

		/// <summary>
		/// Virtual hook that returns an empty string here. Subclasses can override it to supply a
		/// clause.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual String SqlWhereClause
		{
            get
            {
                return "";
            }
		}

		#endregion

		#region ForceSqlDistinct

		/// <summary>
		/// Returns false unless a subclass overrides it.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct
		{
			get
			{
				return false;
			}
		}

		#endregion
		#region WarehousePremises

		/// <summary>
		/// Parent relation through WarehousePremises_WarehousePremises. Both reads and writes are
		/// offered to the interceptors before the Impl methods run.
		/// </summary>
		[RelationProperty("WarehousePremises_WarehousePremises", QueryDirection.ParentQuery)]

		public virtual WarehousePremises WarehousePremises
		{
			get
			{
				WarehousePremises c;
				// GetInterceptor also receives the Impl delegate, so it may produce the value
				// itself. When it returns true, c holds the result and the direct lookup is
				// skipped.
				if (base.GetInterceptor<WarehousePremises>("WarehousePremises", GetWarehousePremisesImpl, out c))
					return c;
				return GetWarehousePremisesImpl();
			}
			set
			{
				// When SetInterceptor returns false, the assignment was not handled and the Impl
				// method writes it. When it returns true, nothing more happens here.
				if (base.SetInterceptor<WarehousePremises>("WarehousePremises", value,
SetWarehousePremisesImpl) == false)
				SetWarehousePremisesImpl(value);
			}
		}

		private WarehousePremises GetWarehousePremisesImpl()
		{
			// Looks up the parent with PersistenceManager.DefaultQueryStrategy, so how the query
			// runs is decided by that strategy, not by this row.
			return this.GetParent< WarehousePremises >(
EntityRelations.WarehousePremises_WarehousePremises, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetWarehousePremisesImpl(WarehousePremises value)
		{
			// Null clears the key column with SetNull. Otherwise SetColumnValue gets the target
			// column, the given entity and that entity's WarehousePremisesIDColumn, so the key
			// comes from the assigned row. This is the same column that the read-only
			// WarehousePremisesID property returns, so within this class this setter is the only
			// way to change it.
			if (value == null)
				SetNull(WarehousePremisesIDColumn);
			else
				SetColumnValue(WarehousePremisesIDColumn, value, 
value.WarehousePremisesIDColumn);

			// Raised after the column is written, in both the null and non-null branches. Only the
			// relation setters in this class raise PropertyChanged themselves; the scalar Impl
			// setters call SetColumnValue alone.
			OnPropertyChanged(new PropertyChangedEventArgs("WarehousePremises"));
		}
		#endregion

		#region UserCreated

		/// <summary>
		/// Read-only relation. Unlike WarehousePremises and Country it has no setter, so the
		/// creating user cannot be assigned through this property.
		/// </summary>
		[RelationProperty("WarehousePremises_CreatedBy", QueryDirection.ParentQuery)]

		public virtual User UserCreated
		{
			get
			{
				User c;
				if (base.GetInterceptor<User>("UserCreated", GetUserCreatedImpl, out c))
					return c;
				return GetUserCreatedImpl();
			}
		}

		private User GetUserCreatedImpl()
		{
			// Uses GetChild, not GetParent, with the WarehousePremises_CreatedBy relation and the
			// default query strategy.
			return this.GetChild< User >(
EntityRelations.WarehousePremises_CreatedBy, PersistenceManager.DefaultQueryStrategy);
		}
		#endregion

		#region UserModified

		/// <summary>
		/// Same shape as UserCreated, over the WarehousePremises_ModifiedBy relation, and also
		/// read-only.
		/// </summary>
		[RelationProperty("WarehousePremises_ModifiedBy", QueryDirection.ParentQuery)]

		public virtual User UserModified
		{
			get
			{
				User c;
				if (base.GetInterceptor<User>("UserModified", GetUserModifiedImpl, out c))
					return c;
				return GetUserModifiedImpl();
			}
		}

		private User GetUserModifiedImpl()
		{
			return this.GetChild< User >(
EntityRelations.WarehousePremises_ModifiedBy, PersistenceManager.DefaultQueryStrategy);
		}
		#endregion

		#region Country

		/// <summary>
		/// Parent relation to Country. Both its setter and the CountryID property write
		/// CountryIDColumn.
		/// </summary>
		[RelationProperty("Country_WarehousePremises", QueryDirection.ParentQuery)]

		public virtual Country Country
		{
			get
			{
				Country c;
				if (base.GetInterceptor<Country>("Country", GetCountryImpl, out c))
					return c;
				return GetCountryImpl();
			}
			set
			{
				if (base.SetInterceptor<Country>("Country", value,
SetCountryImpl) == false)
				SetCountryImpl(value);
			}
		}

		private Country GetCountryImpl()
		{
			return this.GetParent< Country >(
EntityRelations.Country_WarehousePremises, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetCountryImpl(Country value)
		{
			// Example: assigning a Country passes that country's CountryIDColumn as the source, so
			// CountryIDColumn here takes its key and CountryID reads the same key back. Assigning
			// null clears the column through SetNull instead.
			if (value == null)
				SetNull(CountryIDColumn);
			else
				SetColumnValue(CountryIDColumn, value, 
value.CountryIDColumn);

			// Announces a Country change after either branch. A direct CountryID assignment does
			// not raise this event here.
			OnPropertyChanged(new PropertyChangedEventArgs("Country"));
		}
		#endregion

		#region WarehousePremisesIDColumn

		/// <summary>
		/// Each ...Column property is a virtual pass-through to the same-named column of
		/// TypedTable, so it needs the row to be in a WarehousePremisesDataTable.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn WarehousePremisesIDColumn
		{
			get
			{
				return TypedTable.WarehousePremisesIDColumn;
			}
		}

		/// <summary>
		/// Read-only, non-nullable Guid. In this class the column changes only through the
		/// WarehousePremises relation setter.
		/// </summary>
		[DBDataType(typeof(Guid))]

		public virtual Guid WarehousePremisesID
		{
			get
			{
				Guid c;
				if (base.GetInterceptor<Guid>("WarehousePremisesID", GetWarehousePremisesIDImpl, out c))
					return c;
				return GetWarehousePremisesIDImpl();
			}
		}

		private Guid GetWarehousePremisesIDImpl()
		{
			// The third GetColumnValue argument is false for every non-nullable property and true
			// for every nullable or string one. With false, the result is unboxed straight to
			// Guid, and unboxing a null reference would throw NullReferenceException.
			return (Guid)this.GetColumnValue(WarehousePremisesIDColumn, typeof(Guid), false);
		}
		#endregion

		#region QuasalixSupervisingOfficeIDColumn

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn QuasalixSupervisingOfficeIDColumn
		{
			get
			{
				return TypedTable.QuasalixSupervisingOfficeIDColumn;
			}
		}

		/// <summary>
		/// Nullable Guid. The getter passes true as the third GetColumnValue argument, and the
		/// setter hands null to SetColumnValue unchanged.
		/// </summary>
		[DBDataType(typeof(Guid))]

		public virtual Guid? QuasalixSupervisingOfficeID
		{
			get
			{
				Guid? c;
				if (base.GetInterceptor<Guid?>("QuasalixSupervisingOfficeID", GetQuasalixSupervisingOfficeIDImpl, out c))
					return c;
				return GetQuasalixSupervisingOfficeIDImpl();
			}
			set
			{
				if (base.SetInterceptor<Guid?>("QuasalixSupervisingOfficeID", value,
SetQuasalixSupervisingOfficeIDImpl) == false)
				SetQuasalixSupervisingOfficeIDImpl(value);
			}
		}

		private Guid? GetQuasalixSupervisingOfficeIDImpl()
		{
			return (Guid?)this.GetColumnValue(QuasalixSupervisingOfficeIDColumn, typeof(Guid), true);
		}

		private void SetQuasalixSupervisingOfficeIDImpl(Guid? value)
		{
			SetColumnValue(QuasalixSupervisingOfficeIDColumn, value);
		}
		#endregion

		#region CountryIDColumn

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CountryIDColumn
		{
			get
			{
				return TypedTable.CountryIDColumn;
			}
		}

		/// <summary>
		/// Writes the same column as the Country relation setter, but raises no PropertyChanged
		/// event for Country or CountryID in this class.
		/// </summary>
		[DBDataType(typeof(Guid))]

		public virtual Guid? CountryID
		{
			get
			{
				Guid? c;
				if (base.GetInterceptor<Guid?>("CountryID", GetCountryIDImpl, out c))
					return c;
				return GetCountryIDImpl();
			}
			set
			{
				if (base.SetInterceptor<Guid?>("CountryID", value,
SetCountryIDImpl) == false)
				SetCountryIDImpl(value);
			}
		}

		private Guid? GetCountryIDImpl()
		{
			return (Guid?)this.GetColumnValue(CountryIDColumn, typeof(Guid), true);
		}

		private void SetCountryIDImpl(Guid? value)
		{
			SetColumnValue(CountryIDColumn, value);
		}
		#endregion

		#region CodeColumn

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CodeColumn
		{
			get
			{
				return TypedTable.CodeColumn;
			}
		}

		/// <summary>
		/// The 50-character MaxTextLength is only declared. Neither accessor here checks the length
		/// before calling SetColumnValue.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(String))]

		public virtual String Code
		{
			get
			{
				String c;
				if (base.GetInterceptor<String>("Code", GetCodeImpl, out c))
					return c;
				return GetCodeImpl();
			}
			set
			{
				if (base.SetInterceptor<String>("Code", value,
SetCodeImpl) == false)
				SetCodeImpl(value);
			}
		}

		private String GetCodeImpl()
		{
			// Strings pass true as the third argument, as the nullable value types do.
			return (String)this.GetColumnValue(CodeColumn, typeof(String), true);
		}

		private void SetCodeImpl(String value)
		{
			SetColumnValue(CodeColumn, value);
		}
		#endregion

		#region NameColumn

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NameColumn
		{
			get
			{
				return TypedTable.NameColumn;
			}
		}

		/// <summary>
		/// Name allows 35 characters, fewer than any other text column except PostCode and
		/// CdsSupervisingOfficeCode.
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(String))]

		public virtual String Name
		{
			get
			{
				String c;
				if (base.GetInterceptor<String>("Name", GetNameImpl, out c))
					return c;
				return GetNameImpl();
			}
			set
			{
				if (base.SetInterceptor<String>("Name", value,
SetNameImpl) == false)
				SetNameImpl(value);
			}
		}

		private String GetNameImpl()
		{
			return (String)this.GetColumnValue(NameColumn, typeof(String), true);
		}

		private void SetNameImpl(String value)
		{
			SetColumnValue(NameColumn, value);
		}
		#endregion

		#region Street1Column

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn Street1Column
		{
			get
			{
				return TypedTable.Street1Column;
			}
		}

		/// <summary>
		/// Street1 to Street3 are three separate 50-character columns with identical accessors, and
		/// each is read and written on its own.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(String))]

		public virtual String Street1
		{
			get
			{
				String c;
				if (base.GetInterceptor<String>("Street1", GetStreet1Impl, out c))
					return c;
				return GetStreet1Impl();
			}
			set
			{
				if (base.SetInterceptor<String>("Street1", value,
SetStreet1Impl) == false)
				SetStreet1Impl(value);
			}
		}

		private String GetStreet1Impl()
		{
			return (String)this.GetColumnValue(Street1Column, typeof(String), true);
		}

		private void SetStreet1Impl(String value)
		{
			SetColumnValue(Street1Column, value);
		}
		#endregion

		#region Street2Column

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn Street2Column
		{
			get
			{
				return TypedTable.Street2Column;
			}
		}

		[MaxTextLength(50)]
		[DBDataType(typeof(String))]

		public virtual String Street2
		{
			get
			{
				String c;
				if (base.GetInterceptor<String>("Street2", GetStreet2Impl, out c))
					return c;
				return GetStreet2Impl();
			}
			set
			{
				if (base.SetInterceptor<String>("Street2", value,
SetStreet2Impl) == false)
				SetStreet2Impl(value);
			}
		}

		private String GetStreet2Impl()
		{
			return (String)this.GetColumnValue(Street2Column, typeof(String), true);
		}

		private void SetStreet2Impl(String value)
		{
			SetColumnValue(Street2Column, value);
		}
		#endregion

		#region Street3Column

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn Street3Column
		{
			get
			{
				return TypedTable.Street3Column;
			}
		}

		[MaxTextLength(50)]
		[DBDataType(typeof(String))]

		public virtual String Street3
		{
			get
			{
				String c;
				if (base.GetInterceptor<String>("Street3", GetStreet3Impl, out c))
					return c;
				return GetStreet3Impl();
			}
			set
			{
				if (base.SetInterceptor<String>("Street3", value,
SetStreet3Impl) == false)
				SetStreet3Impl(value);
			}
		}

		private String GetStreet3Impl()
		{
			return (String)this.GetColumnValue(Street3Column, typeof(String), true);
		}

		private void SetStreet3Impl(String value)
		{
			SetColumnValue(Street3Column, value);
		}
		#endregion

		#region CityColumn

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CityColumn
		{
			get
			{
				return TypedTable.CityColumn;
			}
		}

		/// <summary>
		/// Declared at 50 characters, like State, Telephone and Fax.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(String))]

		public virtual String City
		{
			get
			{
				String c;
				if (base.GetInterceptor<String>("City", GetCityImpl, out c))
					return c;
				return GetCityImpl();
			}
			set
			{
				if (base.SetInterceptor<String>("City", value,
SetCityImpl) == false)
				SetCityImpl(value);
			}
		}

		private String GetCityImpl()
		{
			return (String)this.GetColumnValue(CityColumn, typeof(String), true);
		}

		private void SetCityImpl(String value)
		{
			SetColumnValue(CityColumn, value);
		}
		#endregion

		#region StateColumn

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn StateColumn
		{
			get
			{
				return TypedTable.StateColumn;
			}
		}

		[MaxTextLength(50)]
		[DBDataType(typeof(String))]

		public virtual String State
		{
			get
			{
				String c;
				if (base.GetInterceptor<String>("State", GetStateImpl, out c))
					return c;
				return GetStateImpl();
			}
			set
			{
				if (base.SetInterceptor<String>("State", value,
SetStateImpl) == false)
				SetStateImpl(value);
			}
		}

		private String GetStateImpl()
		{
			return (String)this.GetColumnValue(StateColumn, typeof(String), true);
		}

		private void SetStateImpl(String value)
		{
			SetColumnValue(StateColumn, value);
		}
		#endregion

		#region PostCodeColumn

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PostCodeColumn
		{
			get
			{
				return TypedTable.PostCodeColumn;
			}
		}

		/// <summary>
		/// PostCode is limited to 20 characters by MaxTextLength.
		/// </summary>
		[MaxTextLength(20)]
		[DBDataType(typeof(String))]

		public virtual String PostCode
		{
			get
			{
				String c;
				if (base.GetInterceptor<String>("PostCode", GetPostCodeImpl, out c))
					return c;
				return GetPostCodeImpl();
			}
			set
			{
				if (base.SetInterceptor<String>("PostCode", value,
SetPostCodeImpl) == false)
				SetPostCodeImpl(value);
			}
		}

		private String GetPostCodeImpl()
		{
			return (String)this.GetColumnValue(PostCodeColumn, typeof(String), true);
		}

		private void SetPostCodeImpl(String value)
		{
			SetColumnValue(PostCodeColumn, value);
		}
		#endregion

		#region TelephoneColumn

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn TelephoneColumn
		{
			get
			{
				return TypedTable.TelephoneColumn;
			}
		}

		[MaxTextLength(50)]
		[DBDataType(typeof(String))]

		public virtual String Telephone
		{
			get
			{
				String c;
				if (base.GetInterceptor<String>("Telephone", GetTelephoneImpl, out c))
					return c;
				return GetTelephoneImpl();
			}
			set
			{
				if (base.SetInterceptor<String>("Telephone", value,
SetTelephoneImpl) == false)
				SetTelephoneImpl(value);
			}
		}

		private String GetTelephoneImpl()
		{
			return (String)this.GetColumnValue(TelephoneColumn, typeof(String), true);
		}

		private void SetTelephoneImpl(String value)
		{
			SetColumnValue(TelephoneColumn, value);
		}
		#endregion

		#region FaxColumn

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn FaxColumn
		{
			get
			{
				return TypedTable.FaxColumn;
			}
		}

		/// <summary>
		/// Same accessor shape as Telephone, over FaxColumn.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(String))]

		public virtual String Fax
		{
			get
			{
				String c;
				if (base.GetInterceptor<String>("Fax", GetFaxImpl, out c))
					return c;
				return GetFaxImpl();
			}
			set
			{
				if (base.SetInterceptor<String>("Fax", value,
SetFaxImpl) == false)
				SetFaxImpl(value);
			}
		}

		private String GetFaxImpl()
		{
			return (String)this.GetColumnValue(FaxColumn, typeof(String), true);
		}

		private void SetFaxImpl(String value)
		{
			SetColumnValue(FaxColumn, value);
		}
		#endregion

		#region IsActiveColumn

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsActiveColumn
		{
			get
			{
				return TypedTable.IsActiveColumn;
			}
		}

		/// <summary>
		/// Non-nullable bool read with false as the third argument. The (bool) unbox throws
		/// NullReferenceException if GetColumnValue returns null.
		/// </summary>
		[DBDataType(typeof(Boolean))]

		public virtual bool IsActive
		{
			get
			{
				bool c;
				if (base.GetInterceptor<bool>("IsActive", GetIsActiveImpl, out c))
					return c;
				return GetIsActiveImpl();
			}
			set
			{
				if (base.SetInterceptor<bool>("IsActive", value,
SetIsActiveImpl) == false)
				SetIsActiveImpl(value);
			}
		}

		private bool GetIsActiveImpl()
		{
			return (bool)this.GetColumnValue(IsActiveColumn, typeof(Boolean), false);
		}

		private void SetIsActiveImpl(bool value)
		{
			SetColumnValue(IsActiveColumn, value);
		}
		#endregion

		#region CreatedByColumn

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedByColumn
		{
			get
			{
				return TypedTable.CreatedByColumn;
			}
		}

		/// <summary>
		/// CreatedBy and CreatedOn are non-nullable, while ModifiedBy and ModifiedOn are nullable,
		/// so only the modification pair can hold null.
		/// </summary>
		[DBDataType(typeof(Guid))]

		public virtual Guid CreatedBy
		{
			get
			{
				Guid c;
				if (base.GetInterceptor<Guid>("CreatedBy", GetCreatedByImpl, out c))
					return c;
				return GetCreatedByImpl();
			}
			set
			{
				if (base.SetInterceptor<Guid>("CreatedBy", value,
SetCreatedByImpl) == false)
				SetCreatedByImpl(value);
			}
		}

		private Guid GetCreatedByImpl()
		{
			return (Guid)this.GetColumnValue(CreatedByColumn, typeof(Guid), false);
		}

		private void SetCreatedByImpl(Guid value)
		{
			SetColumnValue(CreatedByColumn, value);
		}
		#endregion

		#region CreatedOnColumn

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedOnColumn
		{
			get
			{
				return TypedTable.CreatedOnColumn;
			}
		}

		/// <summary>
		/// DateTime values go to SetColumnValue as given; these accessors do no time-zone
		/// conversion.
		/// </summary>
		[DBDataType(typeof(DateTime))]

		public virtual DateTime CreatedOn
		{
			get
			{
				DateTime c;
				if (base.GetInterceptor<DateTime>("CreatedOn", GetCreatedOnImpl, out c))
					return c;
				return GetCreatedOnImpl();
			}
			set
			{
				if (base.SetInterceptor<DateTime>("CreatedOn", value,
SetCreatedOnImpl) == false)
				SetCreatedOnImpl(value);
			}
		}

		private DateTime GetCreatedOnImpl()
		{
			return (DateTime)this.GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
		}

		private void SetCreatedOnImpl(DateTime value)
		{
			SetColumnValue(CreatedOnColumn, value);
		}
		#endregion

		#region ModifiedByColumn

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedByColumn
		{
			get
			{
				return TypedTable.ModifiedByColumn;
			}
		}

		[DBDataType(typeof(Guid))]

		public virtual Guid? ModifiedBy
		{
			get
			{
				Guid? c;
				if (base.GetInterceptor<Guid?>("ModifiedBy", GetModifiedByImpl, out c))
					return c;
				return GetModifiedByImpl();
			}
			set
			{
				if (base.SetInterceptor<Guid?>("ModifiedBy", value,
SetModifiedByImpl) == false)
				SetModifiedByImpl(value);
			}
		}

		private Guid? GetModifiedByImpl()
		{
			return (Guid?)this.GetColumnValue(ModifiedByColumn, typeof(Guid), true);
		}

		private void SetModifiedByImpl(Guid? value)
		{
			SetColumnValue(ModifiedByColumn, value);
		}
		#endregion

		#region ModifiedOnColumn

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedOnColumn
		{
			get
			{
				return TypedTable.ModifiedOnColumn;
			}
		}

		/// <summary>
		/// Nullable counterpart of CreatedOn. Its setter accepts null, and the getter reads with
		/// true as the third argument.
		/// </summary>
		[DBDataType(typeof(DateTime))]

		public virtual DateTime? ModifiedOn
		{
			get
			{
				DateTime? c;
				if (base.GetInterceptor<DateTime?>("ModifiedOn", GetModifiedOnImpl, out c))
					return c;
				return GetModifiedOnImpl();
			}
			set
			{
				if (base.SetInterceptor<DateTime?>("ModifiedOn", value,
SetModifiedOnImpl) == false)
				SetModifiedOnImpl(value);
			}
		}

		private DateTime? GetModifiedOnImpl()
		{
			return (DateTime?)this.GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
		}

		private void SetModifiedOnImpl(DateTime? value)
		{
			SetColumnValue(ModifiedOnColumn, value);
		}
		#endregion

		#region RowVersionColumn

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RowVersionColumn
		{
			get
			{
				return TypedTable.RowVersionColumn;
			}
		}

		/// <summary>
		/// Non-nullable Int32 with a public setter. Nothing in this class changes it when other
		/// columns are written.
		/// </summary>
		[DBDataType(typeof(Int32))]

		public virtual Int32 RowVersion
		{
			get
			{
				Int32 c;
				if (base.GetInterceptor<Int32>("RowVersion", GetRowVersionImpl, out c))
					return c;
				return GetRowVersionImpl();
			}
			set
			{
				if (base.SetInterceptor<Int32>("RowVersion", value,
SetRowVersionImpl) == false)
				SetRowVersionImpl(value);
			}
		}

		private Int32 GetRowVersionImpl()
		{
			return (Int32)this.GetColumnValue(RowVersionColumn, typeof(Int32), false);
		}

		private void SetRowVersionImpl(Int32 value)
		{
			SetColumnValue(RowVersionColumn, value);
		}
		#endregion

		#region CdsSupervisingOfficeCodeColumn

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CdsSupervisingOfficeCodeColumn
		{
			get
			{
				return TypedTable.CdsSupervisingOfficeCodeColumn;
			}
		}

		/// <summary>
		/// Limited to 8 characters, the shortest text column on this row.
		/// </summary>
		[MaxTextLength(8)]
		[DBDataType(typeof(String))]

		public virtual String CdsSupervisingOfficeCode
		{
			get
			{
				String c;
				if (base.GetInterceptor<String>("CdsSupervisingOfficeCode", GetCdsSupervisingOfficeCodeImpl, out c))
					return c;
				return GetCdsSupervisingOfficeCodeImpl();
			}
			set
			{
				if (base.SetInterceptor<String>("CdsSupervisingOfficeCode", value,
SetCdsSupervisingOfficeCodeImpl) == false)
				SetCdsSupervisingOfficeCodeImpl(value);
			}
		}

		private String GetCdsSupervisingOfficeCodeImpl()
		{
			return (String)this.GetColumnValue(CdsSupervisingOfficeCodeColumn, typeof(String), true);
		}

		private void SetCdsSupervisingOfficeCodeImpl(String value)
		{
			SetColumnValue(CdsSupervisingOfficeCodeColumn, value);
		}
		#endregion

		#endregion

		#region EntityColumns

        /// <summary>
        /// Static descriptors, built once per type. Each names WarehousePremises as the owning type
        /// rather than this row class, and each name string matches the property name passed to the
        /// interceptors. The first flag is true exactly where the property is nullable or a string.
        /// The second flag is true only here, for WarehousePremisesID. The third flag is false on
        /// every column, and every column is ReadWrite.
        /// </summary>
        public static readonly EntityColumn WarehousePremisesIDEntityColumn = new EntityColumn(
typeof(WarehousePremises), "WarehousePremisesID", typeof(Guid), false, true, false, 
DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Backs a nullable Guid property, so the first flag is true.
        /// </summary>
        public static readonly EntityColumn QuasalixSupervisingOfficeIDEntityColumn = new EntityColumn(
typeof(WarehousePremises), "QuasalixSupervisingOfficeID", typeof(Guid), true, false, false, 
DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(
typeof(WarehousePremises), "CountryID", typeof(Guid), true, false, false, 
DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn CodeEntityColumn = new EntityColumn(
typeof(WarehousePremises), "Code", typeof(String), true, false, false, 
DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn NameEntityColumn = new EntityColumn(
typeof(WarehousePremises), "Name", typeof(String), true, false, false, 
DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn Street1EntityColumn = new EntityColumn(
typeof(WarehousePremises), "Street1", typeof(String), true, false, false, 
DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn Street2EntityColumn = new EntityColumn(
typeof(WarehousePremises), "Street2", typeof(String), true, false, false, 
DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn Street3EntityColumn = new EntityColumn(
typeof(WarehousePremises), "Street3", typeof(String), true, false, false, 
DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn CityEntityColumn = new EntityColumn(
typeof(WarehousePremises), "City", typeof(String), true, false, false, 
DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn StateEntityColumn = new EntityColumn(
typeof(WarehousePremises), "State", typeof(String), true, false, false, 
DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn PostCodeEntityColumn = new EntityColumn(
typeof(WarehousePremises), "PostCode", typeof(String), true, false, false, 
DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn TelephoneEntityColumn = new EntityColumn(
typeof(WarehousePremises), "Telephone", typeof(String), true, false, false, 
DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn FaxEntityColumn = new EntityColumn(
typeof(WarehousePremises), "Fax", typeof(String), true, false, false, 
DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Together with WarehousePremisesID, IsActive, CreatedBy, CreatedOn and RowVersion are the
        /// columns with the first flag false, matching their non-nullable properties.
        /// </summary>
        public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(
typeof(WarehousePremises), "IsActive", typeof(Boolean), false, false, false, 
DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(
typeof(WarehousePremises), "CreatedBy", typeof(Guid), false, false, false, 
DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(
typeof(WarehousePremises), "CreatedOn", typeof(DateTime), false, false, false, 
DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(
typeof(WarehousePremises), "ModifiedBy", typeof(Guid), true, false, false, 
DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(
typeof(WarehousePremises), "ModifiedOn", typeof(DateTime), true, false, false, 
DataSourceAccessType.ReadWrite);

        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(
typeof(WarehousePremises), "RowVersion", typeof(Int32), false, false, false, 
DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Last descriptor, in the same order as the properties above. It is a string column, so
        /// the first flag is true.
        /// </summary>
        public static readonly EntityColumn CdsSupervisingOfficeCodeEntityColumn = new EntityColumn(
typeof(WarehousePremises), "CdsSupervisingOfficeCode", typeof(String), true, false, false, 
DataSourceAccessType.ReadWrite);

		#endregion
    }
}
