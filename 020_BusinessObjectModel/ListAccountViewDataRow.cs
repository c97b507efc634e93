/*
 * Exposes one row of the ListAccountView data table as a typed, read-only object. Static
 * EntityColumn descriptors record each column's name, CLR type and flags. Per-column DataColumn
 * accessors fetch the matching column from the owning ListAccountViewDataTable, and a property for
 * each column returns its value. Every getter first offers the read to GetInterceptor under the
 * column's name, passing its private Impl method as a delegate, and calls that Impl method itself
 * only when GetInterceptor returns false. Each Impl method reads through GetColumnValue and casts
 * the boxed result to the property type, and no property here has a setter.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Abstract, so rows are only created as a derived type. It adds the IRdbEntity members to the
	/// CYRETIXBusinessObject base and leaves every member virtual, so a subclass can replace any
	/// column read or the SQL hints.
	/// </summary>
	[Serializable]
	public abstract class ListAccountViewDataRow : CYRETIXBusinessObject, IRdbEntity {

		/// <summary>
		/// Rows are built by the data table through a DataRowBuilder, as with any DataRow, and the
		/// builder is passed straight to the base without further setup.
		/// </summary>
		protected ListAccountViewDataRow (DataRowBuilder pRowBuilder)
			: base(pRowBuilder) {
		}

#region Custom Properties

		#region Typed Table

		/// <summary>
		/// Hides the base TypedTable with a version typed to this view's table, so the per-column
		/// accessors below can reach the typed DataColumn properties without casting at each call.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new ListAccountViewDataTable TypedTable {
			get {
				// A direct cast, so a row placed in any table that is not a
				// ListAccountViewDataTable throws InvalidCastException on first access instead of
				// returning null.
				return (ListAccountViewDataTable)this.Table;
			}
		}

		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType()
		{
			// Static and declared new, so the result depends on the static type used to call it:
			// calling it through this class gives the typed table class, not the base's answer.
			return typeof(ListAccountViewDataTable);
		}

		#endregion

		#region Column and Parameter Names

		/// <summary>
		/// AccountID is the only column here whose second boolean flag is true. Its first flag is
		/// false, and the matching Impl method passes false to GetColumnValue and casts to a
		/// non-nullable Guid.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn AccountIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "AccountID", typeof(System.Guid), false, true, false, 0);
		/// <summary>
		/// In every descriptor, the first boolean flag matches the flag that the column's Impl
		/// method passes to GetColumnValue. ShortCode has false in both places.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn ShortCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "ShortCode", typeof(System.String), false, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn NameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "Name", typeof(System.String), false, false, false, 0);
		/// <summary>
		/// AccountNumber is the first string column with the first flag set. GetAccountNumberImpl
		/// passes true for it, while ShortCode and Name pass false.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn AccountNumberEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "AccountNumber", typeof(System.String), true, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn IsActiveEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "IsActive", typeof(System.Boolean), false, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn CreatedByEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "CreatedBy", typeof(System.String), true, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn CreatedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "CreatedOn", typeof(System.DateTime), false, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn ModifiedByEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "ModifiedBy", typeof(System.String), true, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn ModifiedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "ModifiedOn", typeof(System.DateTime), true, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn EoriEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "Eori", typeof(System.String), true, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn FaxEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "Fax", typeof(System.String), true, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn MainPhoneEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "MainPhone", typeof(System.String), true, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn WebsiteEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "Website", typeof(System.String), true, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn IsCustomerEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "IsCustomer", typeof(System.Boolean), true, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn IsSupplierEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "IsSupplier", typeof(System.Boolean), true, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn IsProspectEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "IsProspect", typeof(System.Boolean), true, false, false, 0);
		/// <summary>
		/// IsSingleUse is one of only two Boolean columns, together with IsActive, whose first flag
		/// is false, and both are exposed as plain bool. IsCustomer, IsSupplier, IsProspect and
		/// IsDeleted have it set and are exposed as Nullable&lt;bool&gt;.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn IsSingleUseEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "IsSingleUse", typeof(System.Boolean), false, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn CountryIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "CountryID", typeof(System.Guid), true, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn IsDeletedEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "IsDeleted", typeof(System.Boolean), true, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn ContactTitleEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "ContactTitle", typeof(System.String), true, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn ContactFirstNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "ContactFirstName", typeof(System.String), true, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn ContactLastNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "ContactLastName", typeof(System.String), true, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn ContactEmailEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "ContactEmail", typeof(System.String), true, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn ContactPositionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "ContactPosition", typeof(System.String), true, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn ContactTelephoneEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "ContactTelephone", typeof(System.String), true, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn MainAddressStreet1EntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "MainAddressStreet1", typeof(System.String), true, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn MainAddressStreet2EntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "MainAddressStreet2", typeof(System.String), true, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn MainAddressStreet3EntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "MainAddressStreet3", typeof(System.String), true, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn MainAddressCityEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "MainAddressCity", typeof(System.String), true, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn MainAddressStateEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "MainAddressState", typeof(System.String), true, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn MainAddressPostCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "MainAddressPostCode", typeof(System.String), true, false, false, 0);
		public static readonly FensaFen.Persistence.EntityColumn MainAddressCountryNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "MainAddressCountryName", typeof(System.String), true, false, false, 0);
		/// <summary>
		/// Last descriptor. Its order matches the order of the accessor regions below, and every
		/// descriptor names ListAccountView as its entity type.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn AccountTypesEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ListAccountView), "AccountTypes", typeof(System.String), true, false, false, 0);

#endregion

		#endregion

		#region IRdbEntity Members

		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual string SqlWhereClause {
			// Returns an empty string for this class. Because the property is virtual, a derived
			// row type can return its own clause through IRdbEntity without changing any column
			// code.
			get {
				return "";
			}
		}

		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct {
			// Returns false here. A subclass overrides it to change what IRdbEntity reports, and
			// the base row keeps no state for it.
			get {
				return false;
			}
		}
		#endregion
		
		#region Column Accessors

		#region AccountID
		#region Column 

		/// <summary>
		/// Every column accessor goes through TypedTable, so each read costs one cast plus one
		/// property lookup on the table. Being virtual, an override can redirect the matching Impl
		/// method, because that method reads the column through this accessor rather than through
		/// the table.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AccountIDColumn {
			get {
				return this.TypedTable.AccountIDColumn;
			}
		}

		 #endregion

		#region Property - AccountID

		/// <summary>
		/// Shows the getter pattern used by every column. The interceptor gets the first chance at
		/// the value, keyed by the literal column name, and GetAccountIDImpl does the actual row
		/// read.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid AccountID {
			get {
				Guid tempValue;
				// The name string must match the column name in AccountIDEntityColumn. The Impl
				// delegate is passed so the interceptor can call the plain read itself, and when
				// it returns true its out value is used unchanged.
				if(GetInterceptor<Guid>("AccountID",GetAccountIDImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					// Reached when GetInterceptor returns false. Whatever it wrote to tempValue is
					// then ignored, and the row is read directly.
					return GetAccountIDImpl();
				 }
			}
		}

		/// <summary>
		/// Private, so the only ways in are the AccountID getter and the delegate handed to
		/// GetInterceptor.
		/// </summary>
		private System.Guid GetAccountIDImpl() {
		// The cast is an unbox to non-nullable Guid, so it works only when GetColumnValue returns
		// a boxed Guid. A null result here would throw NullReferenceException instead of producing
		// Guid.Empty.
		return (System.Guid)this.GetColumnValue(this.AccountIDColumn, typeof(System.Guid), false);
		}
		#endregion

		#endregion

		#region ShortCode
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ShortCodeColumn {
			get {
				return this.TypedTable.ShortCodeColumn;
			}
		}

		/// <summary>
		/// The #endregion after this attribute is a preprocessor line, not a declaration, so
		/// MaxTextLength(20) attaches to the ShortCode property below together with DBDataType, not
		/// to ShortCodeColumn above.
		/// </summary>
		[MaxTextLength(20)]
		 #endregion

		#region Property - ShortCode

		[DBDataType(typeof(System.String))]
		public virtual System.String ShortCode {
			get {
				string tempValue;
				// The same interceptor-then-Impl sequence as AccountID. For a reference type, a
				// true result can pass through a null tempValue unchanged.
				if(GetInterceptor<string>("ShortCode",GetShortCodeImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetShortCodeImpl();
				 }
			}
		}

		private System.String GetShortCodeImpl() {
		// Flag false, matching ShortCodeEntityColumn. The cast to string accepts null without
		// error, unlike the Guid and bool casts.
		return (System.String)this.GetColumnValue(this.ShortCodeColumn, typeof(System.String), false);
		}
		#endregion

		#endregion

		#region Name
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn NameColumn {
			get {
				return this.TypedTable.NameColumn;
			}
		}

		/// <summary>
		/// As with ShortCode, this limit of 200 decorates the Name property. Website is the only
		/// other column with the same limit.
		/// </summary>
		[MaxTextLength(200)]
		 #endregion

		#region Property - Name

		[DBDataType(typeof(System.String))]
		public virtual System.String Name {
			get {
				string tempValue;
				if(GetInterceptor<string>("Name",GetNameImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetNameImpl();
				 }
			}
		}

		private System.String GetNameImpl() {
		return (System.String)this.GetColumnValue(this.NameColumn, typeof(System.String), false);
		}
		#endregion

		#endregion

		#region AccountNumber
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AccountNumberColumn {
			get {
				return this.TypedTable.AccountNumberColumn;
			}
		}

		/// <summary>
		/// Limit 18 for the AccountNumber property. The attribute only records the limit, and
		/// nothing in this getter checks the length of the value it returns.
		/// </summary>
		[MaxTextLength(18)]
		 #endregion

		#region Property - AccountNumber

		[DBDataType(typeof(System.String))]
		public virtual System.String AccountNumber {
			get {
				string tempValue;
				if(GetInterceptor<string>("AccountNumber",GetAccountNumberImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetAccountNumberImpl();
				 }
			}
		}

		private System.String GetAccountNumberImpl() {
		// First string Impl that passes true, in step with the first flag of
		// AccountNumberEntityColumn.
		return (System.String)this.GetColumnValue(this.AccountNumberColumn, typeof(System.String), true);
		}
		#endregion

		#endregion

		#region IsActive
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn IsActiveColumn {
			get {
				return this.TypedTable.IsActiveColumn;
			}
		}

		 #endregion

		#region Property - IsActive

		/// <summary>
		/// Non-nullable bool. IsActiveEntityColumn's first flag is false, and the Impl method
		/// passes false to match.
		/// </summary>
		[DBDataType(typeof(System.Boolean))]
		public virtual System.Boolean IsActive {
			get {
				bool tempValue;
				if(GetInterceptor<bool>("IsActive",GetIsActiveImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetIsActiveImpl();
				 }
			}
		}

		private System.Boolean GetIsActiveImpl() {
		// Unboxes to bool, so GetColumnValue must hand back a boxed Boolean here. A null result
		// would throw.
		return (System.Boolean)this.GetColumnValue(this.IsActiveColumn, typeof(System.Boolean), false);
		}
		#endregion

		#endregion

		#region CreatedBy
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CreatedByColumn {
			get {
				return this.TypedTable.CreatedByColumn;
			}
		}

		/// <summary>
		/// CreatedBy and ModifiedBy share the limit of 50 and the set first flag, and both Impl
		/// methods pass true.
		/// </summary>
		[MaxTextLength(50)]
		 #endregion

		#region Property - CreatedBy

		[DBDataType(typeof(System.String))]
		public virtual System.String CreatedBy {
			get {
				string tempValue;
				if(GetInterceptor<string>("CreatedBy",GetCreatedByImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetCreatedByImpl();
				 }
			}
		}

		private System.String GetCreatedByImpl() {
		return (System.String)this.GetColumnValue(this.CreatedByColumn, typeof(System.String), true);
		}
		#endregion

		#endregion

		#region CreatedOn
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CreatedOnColumn {
			get {
				return this.TypedTable.CreatedOnColumn;
			}
		}

		 #endregion

		#region Property - CreatedOn

		/// <summary>
		/// CreatedOn is a plain DateTime with the flag false, while its partner ModifiedOn below is
		/// nullable.
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.DateTime CreatedOn {
			get {
				DateTime tempValue;
				if(GetInterceptor<DateTime>("CreatedOn",GetCreatedOnImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetCreatedOnImpl();
				 }
			}
		}

		private System.DateTime GetCreatedOnImpl() {
		// The same unbox rule as the other non-nullable columns: the boxed value must be a
		// DateTime.
		return (System.DateTime)this.GetColumnValue(this.CreatedOnColumn, typeof(System.DateTime), false);
		}
		#endregion

		#endregion

		#region ModifiedBy
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ModifiedByColumn {
			get {
				return this.TypedTable.ModifiedByColumn;
			}
		}

		[MaxTextLength(50)]
		 #endregion

		#region Property - ModifiedBy

		[DBDataType(typeof(System.String))]
		public virtual System.String ModifiedBy {
			get {
				string tempValue;
				if(GetInterceptor<string>("ModifiedBy",GetModifiedByImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetModifiedByImpl();
				 }
			}
		}

		private System.String GetModifiedByImpl() {
		return (System.String)this.GetColumnValue(this.ModifiedByColumn, typeof(System.String), true);
		}
		#endregion

		#endregion

		#region ModifiedOn
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ModifiedOnColumn {
			get {
				return this.TypedTable.ModifiedOnColumn;
			}
		}

		 #endregion

		#region Property - ModifiedOn

		/// <summary>
		/// DBDataType names DateTime while the property type is Nullable&lt;DateTime&gt;.
		/// GetColumnValue is likewise given typeof(DateTime), so the nullable form appears only in
		/// the cast and the property signature.
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.Nullable<System.DateTime> ModifiedOn {
			get {
				Nullable<DateTime> tempValue;
				// The generic argument must be Nullable<DateTime> so the interceptor can report a
				// missing value as null rather than default(DateTime).
				if(GetInterceptor<Nullable<DateTime>>("ModifiedOn",GetModifiedOnImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetModifiedOnImpl();
				 }
			}
		}

		private System.Nullable<System.DateTime> GetModifiedOnImpl() {
		// Unboxing to Nullable<DateTime> accepts both cases. A boxed DateTime becomes a DateTime?
		// holding that value, and a null object becomes a DateTime? with HasValue false instead of
		// throwing.
		return (System.Nullable<System.DateTime>)this.GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), true);
		}
		#endregion

		#endregion

		#region Eori
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn EoriColumn {
			get {
				return this.TypedTable.EoriColumn;
			}
		}

		/// <summary>
		/// Eori carries the limit 17 and is a nullable string column, with its Impl method passing
		/// true.
		/// </summary>
		[MaxTextLength(17)]
		 #endregion

		#region Property - Eori

		[DBDataType(typeof(System.String))]
		public virtual System.String Eori {
			get {
				string tempValue;
				if(GetInterceptor<string>("Eori",GetEoriImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetEoriImpl();
				 }
			}
		}

		private System.String GetEoriImpl() {
		// Same shape as the other optional string columns: the flag is true and the string cast
		// passes null through.
		return (System.String)this.GetColumnValue(this.EoriColumn, typeof(System.String), true);
		}
		#endregion

		#endregion

		#region Fax
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn FaxColumn {
			get {
				return this.TypedTable.FaxColumn;
			}
		}

		/// <summary>
		/// The Fax, MainPhone and ContactTelephone properties share the limit of 50.
		/// </summary>
		[MaxTextLength(50)]
		 #endregion

		#region Property - Fax

		[DBDataType(typeof(System.String))]
		public virtual System.String Fax {
			get {
				string tempValue;
				if(GetInterceptor<string>("Fax",GetFaxImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetFaxImpl();
				 }
			}
		}

		private System.String GetFaxImpl() {
		// The flag is true, matching FaxEntityColumn's first flag.
		return (System.String)this.GetColumnValue(this.FaxColumn, typeof(System.String), true);
		}
		#endregion

		#endregion

		#region MainPhone
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn MainPhoneColumn {
			get {
				return this.TypedTable.MainPhoneColumn;
			}
		}

		/// <summary>
		/// The attribute applies to the MainPhone property, not to MainPhoneColumn above it.
		/// </summary>
		[MaxTextLength(50)]
		 #endregion

		#region Property - MainPhone

		[DBDataType(typeof(System.String))]
		public virtual System.String MainPhone {
			get {
				string tempValue;
				if(GetInterceptor<string>("MainPhone",GetMainPhoneImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetMainPhoneImpl();
				 }
			}
		}

		private System.String GetMainPhoneImpl() {
		return (System.String)this.GetColumnValue(this.MainPhoneColumn, typeof(System.String), true);
		}
		#endregion

		#endregion

		#region Website
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn WebsiteColumn {
			get {
				return this.TypedTable.WebsiteColumn;
			}
		}

		/// <summary>
		/// Website shares the limit of 200 with Name, the highest here apart from AccountTypes.
		/// </summary>
		[MaxTextLength(200)]
		 #endregion

		#region Property - Website

		[DBDataType(typeof(System.String))]
		public virtual System.String Website {
			get {
				string tempValue;
				if(GetInterceptor<string>("Website",GetWebsiteImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetWebsiteImpl();
				 }
			}
		}

		private System.String GetWebsiteImpl() {
		return (System.String)this.GetColumnValue(this.WebsiteColumn, typeof(System.String), true);
		}
		#endregion

		#endregion

		#region IsCustomer
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn IsCustomerColumn {
			get {
				return this.TypedTable.IsCustomerColumn;
			}
		}

		 #endregion

		#region Property - IsCustomer

		/// <summary>
		/// Exposed as Nullable&lt;bool&gt; because IsCustomerEntityColumn's first flag is true,
		/// unlike IsActive and IsSingleUse.
		/// </summary>
		[DBDataType(typeof(System.Boolean))]
		public virtual System.Nullable<System.Boolean> IsCustomer {
			get {
				Nullable<bool> tempValue;
				if(GetInterceptor<Nullable<bool>>("IsCustomer",GetIsCustomerImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetIsCustomerImpl();
				 }
			}
		}

		private System.Nullable<System.Boolean> GetIsCustomerImpl() {
		// GetColumnValue gets typeof(Boolean), and the cast to Nullable<bool> turns a returned
		// null into a bool? with no value and a boxed true into true.
		return (System.Nullable<System.Boolean>)this.GetColumnValue(this.IsCustomerColumn, typeof(System.Boolean), true);
		}
		#endregion

		#endregion

		#region IsSupplier
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn IsSupplierColumn {
			get {
				return this.TypedTable.IsSupplierColumn;
			}
		}

		 #endregion

		#region Property - IsSupplier

		/// <summary>
		/// Same nullable Boolean pattern as IsCustomer, so callers must handle three states: true,
		/// false and no value.
		/// </summary>
		[DBDataType(typeof(System.Boolean))]
		public virtual System.Nullable<System.Boolean> IsSupplier {
			get {
				Nullable<bool> tempValue;
				if(GetInterceptor<Nullable<bool>>("IsSupplier",GetIsSupplierImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetIsSupplierImpl();
				 }
			}
		}

		private System.Nullable<System.Boolean> GetIsSupplierImpl() {
		return (System.Nullable<System.Boolean>)this.GetColumnValue(this.IsSupplierColumn, typeof(System.Boolean), true);
		}
		#endregion

		#endregion

		#region IsProspect
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn IsProspectColumn {
			get {
				return this.TypedTable.IsProspectColumn;
			}
		}

		 #endregion

		#region Property - IsProspect

		/// <summary>
		/// Nullable like IsCustomer and IsSupplier, and read the same way.
		/// </summary>
		[DBDataType(typeof(System.Boolean))]
		public virtual System.Nullable<System.Boolean> IsProspect {
			get {
				Nullable<bool> tempValue;
				if(GetInterceptor<Nullable<bool>>("IsProspect",GetIsProspectImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetIsProspectImpl();
				 }
			}
		}

		private System.Nullable<System.Boolean> GetIsProspectImpl() {
		return (System.Nullable<System.Boolean>)this.GetColumnValue(this.IsProspectColumn, typeof(System.Boolean), true);
		}
		#endregion

		#endregion

		#region IsSingleUse
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn IsSingleUseColumn {
			get {
				return this.TypedTable.IsSingleUseColumn;
			}
		}

		 #endregion

		#region Property - IsSingleUse

		/// <summary>
		/// IsSingleUse is read as a plain bool, so a null from GetColumnValue would throw in the
		/// Impl cast instead of yielding false.
		/// </summary>
		[DBDataType(typeof(System.Boolean))]
		public virtual System.Boolean IsSingleUse {
			get {
				bool tempValue;
				if(GetInterceptor<bool>("IsSingleUse",GetIsSingleUseImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetIsSingleUseImpl();
				 }
			}
		}

		private System.Boolean GetIsSingleUseImpl() {
		// Flag false, matching IsSingleUseEntityColumn, and the cast is a straight unbox to bool.
		return (System.Boolean)this.GetColumnValue(this.IsSingleUseColumn, typeof(System.Boolean), false);
		}
		#endregion

		#endregion

		#region CountryID
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CountryIDColumn {
			get {
				return this.TypedTable.CountryIDColumn;
			}
		}

		 #endregion

		#region Property - CountryID

		/// <summary>
		/// CountryID is the only nullable Guid here. AccountID, the other Guid column, is
		/// non-nullable.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Nullable<System.Guid> CountryID {
			get {
				Nullable<Guid> tempValue;
				if(GetInterceptor<Nullable<Guid>>("CountryID",GetCountryIDImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetCountryIDImpl();
				 }
			}
		}

		private System.Nullable<System.Guid> GetCountryIDImpl() {
		// Requests typeof(Guid) and unboxes to Nullable<Guid>, so a null result becomes a Guid?
		// with HasValue false.
		return (System.Nullable<System.Guid>)this.GetColumnValue(this.CountryIDColumn, typeof(System.Guid), true);
		}
		#endregion

		#endregion

		#region IsDeleted
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn IsDeletedColumn {
			get {
				return this.TypedTable.IsDeletedColumn;
			}
		}

		 #endregion

		#region Property - IsDeleted

		/// <summary>
		/// IsDeleted is nullable like IsCustomer. A caller testing `IsDeleted == true` treats no
		/// value the same as false.
		/// </summary>
		[DBDataType(typeof(System.Boolean))]
		public virtual System.Nullable<System.Boolean> IsDeleted {
			get {
				Nullable<bool> tempValue;
				if(GetInterceptor<Nullable<bool>>("IsDeleted",GetIsDeletedImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetIsDeletedImpl();
				 }
			}
		}

		private System.Nullable<System.Boolean> GetIsDeletedImpl() {
		return (System.Nullable<System.Boolean>)this.GetColumnValue(this.IsDeletedColumn, typeof(System.Boolean), true);
		}
		#endregion

		#endregion

		#region ContactTitle
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ContactTitleColumn {
			get {
				return this.TypedTable.ContactTitleColumn;
			}
		}

		/// <summary>
		/// ContactTitle has the lowest text limit in the class, 10.
		/// </summary>
		[MaxTextLength(10)]
		 #endregion

		#region Property - ContactTitle

		[DBDataType(typeof(System.String))]
		public virtual System.String ContactTitle {
			get {
				string tempValue;
				if(GetInterceptor<string>("ContactTitle",GetContactTitleImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetContactTitleImpl();
				 }
			}
		}

		/// <summary>
		/// Flag true, like every Contact and MainAddress column.
		/// </summary>
		private System.String GetContactTitleImpl() {
		return (System.String)this.GetColumnValue(this.ContactTitleColumn, typeof(System.String), true);
		}
		#endregion

		#endregion

		#region ContactFirstName
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ContactFirstNameColumn {
			get {
				return this.TypedTable.ContactFirstNameColumn;
			}
		}

		/// <summary>
		/// The ContactFirstName and ContactLastName properties both carry a limit of 50.
		/// </summary>
		[MaxTextLength(50)]
		 #endregion

		#region Property - ContactFirstName

		[DBDataType(typeof(System.String))]
		public virtual System.String ContactFirstName {
			get {
				string tempValue;
				if(GetInterceptor<string>("ContactFirstName",GetContactFirstNameImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetContactFirstNameImpl();
				 }
			}
		}

		private System.String GetContactFirstNameImpl() {
		return (System.String)this.GetColumnValue(this.ContactFirstNameColumn, typeof(System.String), true);
		}
		#endregion

		#endregion

		#region ContactLastName
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ContactLastNameColumn {
			get {
				return this.TypedTable.ContactLastNameColumn;
			}
		}

		/// <summary>
		/// The attribute binds to the ContactLastName property past the #endregion line.
		/// </summary>
		[MaxTextLength(50)]
		 #endregion

		#region Property - ContactLastName

		[DBDataType(typeof(System.String))]
		public virtual System.String ContactLastName {
			get {
				string tempValue;
				if(GetInterceptor<string>("ContactLastName",GetContactLastNameImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetContactLastNameImpl();
				 }
			}
		}

		private System.String GetContactLastNameImpl() {
		return (System.String)this.GetColumnValue(this.ContactLastNameColumn, typeof(System.String), true);
		}
		#endregion

		#endregion

		#region ContactEmail
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ContactEmailColumn {
			get {
				return this.TypedTable.ContactEmailColumn;
			}
		}

		/// <summary>
		/// The ContactEmail and ContactPosition properties carry a limit of 100.
		/// </summary>
		[MaxTextLength(100)]
		 #endregion

		#region Property - ContactEmail

		[DBDataType(typeof(System.String))]
		public virtual System.String ContactEmail {
			get {
				string tempValue;
				if(GetInterceptor<string>("ContactEmail",GetContactEmailImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetContactEmailImpl();
				 }
			}
		}

		private System.String GetContactEmailImpl() {
		// Reads through ContactEmailColumn, so an override of that accessor changes which column
		// this Impl reads.
		return (System.String)this.GetColumnValue(this.ContactEmailColumn, typeof(System.String), true);
		}
		#endregion

		#endregion

		#region ContactPosition
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ContactPositionColumn {
			get {
				return this.TypedTable.ContactPositionColumn;
			}
		}

		/// <summary>
		/// Limit 100, attached to the ContactPosition property.
		/// </summary>
		[MaxTextLength(100)]
		 #endregion

		#region Property - ContactPosition

		[DBDataType(typeof(System.String))]
		public virtual System.String ContactPosition {
			get {
				string tempValue;
				if(GetInterceptor<string>("ContactPosition",GetContactPositionImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetContactPositionImpl();
				 }
			}
		}

		private System.String GetContactPositionImpl() {
		return (System.String)this.GetColumnValue(this.ContactPositionColumn, typeof(System.String), true);
		}
		#endregion

		#endregion

		#region ContactTelephone
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ContactTelephoneColumn {
			get {
				return this.TypedTable.ContactTelephoneColumn;
			}
		}

		/// <summary>
		/// Limit 50 for ContactTelephone, the same as MainPhone and Fax.
		/// </summary>
		[MaxTextLength(50)]
		 #endregion

		#region Property - ContactTelephone

		[DBDataType(typeof(System.String))]
		public virtual System.String ContactTelephone {
			get {
				string tempValue;
				if(GetInterceptor<string>("ContactTelephone",GetContactTelephoneImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetContactTelephoneImpl();
				 }
			}
		}

		private System.String GetContactTelephoneImpl() {
		return (System.String)this.GetColumnValue(this.ContactTelephoneColumn, typeof(System.String), true);
		}
		#endregion

		#endregion

		#region MainAddressStreet1
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn MainAddressStreet1Column {
			get {
				return this.TypedTable.MainAddressStreet1Column;
			}
		}

		/// <summary>
		/// Every MainAddress string except the post code carries a limit of 50. Each is read the
		/// same way with the flag true.
		/// </summary>
		[MaxTextLength(50)]
		 #endregion

		#region Property - MainAddressStreet1

		[DBDataType(typeof(System.String))]
		public virtual System.String MainAddressStreet1 {
			get {
				string tempValue;
				if(GetInterceptor<string>("MainAddressStreet1",GetMainAddressStreet1Impl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetMainAddressStreet1Impl();
				 }
			}
		}

		private System.String GetMainAddressStreet1Impl() {
		// Uses the same string read as the Contact columns, so an empty column value arrives as
		// whatever GetColumnValue returns, passed through the cast unchanged.
		return (System.String)this.GetColumnValue(this.MainAddressStreet1Column, typeof(System.String), true);
		}
		#endregion

		#endregion

		#region MainAddressStreet2
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn MainAddressStreet2Column {
			get {
				return this.TypedTable.MainAddressStreet2Column;
			}
		}

		[MaxTextLength(50)]
		 #endregion

		#region Property - MainAddressStreet2

		[DBDataType(typeof(System.String))]
		public virtual System.String MainAddressStreet2 {
			get {
				string tempValue;
				if(GetInterceptor<string>("MainAddressStreet2",GetMainAddressStreet2Impl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetMainAddressStreet2Impl();
				 }
			}
		}

		private System.String GetMainAddressStreet2Impl() {
		return (System.String)this.GetColumnValue(this.MainAddressStreet2Column, typeof(System.String), true);
		}
		#endregion

		#endregion

		#region MainAddressStreet3
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn MainAddressStreet3Column {
			get {
				return this.TypedTable.MainAddressStreet3Column;
			}
		}

		[MaxTextLength(50)]
		 #endregion

		#region Property - MainAddressStreet3

		[DBDataType(typeof(System.String))]
		public virtual System.String MainAddressStreet3 {
			get {
				string tempValue;
				if(GetInterceptor<string>("MainAddressStreet3",GetMainAddressStreet3Impl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetMainAddressStreet3Impl();
				 }
			}
		}

		private System.String GetMainAddressStreet3Impl() {
		return (System.String)this.GetColumnValue(this.MainAddressStreet3Column, typeof(System.String), true);
		}
		#endregion

		#endregion

		#region MainAddressCity
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn MainAddressCityColumn {
			get {
				return this.TypedTable.MainAddressCityColumn;
			}
		}

		[MaxTextLength(50)]
		 #endregion

		#region Property - MainAddressCity

		[DBDataType(typeof(System.String))]
		public virtual System.String MainAddressCity {
			get {
				string tempValue;
				if(GetInterceptor<string>("MainAddressCity",GetMainAddressCityImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetMainAddressCityImpl();
				 }
			}
		}

		private System.String GetMainAddressCityImpl() {
		return (System.String)this.GetColumnValue(this.MainAddressCityColumn, typeof(System.String), true);
		}
		#endregion

		#endregion

		#region MainAddressState
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn MainAddressStateColumn {
			get {
				return this.TypedTable.MainAddressStateColumn;
			}
		}

		[MaxTextLength(50)]
		 #endregion

		#region Property - MainAddressState

		[DBDataType(typeof(System.String))]
		public virtual System.String MainAddressState {
			get {
				string tempValue;
				if(GetInterceptor<string>("MainAddressState",GetMainAddressStateImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetMainAddressStateImpl();
				 }
			}
		}

		private System.String GetMainAddressStateImpl() {
		return (System.String)this.GetColumnValue(this.MainAddressStateColumn, typeof(System.String), true);
		}
		#endregion

		#endregion

		#region MainAddressPostCode
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn MainAddressPostCodeColumn {
			get {
				return this.TypedTable.MainAddressPostCodeColumn;
			}
		}

		/// <summary>
		/// MainAddressPostCode is the only address field limited to 20, the same limit as
		/// ShortCode.
		/// </summary>
		[MaxTextLength(20)]
		 #endregion

		#region Property - MainAddressPostCode

		[DBDataType(typeof(System.String))]
		public virtual System.String MainAddressPostCode {
			get {
				string tempValue;
				if(GetInterceptor<string>("MainAddressPostCode",GetMainAddressPostCodeImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetMainAddressPostCodeImpl();
				 }
			}
		}

		private System.String GetMainAddressPostCodeImpl() {
		return (System.String)this.GetColumnValue(this.MainAddressPostCodeColumn, typeof(System.String), true);
		}
		#endregion

		#endregion

		#region MainAddressCountryName
		#region Column 

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn MainAddressCountryNameColumn {
			get {
				return this.TypedTable.MainAddressCountryNameColumn;
			}
		}

		/// <summary>
		/// MainAddressCountryName is a separate string column. Nothing in this class reads it from
		/// CountryID or links the two.
		/// </summary>
		[MaxTextLength(50)]
		 #endregion

		#region Property - MainAddressCountryName

		[DBDataType(typeof(System.String))]
		public virtual System.String MainAddressCountryName {
			get {
				string tempValue;
				if(GetInterceptor<string>("MainAddressCountryName",GetMainAddressCountryNameImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetMainAddressCountryNameImpl();
				 }
			}
		}

		private System.String GetMainAddressCountryNameImpl() {
		return (System.String)this.GetColumnValue(this.MainAddressCountryNameColumn, typeof(System.String), true);
		}
		#endregion

		#endregion

		#region AccountTypes
		#region Column 

		/// <summary>
		/// The last column accessor, following the same TypedTable lookup as the rest.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AccountTypesColumn {
			get {
				return this.TypedTable.AccountTypesColumn;
			}
		}

		/// <summary>
		/// The largest limit in the class, 1073741823, which is far above the 200 used for Name and
		/// Website.
		/// </summary>
		[MaxTextLength(1073741823)]
		 #endregion

		#region Property - AccountTypes

		[DBDataType(typeof(System.String))]
		public virtual System.String AccountTypes {
			get {
				string tempValue;
				// The same interceptor key convention: the literal must equal "AccountTypes", as
				// in AccountTypesEntityColumn, for the interceptor to recognise the column.
				if(GetInterceptor<string>("AccountTypes",GetAccountTypesImpl, out tempValue))
				{
				 return tempValue;
    			}
				else 
				{
					return GetAccountTypesImpl();
				 }
			}
		}

		private System.String GetAccountTypesImpl() {
		// The final Impl method. The flag is true, and the string cast returns null unchanged when
		// the column holds no value.
		return (System.String)this.GetColumnValue(this.AccountTypesColumn, typeof(System.String), true);
		}
		#endregion

		#endregion

		#endregion
	}
}
