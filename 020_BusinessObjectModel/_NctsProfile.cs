/*
 * Exposes one NctsProfile database row as typed, bindable properties over an ADO.NET DataRow
 * created by its table. Every public property follows one path: it first offers the access to
 * GetInterceptor or SetInterceptor under its own name, and only when that call does not handle it
 * does a private ...Impl method read or write the matching DataColumn reached through TypedTable.
 * Relation properties load child NctsProfileGuarantee and NctsRoleProfile lists and a parent
 * ProcedureType through named EntityRelations. The ProcedureType and DefaultProcedureTypeID
 * properties share one foreign key column. Static EntityColumn fields at the end restate each
 * column's name, CLR type and nullability.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

#endregion

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Represents the base class of a  "NctsProfile" database record.
	/// </summary>
	[Serializable]
	public abstract class NctsProfileDataRow : CYRETIXBusinessObject, IRdbEntity
	{
		#region Constructors

		/// <summary>
		/// An abstract row only comes into being as a concrete subclass created by its DataTable,
		/// which supplies the DataRowBuilder; passing it to the base binds the row to that table,
		/// and every column accessor below depends on that binding.
		/// </summary>
		protected NctsProfileDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{}

		#endregion

		#region Interface

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public NctsProfileDataTable TypedTable
		{
			// The cast assumes the owning table is an NctsProfileDataTable; if the row belonged to
			// any other table type it would throw InvalidCastException, and because every
			// ...Column property reads through here, every column read and write would fail with
			// it.
			get { return (NctsProfileDataTable) Table; }
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType()
		{
			// Gives the same table type that TypedTable casts to, without needing a row instance,
			// so both name one class.
			return typeof (NctsProfileDataTable);
		}

		#endregion

		#region Virtual Properties

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause
		{
			// The base row returns an empty clause; being virtual, this property lets a subclass
			// supply its own.
			get { return ""; }
		}


		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct
		{
			// Returns false for the base row; a subclass can override it to return true.
			get { return false; }
		}

		/// <summary>
		/// Gets the NctsProfileGuarantees.
		/// </summary>
		[RelationProperty("NctsProfile_NctsProfileGuarantee", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<NctsProfileGuarantee> NctsProfileGuarantees
		{
			get
			{
				ReadOnlyEntityList<NctsProfileGuarantee> result;
				// GetInterceptor receives the property name and the private loader; when it
				// returns true its out value is returned unchanged, otherwise the loader runs here
				// itself. Every getter in this class repeats this two-step shape.
				if (GetInterceptor("NctsProfileGuarantees", GetNctsProfileGuaranteesImpl, out result))
					return result;
				return GetNctsProfileGuaranteesImpl();
			}
		}

		private ReadOnlyEntityList<NctsProfileGuarantee> GetNctsProfileGuaranteesImpl()
		{
			// Reads the children through the NctsProfile_NctsProfileGuarantee relation, the same
			// name the RelationProperty attribute declares as a child query; no query strategy is
			// passed, unlike the parent lookup for ProcedureType.
			return GetManagedChildren<NctsProfileGuarantee>(EntityRelations.NctsProfile_NctsProfileGuarantee);
		}

		/// <summary>
		/// Gets the NctsRoleProfiles.
		/// </summary>
		[RelationProperty("NctsProfile_NctsRoleProfile", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<NctsRoleProfile> NctsRoleProfiles
		{
			get
			{
				ReadOnlyEntityList<NctsRoleProfile> result;
				// Same interceptor-then-loader shape as NctsProfileGuarantees, keyed by the
				// literal "NctsRoleProfiles", the property's own name.
				if (GetInterceptor("NctsRoleProfiles", GetNctsRoleProfilesImpl, out result))
					return result;
				return GetNctsRoleProfilesImpl();
			}
		}

		private ReadOnlyEntityList<NctsRoleProfile> GetNctsRoleProfilesImpl()
		{
			// Children come through the NctsProfile_NctsRoleProfile relation; the property has no
			// setter, so the list itself cannot be replaced from here.
			return GetManagedChildren<NctsRoleProfile>(EntityRelations.NctsProfile_NctsRoleProfile);
		}

		/// <summary>
		/// Gets or Sets the ProcedureType.
		/// </summary>
		[RelationProperty("ProcedureType_NctsProfile", QueryDirection.ParentQuery)]
		public virtual ProcedureType ProcedureType
		{
			get
			{
				ProcedureType result;
				// Reading resolves the parent entity rather than returning the raw key;
				// DefaultProcedureTypeID exposes the same link as a bare Guid.
				if (GetInterceptor("ProcedureType", GetProcedureTypeImpl, out result))
					return result;
				return GetProcedureTypeImpl();
			}
			set
			{
				// When SetInterceptor returns true the write counts as handled and
				// SetProcedureTypeImpl is skipped, so neither the column change nor the
				// PropertyChanged event below happens from this class.
				if (!SetInterceptor("ProcedureType", value, SetProcedureTypeImpl))
					SetProcedureTypeImpl(value);
			}
		}

		private ProcedureType GetProcedureTypeImpl()
		{
			// The parent is looked up through the ProcedureType_NctsProfile relation with
			// PersistenceManager.DefaultQueryStrategy, the only explicit query strategy used in
			// this class.
			return GetParent<ProcedureType>(EntityRelations.ProcedureType_NctsProfile, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetProcedureTypeImpl(ProcedureType value)
		{
			// Null clears the foreign key; otherwise the key is copied from the given entity's
			// ProcedureTypeIDColumn into DefaultProcedureTypeIDColumn. Example: assigning a
			// ProcedureType whose key is G makes DefaultProcedureTypeID read G, and assigning null
			// makes it read null, because both properties use this one column.
			if (value == null)
				SetNull(DefaultProcedureTypeIDColumn);
			else
				SetColumnValue(DefaultProcedureTypeIDColumn, value, value.ProcedureTypeIDColumn);
			// The event fires after either branch, null included, and names "ProcedureType" only;
			// writing the same column through DefaultProcedureTypeID raises no event from this
			// class, and no scalar setter here raises one.
			OnPropertyChanged(new PropertyChangedEventArgs("ProcedureType"));
		}

		private void SetNctsGuaranteeTypeImpl(NctsGuaranteeType value)
		{
			if (value == null)
				SetNull(GuaranteeTypeIDColumn);
			else
				SetColumnValue(GuaranteeTypeIDColumn, value, value.NctsGuaranteeTypeIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("NctsGuaranteeType"));
		}

		#endregion

		#region Virtual Property Interface

		#region NctsProfileID

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn NctsProfileIDColumn
		{
			// Like every ...Column property, this forwards to the typed table, so it inherits
			// TypedTable's cast and its failure on a foreign table.
			get { return TypedTable.NctsProfileIDColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'uniqueidentifier'
		/// </SUMMARY>
		[DBDataTypeAttribute(typeof (Guid))]
		public virtual Guid NctsProfileID
		{
			get
			{
				Guid result;
				// NctsProfileID has a getter only, so this class offers no way to assign the key;
				// its value comes from the row as loaded or created.
				if (GetInterceptor("NctsProfileID", GetNctsProfileIDImpl, out result))
					return result;
				return GetNctsProfileIDImpl();
			}
		}

		private Guid GetNctsProfileIDImpl()
		{
			// The false flag marks the column as non-nullable, matching its summary; the Guid cast
			// then unboxes, so a null result would throw NullReferenceException rather than yield
			// Guid.Empty.
			return (Guid) GetColumnValue(NctsProfileIDColumn, typeof (Guid), false);
		}

		#endregion

		#region DefaultProcedureTypeID

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DefaultProcedureTypeIDColumn
		{
			// Shares its column with the ProcedureType property, so the raw Guid and the parent
			// entity are both backed by this column.
			get { return TypedTable.DefaultProcedureTypeIDColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'uniqueidentifier'
		///  This property is nullable in the database.
		/// </SUMMARY>
		[DBDataTypeAttribute(typeof (Guid))]
		public virtual Nullable<Guid> DefaultProcedureTypeID
		{
			get
			{
				Nullable<Guid> result;
				if (GetInterceptor("DefaultProcedureTypeID", GetDefaultProcedureTypeIDImpl, out result))
					return result;
				return GetDefaultProcedureTypeIDImpl();
			}
			set
			{
				// Setting the Guid here bypasses SetProcedureTypeImpl, so the key changes without
				// the "ProcedureType" PropertyChanged event and without any check in this class
				// that a ProcedureType with that key exists.
				if (!SetInterceptor("DefaultProcedureTypeID", value, SetDefaultProcedureTypeIDImpl))
					SetDefaultProcedureTypeIDImpl(value);
			}
		}

		private Nullable<Guid> GetDefaultProcedureTypeIDImpl()
		{
			// The true flag marks the column nullable; casting the object result to Guid? turns a
			// null into a null Guid? instead of throwing, unlike the plain Guid cast used for
			// NctsProfileID.
			return (Guid?) GetColumnValue(DefaultProcedureTypeIDColumn, typeof (Guid), true);
		}

		private void SetDefaultProcedureTypeIDImpl(Nullable<Guid> value)
		{
			// The nullable value goes to SetColumnValue unchanged, whereas the ProcedureType
			// setter clears the same column through SetNull.
			SetColumnValue(DefaultProcedureTypeIDColumn, value);
		}

		#endregion

		#region ProfileDescription

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ProfileDescriptionColumn
		{
			get { return TypedTable.ProfileDescriptionColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'nvarchar(35)'
		/// </SUMMARY>
		[MaxTextLength(35)]
		[DBDataTypeAttribute(typeof (string))]
		public virtual string ProfileDescription
		{
			get
			{
				string result;
				if (GetInterceptor("ProfileDescription", GetProfileDescriptionImpl, out result))
					return result;
				return GetProfileDescriptionImpl();
			}
			set
			{
				if (!SetInterceptor("ProfileDescription", value, SetProfileDescriptionImpl))
					SetProfileDescriptionImpl(value);
			}
		}

		private string GetProfileDescriptionImpl()
		{
			// Read with the false flag, as the summary gives no nullability for this column; a
			// string cast cannot throw on null, it would simply hand null to the caller.
			return (string) GetColumnValue(ProfileDescriptionColumn, typeof (string), false);
		}

		private void SetProfileDescriptionImpl(string value)
		{
			// The value is written unchecked: nothing in this class trims it or enforces the
			// 35-character limit, which appears only in the MaxTextLength attribute. Example: a
			// 40-character description reaches SetColumnValue in full.
			SetColumnValue(ProfileDescriptionColumn, value);
		}

		#endregion

		#region AuthorisationNumber

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AuthorisationNumberColumn
		{
			get { return TypedTable.AuthorisationNumberColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'nvarchar(15)'
		///  This property is nullable in the database.
		/// </SUMMARY>
		[MaxTextLength(15)]
		[DBDataTypeAttribute(typeof (string))]
		public virtual string AuthorisationNumber
		{
			get
			{
				string result;
				if (GetInterceptor("AuthorisationNumber", GetAuthorisationNumberImpl, out result))
					return result;
				return GetAuthorisationNumberImpl();
			}
			set
			{
				if (!SetInterceptor("AuthorisationNumber", value, SetAuthorisationNumberImpl))
					SetAuthorisationNumberImpl(value);
			}
		}

		private string GetAuthorisationNumberImpl()
		{
			// Nullable column, so the true flag is passed, in step with the true fourth argument
			// of AuthorisationNumberEntityColumn; the 15-character limit again lives only in the
			// attribute.
			return (string) GetColumnValue(AuthorisationNumberColumn, typeof (string), true);
		}

		private void SetAuthorisationNumberImpl(string value)
		{
			// Null is an expected value for this column and is passed to SetColumnValue unchanged.
			SetColumnValue(AuthorisationNumberColumn, value);
		}

		#endregion

		#region CustomsOfficeCode

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CustomsOfficeCodeColumn
		{
			get { return TypedTable.CustomsOfficeCodeColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'nvarchar(8)'
		/// </SUMMARY>
		[MaxTextLength(8)]
		[DBDataTypeAttribute(typeof (string))]
		public virtual string CustomsOfficeCode
		{
			get
			{
				string result;
				if (GetInterceptor("CustomsOfficeCode", GetCustomsOfficeCodeImpl, out result))
					return result;
				return GetCustomsOfficeCodeImpl();
			}
			set
			{
				if (!SetInterceptor("CustomsOfficeCode", value, SetCustomsOfficeCodeImpl))
					SetCustomsOfficeCodeImpl(value);
			}
		}

		private string GetCustomsOfficeCodeImpl()
		{
			// Non-nullable and at most 8 characters per its attribute; the flag is false, matching
			// both the summary and the false fourth argument of CustomsOfficeCodeEntityColumn.
			return (string) GetColumnValue(CustomsOfficeCodeColumn, typeof (string), false);
		}

		private void SetCustomsOfficeCodeImpl(string value)
		{
			// Written as given; an empty or over-long code is not rejected in this class.
			SetColumnValue(CustomsOfficeCodeColumn, value);
		}

		#endregion

		#region AuthorisedConsignor

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AuthorisedConsignorColumn
		{
			get { return TypedTable.AuthorisedConsignorColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'bit'
		/// </SUMMARY>
		[DBDataTypeAttribute(typeof (bool))]
		public virtual bool AuthorisedConsignor
		{
			get
			{
				bool result;
				if (GetInterceptor("AuthorisedConsignor", GetAuthorisedConsignorImpl, out result))
					return result;
				return GetAuthorisedConsignorImpl();
			}
			set
			{
				if (!SetInterceptor("AuthorisedConsignor", value, SetAuthorisedConsignorImpl))
					SetAuthorisedConsignorImpl(value);
			}
		}

		private bool GetAuthorisedConsignorImpl()
		{
			// A bit column maps to bool; with the false flag the result is unboxed, so the call
			// must yield a boxed bool for the cast to succeed.
			return (bool) GetColumnValue(AuthorisedConsignorColumn, typeof (bool), false);
		}

		private void SetAuthorisedConsignorImpl(bool value)
		{
			// The bool is passed unchanged; there is no third state, since neither the property
			// nor its column allows null.
			SetColumnValue(AuthorisedConsignorColumn, value);
		}

		#endregion

		#region AuthorisedConsignee

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AuthorisedConsigneeColumn
		{
			get { return TypedTable.AuthorisedConsigneeColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'bit'
		/// </SUMMARY>
		[DBDataTypeAttribute(typeof (bool))]
		public virtual bool AuthorisedConsignee
		{
			get
			{
				bool result;
				if (GetInterceptor("AuthorisedConsignee", GetAuthorisedConsigneeImpl, out result))
					return result;
				return GetAuthorisedConsigneeImpl();
			}
			set
			{
				if (!SetInterceptor("AuthorisedConsignee", value, SetAuthorisedConsigneeImpl))
					SetAuthorisedConsigneeImpl(value);
			}
		}

		private bool GetAuthorisedConsigneeImpl()
		{
			// Read the same way as AuthorisedConsignor but from its own column; the two flags are
			// independent, so both, either or neither can be true.
			return (bool) GetColumnValue(AuthorisedConsigneeColumn, typeof (bool), false);
		}

		private void SetAuthorisedConsigneeImpl(bool value)
		{
			SetColumnValue(AuthorisedConsigneeColumn, value);
		}

		#endregion

		#region RepresentativeName

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RepresentativeNameColumn
		{
			get { return TypedTable.RepresentativeNameColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'nvarchar(35)'
		///  This property is nullable in the database.
		/// </SUMMARY>
		[MaxTextLength(35)]
		[DBDataTypeAttribute(typeof (string))]
		public virtual string RepresentativeName
		{
			get
			{
				string result;
				if (GetInterceptor("RepresentativeName", GetRepresentativeNameImpl, out result))
					return result;
				return GetRepresentativeNameImpl();
			}
			set
			{
				if (!SetInterceptor("RepresentativeName", value, SetRepresentativeNameImpl))
					SetRepresentativeNameImpl(value);
			}
		}

		private string GetRepresentativeNameImpl()
		{
			// Nullable column read with the true flag, so a row may carry no representative name.
			return (string) GetColumnValue(RepresentativeNameColumn, typeof (string), true);
		}

		private void SetRepresentativeNameImpl(string value)
		{
			SetColumnValue(RepresentativeNameColumn, value);
		}

		#endregion

		#region RepresentativeCapacity

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RepresentativeCapacityColumn
		{
			get { return TypedTable.RepresentativeCapacityColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'nvarchar(35)'
		///  This property is nullable in the database.
		/// </SUMMARY>
		[MaxTextLength(35)]
		[DBDataTypeAttribute(typeof (string))]
		public virtual string RepresentativeCapacity
		{
			get
			{
				string result;
				if (GetInterceptor("RepresentativeCapacity", GetRepresentativeCapacityImpl, out result))
					return result;
				return GetRepresentativeCapacityImpl();
			}
			set
			{
				if (!SetInterceptor("RepresentativeCapacity", value, SetRepresentativeCapacityImpl))
					SetRepresentativeCapacityImpl(value);
			}
		}

		private string GetRepresentativeCapacityImpl()
		{
			// Same shape and 35-character limit as RepresentativeName but a separate column, so
			// one can be set without the other; nothing here keeps them consistent.
			return (string) GetColumnValue(RepresentativeCapacityColumn, typeof (string), true);
		}

		private void SetRepresentativeCapacityImpl(string value)
		{
			SetColumnValue(RepresentativeCapacityColumn, value);
		}

		#endregion

		#region AgreedLocationOfGoods

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AgreedLocationOfGoodsColumn
		{
			get { return TypedTable.AgreedLocationOfGoodsColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'nvarchar(35)'
		///  This property is nullable in the database.
		/// </SUMMARY>
		[MaxTextLength(35)]
		[DBDataTypeAttribute(typeof (string))]
		public virtual string AgreedLocationOfGoods
		{
			get
			{
				string result;
				if (GetInterceptor("AgreedLocationOfGoods", GetAgreedLocationOfGoodsImpl, out result))
					return result;
				return GetAgreedLocationOfGoodsImpl();
			}
			set
			{
				if (!SetInterceptor("AgreedLocationOfGoods", value, SetAgreedLocationOfGoodsImpl))
					SetAgreedLocationOfGoodsImpl(value);
			}
		}

		private string GetAgreedLocationOfGoodsImpl()
		{
			// Nullable free-text location, read with the true flag.
			return (string) GetColumnValue(AgreedLocationOfGoodsColumn, typeof (string), true);
		}

		private void SetAgreedLocationOfGoodsImpl(string value)
		{
			SetColumnValue(AgreedLocationOfGoodsColumn, value);
		}

		#endregion

		#region AgreedLocationOfGoodsCode

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AgreedLocationOfGoodsCodeColumn
		{
			get { return TypedTable.AgreedLocationOfGoodsCodeColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'nvarchar(17)'
		///  This property is nullable in the database.
		/// </SUMMARY>
		[MaxTextLength(17)]
		[DBDataTypeAttribute(typeof (string))]
		public virtual string AgreedLocationOfGoodsCode
		{
			get
			{
				string result;
				if (GetInterceptor("AgreedLocationOfGoodsCode", GetAgreedLocationOfGoodsCodeImpl, out result))
					return result;
				return GetAgreedLocationOfGoodsCodeImpl();
			}
			set
			{
				if (!SetInterceptor("AgreedLocationOfGoodsCode", value, SetAgreedLocationOfGoodsCodeImpl))
					SetAgreedLocationOfGoodsCodeImpl(value);
			}
		}

		private string GetAgreedLocationOfGoodsCodeImpl()
		{
			// Stored apart from AgreedLocationOfGoods with a 17-character limit; changing one does
			// not touch the other.
			return (string) GetColumnValue(AgreedLocationOfGoodsCodeColumn, typeof (string), true);
		}

		private void SetAgreedLocationOfGoodsCodeImpl(string value)
		{
			SetColumnValue(AgreedLocationOfGoodsCodeColumn, value);
		}

		#endregion

		#region CustomsSubPlace

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CustomsSubPlaceColumn
		{
			get { return TypedTable.CustomsSubPlaceColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'nvarchar(17)'
		///  This property is nullable in the database.
		/// </SUMMARY>
		[MaxTextLength(17)]
		[DBDataTypeAttribute(typeof (string))]
		public virtual string CustomsSubPlace
		{
			get
			{
				string result;
				if (GetInterceptor("CustomsSubPlace", GetCustomsSubPlaceImpl, out result))
					return result;
				return GetCustomsSubPlaceImpl();
			}
			set
			{
				if (!SetInterceptor("CustomsSubPlace", value, SetCustomsSubPlaceImpl))
					SetCustomsSubPlaceImpl(value);
			}
		}

		private string GetCustomsSubPlaceImpl()
		{
			// Nullable, so the true flag is passed, matching its EntityColumn entry.
			return (string) GetColumnValue(CustomsSubPlaceColumn, typeof (string), true);
		}

		private void SetCustomsSubPlaceImpl(string value)
		{
			SetColumnValue(CustomsSubPlaceColumn, value);
		}

		#endregion

		#region AuthorisedGoodsLocationCode

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AuthorisedGoodsLocationCodeColumn
		{
			get { return TypedTable.AuthorisedGoodsLocationCodeColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'nvarchar(17)'
		///  This property is nullable in the database.
		/// </SUMMARY>
		[MaxTextLength(17)]
		[DBDataTypeAttribute(typeof (string))]
		public virtual string AuthorisedGoodsLocationCode
		{
			get
			{
				string result;
				if (GetInterceptor("AuthorisedGoodsLocationCode", GetAuthorisedGoodsLocationCodeImpl, out result))
					return result;
				return GetAuthorisedGoodsLocationCodeImpl();
			}
			set
			{
				if (!SetInterceptor("AuthorisedGoodsLocationCode", value, SetAuthorisedGoodsLocationCodeImpl))
					SetAuthorisedGoodsLocationCodeImpl(value);
			}
		}

		private string GetAuthorisedGoodsLocationCodeImpl()
		{
			// Nullable 17-character code, read the same way as the other optional location codes
			// above.
			return (string) GetColumnValue(AuthorisedGoodsLocationCodeColumn, typeof (string), true);
		}

		private void SetAuthorisedGoodsLocationCodeImpl(string value)
		{
			SetColumnValue(AuthorisedGoodsLocationCodeColumn, value);
		}

		#endregion

		#region ResultsDays

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ResultsDaysColumn
		{
			get { return TypedTable.ResultsDaysColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'smallint'
		/// </SUMMARY>
		[DBDataTypeAttribute(typeof (short))]
		public virtual short ResultsDays
		{
			get
			{
				short result;
				if (GetInterceptor("ResultsDays", GetResultsDaysImpl, out result))
					return result;
				return GetResultsDaysImpl();
			}
			set
			{
				if (!SetInterceptor("ResultsDays", value, SetResultsDaysImpl))
					SetResultsDaysImpl(value);
			}
		}

		private short GetResultsDaysImpl()
		{
			// A smallint column maps to short, so values run from -32768 to 32767; the false flag
			// and the unboxing cast require a stored value.
			return (short) GetColumnValue(ResultsDaysColumn, typeof (short), false);
		}

		private void SetResultsDaysImpl(short value)
		{
			// No range check happens here; a caller converting an int must cast, and casting an
			// int variable holding 40000 to short in an unchecked context yields -25536, which
			// would be stored as is.
			SetColumnValue(ResultsDaysColumn, value);
		}

		#endregion

		#region DefaultPackageKind

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DefaultPackageKindColumn
		{
			get { return TypedTable.DefaultPackageKindColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'nvarchar(2)'
		///  This property is nullable in the database.
		/// </SUMMARY>
		[MaxTextLength(2)]
		[DBDataTypeAttribute(typeof (string))]
		public virtual string DefaultPackageKind
		{
			get
			{
				string result;
				if (GetInterceptor("DefaultPackageKind", GetDefaultPackageKindImpl, out result))
					return result;
				return GetDefaultPackageKindImpl();
			}
			set
			{
				if (!SetInterceptor("DefaultPackageKind", value, SetDefaultPackageKindImpl))
					SetDefaultPackageKindImpl(value);
			}
		}

		private string GetDefaultPackageKindImpl()
		{
			// Nullable, with at most 2 characters per its attribute.
			return (string) GetColumnValue(DefaultPackageKindColumn, typeof (string), true);
		}

		private void SetDefaultPackageKindImpl(string value)
		{
			SetColumnValue(DefaultPackageKindColumn, value);
		}

		#endregion

		#region DefaultPackageMarks

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DefaultPackageMarksColumn
		{
			get { return TypedTable.DefaultPackageMarksColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'nvarchar(42)'
		///  This property is nullable in the database.
		/// </SUMMARY>
		[MaxTextLength(42)]
		[DBDataTypeAttribute(typeof (string))]
		public virtual string DefaultPackageMarks
		{
			get
			{
				string result;
				if (GetInterceptor("DefaultPackageMarks", GetDefaultPackageMarksImpl, out result))
					return result;
				return GetDefaultPackageMarksImpl();
			}
			set
			{
				if (!SetInterceptor("DefaultPackageMarks", value, SetDefaultPackageMarksImpl))
					SetDefaultPackageMarksImpl(value);
			}
		}

		private string GetDefaultPackageMarksImpl()
		{
			// Nullable, with at most 42 characters per its attribute.
			return (string) GetColumnValue(DefaultPackageMarksColumn, typeof (string), true);
		}

		private void SetDefaultPackageMarksImpl(string value)
		{
			SetColumnValue(DefaultPackageMarksColumn, value);
		}

		#endregion

		#region SenderTin

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SenderTinColumn
		{
			get { return TypedTable.SenderTinColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'nvarchar(17)'
		/// </SUMMARY>
		[MaxTextLength(17)]
		[DBDataTypeAttribute(typeof (string))]
		public virtual string SenderTin
		{
			get
			{
				string result;
				if (GetInterceptor("SenderTin", GetSenderTinImpl, out result))
					return result;
				return GetSenderTinImpl();
			}
			set
			{
				if (!SetInterceptor("SenderTin", value, SetSenderTinImpl))
					SetSenderTinImpl(value);
			}
		}

		private string GetSenderTinImpl()
		{
			// Non-nullable 17-character column, so the false flag is passed; the setter does not
			// reject null or empty input itself.
			return (string) GetColumnValue(SenderTinColumn, typeof (string), false);
		}

		private void SetSenderTinImpl(string value)
		{
			SetColumnValue(SenderTinColumn, value);
		}

		#endregion

		#region DeclarationPlace

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DeclarationPlaceColumn
		{
			get { return TypedTable.DeclarationPlaceColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'nvarchar(35)'
		///  This property is nullable in the database.
		/// </SUMMARY>
		[MaxTextLength(35)]
		[DBDataTypeAttribute(typeof (string))]
		public virtual string DeclarationPlace
		{
			get
			{
				string result;
				if (GetInterceptor("DeclarationPlace", GetDeclarationPlaceImpl, out result))
					return result;
				return GetDeclarationPlaceImpl();
			}
			set
			{
				if (!SetInterceptor("DeclarationPlace", value, SetDeclarationPlaceImpl))
					SetDeclarationPlaceImpl(value);
			}
		}

		private string GetDeclarationPlaceImpl()
		{
			// Nullable 35-character text, read with the true flag.
			return (string) GetColumnValue(DeclarationPlaceColumn, typeof (string), true);
		}

		private void SetDeclarationPlaceImpl(string value)
		{
			SetColumnValue(DeclarationPlaceColumn, value);
		}

		#endregion

		#region CreatedBy

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CreatedByColumn
		{
			get { return TypedTable.CreatedByColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'nvarchar(85)'
		/// </SUMMARY>
		[MaxTextLength(85)]
		[DBDataTypeAttribute(typeof (string))]
		public virtual string CreatedBy
		{
			get
			{
				string result;
				if (GetInterceptor("CreatedBy", GetCreatedByImpl, out result))
					return result;
				return GetCreatedByImpl();
			}
			set
			{
				if (!SetInterceptor("CreatedBy", value, SetCreatedByImpl))
					SetCreatedByImpl(value);
			}
		}

		private string GetCreatedByImpl()
		{
			// Non-nullable, up to 85 characters; this class never fills it on its own, it holds
			// only what a caller assigns.
			return (string) GetColumnValue(CreatedByColumn, typeof (string), false);
		}

		private void SetCreatedByImpl(string value)
		{
			SetColumnValue(CreatedByColumn, value);
		}

		#endregion

		#region CreatedOn

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CreatedOnColumn
		{
			get { return TypedTable.CreatedOnColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'datetime'
		/// </SUMMARY>
		[DBDataTypeAttribute(typeof (DateTime))]
		public virtual DateTime CreatedOn
		{
			get
			{
				DateTime result;
				if (GetInterceptor("CreatedOn", GetCreatedOnImpl, out result))
					return result;
				return GetCreatedOnImpl();
			}
			set
			{
				if (!SetInterceptor("CreatedOn", value, SetCreatedOnImpl))
					SetCreatedOnImpl(value);
			}
		}

		private DateTime GetCreatedOnImpl()
		{
			// Unboxed to DateTime with the false flag, so the column must hold a value.
			return (DateTime) GetColumnValue(CreatedOnColumn, typeof (DateTime), false);
		}

		private void SetCreatedOnImpl(DateTime value)
		{
			// Stored as given, with no time zone conversion; the datetime column type accepts a
			// narrower range than DateTime, so default(DateTime) does not fit it.
			SetColumnValue(CreatedOnColumn, value);
		}

		#endregion

		#region ModifiedBy

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ModifiedByColumn
		{
			get { return TypedTable.ModifiedByColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'nvarchar(85)'
		/// </SUMMARY>
		[MaxTextLength(85)]
		[DBDataTypeAttribute(typeof (string))]
		public virtual string ModifiedBy
		{
			get
			{
				string result;
				if (GetInterceptor("ModifiedBy", GetModifiedByImpl, out result))
					return result;
				return GetModifiedByImpl();
			}
			set
			{
				if (!SetInterceptor("ModifiedBy", value, SetModifiedByImpl))
					SetModifiedByImpl(value);
			}
		}

		private string GetModifiedByImpl()
		{
			// Like CreatedBy, a plain read-write column; nothing in this class stamps it on other
			// changes.
			return (string) GetColumnValue(ModifiedByColumn, typeof (string), false);
		}

		private void SetModifiedByImpl(string value)
		{
			SetColumnValue(ModifiedByColumn, value);
		}

		#endregion

		#region ModifiedOn

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ModifiedOnColumn
		{
			get { return TypedTable.ModifiedOnColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'datetime'
		/// </SUMMARY>
		[DBDataTypeAttribute(typeof (DateTime))]
		public virtual DateTime ModifiedOn
		{
			get
			{
				DateTime result;
				if (GetInterceptor("ModifiedOn", GetModifiedOnImpl, out result))
					return result;
				return GetModifiedOnImpl();
			}
			set
			{
				if (!SetInterceptor("ModifiedOn", value, SetModifiedOnImpl))
					SetModifiedOnImpl(value);
			}
		}

		private DateTime GetModifiedOnImpl()
		{
			return (DateTime) GetColumnValue(ModifiedOnColumn, typeof (DateTime), false);
		}

		private void SetModifiedOnImpl(DateTime value)
		{
			// Not updated automatically: setting ProfileDescription, for instance, leaves
			// ModifiedOn as it was.
			SetColumnValue(ModifiedOnColumn, value);
		}

		#endregion

		#region TransitArrivalsOnly

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn TransitArrivalsOnlyColumn
		{
			get { return TypedTable.TransitArrivalsOnlyColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'bit'
		/// </SUMMARY>
		[DBDataTypeAttribute(typeof (bool))]
		public virtual bool TransitArrivalsOnly
		{
			get
			{
				bool result;
				if (GetInterceptor("TransitArrivalsOnly", GetTransitArrivalsOnlyImpl, out result))
					return result;
				return GetTransitArrivalsOnlyImpl();
			}
			set
			{
				if (!SetInterceptor("TransitArrivalsOnly", value, SetTransitArrivalsOnlyImpl))
					SetTransitArrivalsOnlyImpl(value);
			}
		}

		private bool GetTransitArrivalsOnlyImpl()
		{
			// Bit column unboxed to bool with the false flag, so a value must be present.
			return (bool) GetColumnValue(TransitArrivalsOnlyColumn, typeof (bool), false);
		}

		private void SetTransitArrivalsOnlyImpl(bool value)
		{
			SetColumnValue(TransitArrivalsOnlyColumn, value);
		}

		#endregion

		#region RowVersion

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn
		{
			get { return TypedTable.RowVersionColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'int'
		/// </SUMMARY>
		[DBDataTypeAttribute(typeof (int))]
		public virtual int RowVersion
		{
			get
			{
				int result;
				if (GetInterceptor("RowVersion", GetRowVersionImpl, out result))
					return result;
				return GetRowVersionImpl();
			}
			set
			{
				if (!SetInterceptor("RowVersion", value, SetRowVersionImpl))
					SetRowVersionImpl(value);
			}
		}

		private int GetRowVersionImpl()
		{
			// Non-nullable int, unboxed directly by the cast.
			return (int) GetColumnValue(RowVersionColumn, typeof (int), false);
		}

		private void SetRowVersionImpl(int value)
		{
			// Written exactly as given; this class does not increment it when other columns
			// change.
			SetColumnValue(RowVersionColumn, value);
		}

		#endregion

		#region DefaultPrincipleShortCode

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DefaultPrincipleShortCodeColumn
		{
			get { return TypedTable.DefaultPrincipleShortCodeColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'nvarchar(20)'
		///  This property is nullable in the database.
		/// </SUMMARY>
		[MaxTextLength(20)]
		[DBDataTypeAttribute(typeof (string))]
		public virtual string DefaultPrincipleShortCode
		{
			get
			{
				string result;
				if (GetInterceptor("DefaultPrincipleShortCode", GetDefaultPrincipleShortCodeImpl, out result))
					return result;
				return GetDefaultPrincipleShortCodeImpl();
			}
			set
			{
				if (!SetInterceptor("DefaultPrincipleShortCode", value, SetDefaultPrincipleShortCodeImpl))
					SetDefaultPrincipleShortCodeImpl(value);
			}
		}

		private string GetDefaultPrincipleShortCodeImpl()
		{
			// Nullable, with at most 20 characters per its attribute.
			return (string) GetColumnValue(DefaultPrincipleShortCodeColumn, typeof (string), true);
		}

		private void SetDefaultPrincipleShortCodeImpl(string value)
		{
			SetColumnValue(DefaultPrincipleShortCodeColumn, value);
		}

		#endregion

		#region GuaranteeTypeID

		/// <summary>
		/// To be used by FensaFen only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn GuaranteeTypeIDColumn
		{
			// No public entity-valued property wraps this key, so in this class it is read and
			// written only as a raw Guid.
			get { return TypedTable.GuaranteeTypeIDColumn; }
		}


		/// <SUMMARY>
		///  This property's underlying database column is defined as 'uniqueidentifier'
		///  This property is nullable in the database.
		/// </SUMMARY>
		[DBDataTypeAttribute(typeof (Guid))]
		public virtual Nullable<Guid> GuaranteeTypeID
		{
			get
			{
				Nullable<Guid> result;
				if (GetInterceptor("GuaranteeTypeID", GetGuaranteeTypeIDImpl, out result))
					return result;
				return GetGuaranteeTypeIDImpl();
			}
			set
			{
				if (!SetInterceptor("GuaranteeTypeID", value, SetGuaranteeTypeIDImpl))
					SetGuaranteeTypeIDImpl(value);
			}
		}

		private Nullable<Guid> GetGuaranteeTypeIDImpl()
		{
			// Cast to Guid? like DefaultProcedureTypeID, so an absent key comes back as a null
			// Guid? rather than throwing.
			return (Guid?) GetColumnValue(GuaranteeTypeIDColumn, typeof (Guid), true);
		}

		private void SetGuaranteeTypeIDImpl(Nullable<Guid> value)
		{
			SetColumnValue(GuaranteeTypeIDColumn, value);
		}

		#endregion

		#endregion

		#region EntityColumns Collection

		/// <summary>
		/// Static and readonly, so one set of descriptors is shared by all rows. Each takes the
		/// owning type NctsProfile (the concrete entity, not this base row), the column name, its
		/// CLR type and three flags: the first is true for exactly the 13 columns whose summaries
		/// call them nullable, the second is true only here on the getter-only key, and the third
		/// is false for all 26.
		/// </summary>
		public static readonly EntityColumn NctsProfileIDEntityColumn = new EntityColumn(typeof (NctsProfile), "NctsProfileID", typeof (Guid), false, true, false);
		/// <summary>
		/// The type argument is Guid, not Guid?; nullability is carried by the true flag, as for
		/// GuaranteeTypeID at the end.
		/// </summary>
		public static readonly EntityColumn DefaultProcedureTypeIDEntityColumn = new EntityColumn(typeof (NctsProfile), "DefaultProcedureTypeID", typeof (Guid), true, false, false);
		public static readonly EntityColumn ProfileDescriptionEntityColumn = new EntityColumn(typeof (NctsProfile), "ProfileDescription", typeof (String), false, false, false);
		public static readonly EntityColumn AuthorisationNumberEntityColumn = new EntityColumn(typeof (NctsProfile), "AuthorisationNumber", typeof (String), true, false, false);
		public static readonly EntityColumn CustomsOfficeCodeEntityColumn = new EntityColumn(typeof (NctsProfile), "CustomsOfficeCode", typeof (String), false, false, false);
		/// <summary>
		/// System.Boolean is the same type as the bool properties above.
		/// </summary>
		public static readonly EntityColumn AuthorisedConsignorEntityColumn = new EntityColumn(typeof (NctsProfile), "AuthorisedConsignor", typeof (Boolean), false, false, false);
		public static readonly EntityColumn AuthorisedConsigneeEntityColumn = new EntityColumn(typeof (NctsProfile), "AuthorisedConsignee", typeof (Boolean), false, false, false);
		public static readonly EntityColumn RepresentativeNameEntityColumn = new EntityColumn(typeof (NctsProfile), "RepresentativeName", typeof (String), true, false, false);
		public static readonly EntityColumn RepresentativeCapacityEntityColumn = new EntityColumn(typeof (NctsProfile), "RepresentativeCapacity", typeof (String), true, false, false);
		public static readonly EntityColumn AgreedLocationOfGoodsEntityColumn = new EntityColumn(typeof (NctsProfile), "AgreedLocationOfGoods", typeof (String), true, false, false);
		public static readonly EntityColumn AgreedLocationOfGoodsCodeEntityColumn = new EntityColumn(typeof (NctsProfile), "AgreedLocationOfGoodsCode", typeof (String), true, false, false);
		public static readonly EntityColumn CustomsSubPlaceEntityColumn = new EntityColumn(typeof (NctsProfile), "CustomsSubPlace", typeof (String), true, false, false);
		public static readonly EntityColumn AuthorisedGoodsLocationCodeEntityColumn = new EntityColumn(typeof (NctsProfile), "AuthorisedGoodsLocationCode", typeof (String), true, false, false);
		/// <summary>
		/// Int16 is the type behind the short ResultsDays property.
		/// </summary>
		public static readonly EntityColumn ResultsDaysEntityColumn = new EntityColumn(typeof (NctsProfile), "ResultsDays", typeof (Int16), false, false, false);
		public static readonly EntityColumn DefaultPackageKindEntityColumn = new EntityColumn(typeof (NctsProfile), "DefaultPackageKind", typeof (String), true, false, false);
		public static readonly EntityColumn DefaultPackageMarksEntityColumn = new EntityColumn(typeof (NctsProfile), "DefaultPackageMarks", typeof (String), true, false, false);
		public static readonly EntityColumn SenderTinEntityColumn = new EntityColumn(typeof (NctsProfile), "SenderTin", typeof (String), false, false, false);
		public static readonly EntityColumn DeclarationPlaceEntityColumn = new EntityColumn(typeof (NctsProfile), "DeclarationPlace", typeof (String), true, false, false);
		public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof (NctsProfile), "CreatedBy", typeof (String), false, false, false);
		/// <summary>
		/// DateTime entries carry false, matching the non-nullable CreatedOn and ModifiedOn
		/// properties.
		/// </summary>
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof (NctsProfile), "CreatedOn", typeof (DateTime), false, false, false);
		public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof (NctsProfile), "ModifiedBy", typeof (String), false, false, false);
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof (NctsProfile), "ModifiedOn", typeof (DateTime), false, false, false);
		public static readonly EntityColumn TransitArrivalsOnlyEntityColumn = new EntityColumn(typeof (NctsProfile), "TransitArrivalsOnly", typeof (Boolean), false, false, false);
		/// <summary>
		/// Int32 matches the int RowVersion property.
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof (NctsProfile), "RowVersion", typeof (Int32), false, false, false);
		public static readonly EntityColumn DefaultPrincipleShortCodeEntityColumn = new EntityColumn(typeof (NctsProfile), "DefaultPrincipleShortCode", typeof (String), true, false, false);
		/// <summary>
		/// Last of 26 entries, one per column region above and in the same order.
		/// </summary>
		public static readonly EntityColumn GuaranteeTypeIDEntityColumn = new EntityColumn(typeof (NctsProfile), "GuaranteeTypeID", typeof (Guid), true, false, false);

		#endregion
	}
}
