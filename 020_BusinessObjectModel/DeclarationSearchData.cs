/*
 * Gives typed access to one row of a declaration search result held in a DataTable, and describes
 * each of its columns as persistence metadata. Rows are built by their table through a
 * DataRowBuilder and reach their columns through TypedTable, which casts the owning table to
 * DeclarationSearchDataTable. Each value property first offers the read or write to GetInterceptor
 * or SetInterceptor under the property's own name. If the interceptor does not handle it, a
 * private Impl method calls GetColumnValue or SetColumnValue on the matching column. The static
 * EntityColumn fields describe the same columns, with names, types, flags and access types,
 * against the DeclarationSearch type.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.XPath;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;


using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	#region DeclarationSearchDataRow
	/// <summary>
	/// Abstract, so every row is an instance of some concrete subclass. Every public property
	/// except TypedTable is virtual, so that subclass can redirect a column, replace a value
	/// property or change the two SQL hooks. The third GetColumnValue argument is false for exactly
	/// seven columns: DeclarationWarehouseID, DeclarationID, DeclarationType, Badge, RowVersion,
	/// PvaUsed and IsTraderDressRehearsal. The fourth EntityColumn argument is false for those same
	/// seven, so a new column should set both positions alike.
	/// </summary>
	[System.Serializable]
	public abstract class DeclarationSearchDataRow : CYRETIXBusinessObject, IRdbEntity {
		/// <summary>
		/// Hands the builder straight to the base class and sets no column itself. A DataRowBuilder
		/// can only come from the DataTable creating the row, so rows of this type are obtained
		/// from their table rather than constructed directly.
		/// </summary>
		protected DeclarationSearchDataRow(System.Data.DataRowBuilder pRowBuilder)
			: base(pRowBuilder) {
		}

		#region Properties


		/// <summary>
		/// Casts Table again on every call instead of caching it, and every column accessor below
		/// goes through here. Reading any value therefore costs one cast plus one column lookup. If
		/// the row belongs to a table of any other class, the cast throws InvalidCastException,
		/// which ties these rows to DeclarationSearchDataTable.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DeclarationSearchDataTable TypedTable { 
			get { return (DeclarationSearchDataTable)this.Table; }
		}

		/// <summary>
		/// Static, so code that must set up or identify the hosting table class can learn it
		/// without first having a row instance.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			return typeof(DeclarationSearchDataTable);
		}
				/// <summary>
				/// Overridable hook that supplies SQL text. This base returns an empty string
				/// literal and nothing in this class reads it, so its effect comes from whatever
				/// code consults it and from subclass overrides. It is hidden from binding so grids
				/// do not show it as a data column.
				/// </summary>
				[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			get { return ""; }
		}
				/// <summary>
				/// Companion hook to SqlWhereClause that returns false here. A subclass can
				/// override it to return true. Nothing in this class reads it, and like the where
				/// clause it is kept out of binding and marked advanced for editors.
				/// </summary>
				[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			get { return false; }
		}
		/// <summary>
		/// Each xxxColumn accessor forwards to the same-named column on TypedTable. The Impl
		/// methods reach their column through this virtual accessor rather than through TypedTable
		/// directly. A subclass override therefore moves both the read and the write of the
		/// matching value to another DataColumn in one place.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeclarationWarehouseIDColumn {
			get { return TypedTable.DeclarationWarehouseIDColumn; }
		}
		/// <summary>
		/// The only value property with no setter and no SetImpl method, so this type gives no way
		/// to assign it. The getter asks GetInterceptor first. When that returns true, its out
		/// value is returned and the column is not read here; otherwise
		/// GetDeclarationWarehouseIDImpl reads the row.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid DeclarationWarehouseID {
			get {
				System.Guid retVal;
				if (GetInterceptor<System.Guid>("DeclarationWarehouseID",
					new PropertyGetterCore<System.Guid>(GetDeclarationWarehouseIDImpl), out retVal)) {
					return retVal; 
				}
				return GetDeclarationWarehouseIDImpl();	
			}
		}
		/// <summary>
		/// Passes false as the third argument and unboxes straight to Guid. The unbox works only
		/// when GetColumnValue returns a boxed Guid: a null result throws NullReferenceException,
		/// and any other boxed type throws InvalidCastException.
		/// </summary>
		private System.Guid GetDeclarationWarehouseIDImpl() {
			return (System.Guid)GetColumnValue(this.DeclarationWarehouseIDColumn, typeof(System.Guid), false);
		}

		/// <summary>
		/// Backs DeclarationID. Overriding it changes the column that both GetDeclarationIDImpl and
		/// SetDeclarationIDImpl use.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeclarationIDColumn {
			get { return TypedTable.DeclarationIDColumn; }
		}
		/// <summary>
		/// Shows the pattern every read-write property follows. The getter returns the
		/// interceptor's value when GetInterceptor returns true, but the setter skips its own write
		/// when SetInterceptor returns true, so the two results have opposite senses. Both
		/// accessors pass the same key, the property name, together with the Impl delegate, so the
		/// interceptor has a way to reach the column itself.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid DeclarationID {
			get {
				System.Guid retVal;
				if (GetInterceptor<System.Guid>("DeclarationID",
					new PropertyGetterCore<System.Guid>(GetDeclarationIDImpl), out retVal)) {
					return retVal; 
				}
				return GetDeclarationIDImpl();	
			}
			set {
				if (!SetInterceptor<System.Guid>("DeclarationID", value,
					new PropertySetterCore<System.Guid>(SetDeclarationIDImpl))) {
					SetDeclarationIDImpl(value);
				}				
			}
		}
		/// <summary>
		/// Third argument false, as for the warehouse ID. The plain Guid unbox means a null result
		/// surfaces as an exception here rather than as Guid.Empty.
		/// </summary>
		private System.Guid GetDeclarationIDImpl() {
			return (System.Guid)GetColumnValue(this.DeclarationIDColumn, typeof(System.Guid), false);
		}
		/// <summary>
		/// Boxes the Guid and passes it to SetColumnValue. This method adds no check of its own, so
		/// anything beyond storing the value happens inside SetColumnValue.
		/// </summary>
		private void SetDeclarationIDImpl(System.Guid value) {
			SetColumnValue(this.DeclarationIDColumn, value);
		}

		/// <summary>
		/// Backs DeclarationType; every read and write of that property resolves its column through
		/// here.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeclarationTypeColumn {
			get { return TypedTable.DeclarationTypeColumn; }
		}
		/// <summary>
		/// MaxTextLength caps this string at 4 characters, but neither accessor enforces the cap. A
		/// longer value is handed to SetColumnValue unchanged, so any length check depends on
		/// whatever reads the attribute or on the storage behind the column.
		/// </summary>
		[MaxTextLength(4)]
		[DBDataType(typeof(string))]
		public virtual string DeclarationType {
			get {
				string retVal;
				if (GetInterceptor<string>("DeclarationType",
					new PropertyGetterCore<string>(GetDeclarationTypeImpl), out retVal)) {
					return retVal; 
				}
				return GetDeclarationTypeImpl();	
			}
			set {
				if (!SetInterceptor<string>("DeclarationType", value,
					new PropertySetterCore<string>(SetDeclarationTypeImpl))) {
					SetDeclarationTypeImpl(value);
				}				
			}
		}
		/// <summary>
		/// One of only two string columns read with false as the third argument, the other being
		/// Badge. Their EntityColumn definitions also carry false in the fourth position, unlike
		/// every other string column here.
		/// </summary>
		private string GetDeclarationTypeImpl() {
			return (string)GetColumnValue(this.DeclarationTypeColumn, typeof(string), false);
		}
		/// <summary>
		/// Writes through the column accessor, so an override of DeclarationTypeColumn also
		/// redirects this write.
		/// </summary>
		private void SetDeclarationTypeImpl(string value) {
			SetColumnValue(this.DeclarationTypeColumn, value);
		}

		/// <summary>
		/// Backs Badge. Like the other column accessors it is hidden from binding and only shown as
		/// advanced, while the value property carries neither attribute.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn BadgeColumn {
			get { return TypedTable.BadgeColumn; }
		}
		/// <summary>
		/// MaxTextLength limits this to 3 characters, the same limit as BadgeAirportCode and
		/// AirportOfLoadingCode. The setter follows the usual order: SetInterceptor first, then
		/// SetBadgeImpl only when the interceptor returns false.
		/// </summary>
		[MaxTextLength(3)]
		[DBDataType(typeof(string))]
		public virtual string Badge {
			get {
				string retVal;
				if (GetInterceptor<string>("Badge",
					new PropertyGetterCore<string>(GetBadgeImpl), out retVal)) {
					return retVal; 
				}
				return GetBadgeImpl();	
			}
			set {
				if (!SetInterceptor<string>("Badge", value,
					new PropertySetterCore<string>(SetBadgeImpl))) {
					SetBadgeImpl(value);
				}				
			}
		}
		/// <summary>
		/// Read with false as the third argument, matching BadgeEntityColumn. Casting a null
		/// reference to string never throws, so if GetColumnValue returns null the property yields
		/// null rather than failing.
		/// </summary>
		private string GetBadgeImpl() {
			return (string)GetColumnValue(this.BadgeColumn, typeof(string), false);
		}
		/// <summary>
		/// Stores the string as given, null included; the 3-character limit is not applied here.
		/// </summary>
		private void SetBadgeImpl(string value) {
			SetColumnValue(this.BadgeColumn, value);
		}

		/// <summary>
		/// Backs BadgeAirportCode.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn BadgeAirportCodeColumn {
			get { return TypedTable.BadgeAirportCodeColumn; }
		}
		/// <summary>
		/// A 3-character string and the first property read with true as the third GetColumnValue
		/// argument. That matches its EntityColumn, whose fourth argument is also true.
		/// </summary>
		[MaxTextLength(3)]
		[DBDataType(typeof(string))]
		public virtual string BadgeAirportCode {
			get {
				string retVal;
				if (GetInterceptor<string>("BadgeAirportCode",
					new PropertyGetterCore<string>(GetBadgeAirportCodeImpl), out retVal)) {
					return retVal; 
				}
				return GetBadgeAirportCodeImpl();	
			}
			set {
				if (!SetInterceptor<string>("BadgeAirportCode", value,
					new PropertySetterCore<string>(SetBadgeAirportCodeImpl))) {
					SetBadgeAirportCodeImpl(value);
				}				
			}
		}
		/// <summary>
		/// If GetColumnValue returns null, the string cast passes it through, so callers must allow
		/// for a null airport code.
		/// </summary>
		private string GetBadgeAirportCodeImpl() {
			return (string)GetColumnValue(this.BadgeAirportCodeColumn, typeof(string), true);
		}
		/// <summary>
		/// Writes without trimming or upper-casing, so the stored text is exactly what the caller
		/// supplied.
		/// </summary>
		private void SetBadgeAirportCodeImpl(string value) {
			SetColumnValue(this.BadgeAirportCodeColumn, value);
		}

		/// <summary>
		/// Backs TraderReference.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn TraderReferenceColumn {
			get { return TypedTable.TraderReferenceColumn; }
		}
		/// <summary>
		/// The 21-character limit is the only cap of that size in this row. The getter and setter
		/// both use the key "TraderReference", so one interceptor sees reads and writes alike.
		/// </summary>
		[MaxTextLength(21)]
		[DBDataType(typeof(string))]
		public virtual string TraderReference {
			get {
				string retVal;
				if (GetInterceptor<string>("TraderReference",
					new PropertyGetterCore<string>(GetTraderReferenceImpl), out retVal)) {
					return retVal; 
				}
				return GetTraderReferenceImpl();	
			}
			set {
				if (!SetInterceptor<string>("TraderReference", value,
					new PropertySetterCore<string>(SetTraderReferenceImpl))) {
					SetTraderReferenceImpl(value);
				}				
			}
		}
		/// <summary>
		/// Third argument true, so this column is treated like every other string except
		/// DeclarationType and Badge.
		/// </summary>
		private string GetTraderReferenceImpl() {
			return (string)GetColumnValue(this.TraderReferenceColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write through the virtual column accessor.
		/// </summary>
		private void SetTraderReferenceImpl(string value) {
			SetColumnValue(this.TraderReferenceColumn, value);
		}

		/// <summary>
		/// Backs DeclarationUcr.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeclarationUcrColumn {
			get { return TypedTable.DeclarationUcrColumn; }
		}
		/// <summary>
		/// Capped at 35 characters by attribute, as are MasterUcr and the declarant and header name
		/// and short-code fields.
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(string))]
		public virtual string DeclarationUcr {
			get {
				string retVal;
				if (GetInterceptor<string>("DeclarationUcr",
					new PropertyGetterCore<string>(GetDeclarationUcrImpl), out retVal)) {
					return retVal; 
				}
				return GetDeclarationUcrImpl();	
			}
			set {
				if (!SetInterceptor<string>("DeclarationUcr", value,
					new PropertySetterCore<string>(SetDeclarationUcrImpl))) {
					SetDeclarationUcrImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable read; a null result stays null through the string cast.
		/// </summary>
		private string GetDeclarationUcrImpl() {
			return (string)GetColumnValue(this.DeclarationUcrColumn, typeof(string), true);
		}
		/// <summary>
		/// Passes the value on unchanged; the 35-character cap is not checked here.
		/// </summary>
		private void SetDeclarationUcrImpl(string value) {
			SetColumnValue(this.DeclarationUcrColumn, value);
		}

		/// <summary>
		/// Backs DeclarationUcrPartNumber.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeclarationUcrPartNumberColumn {
			get { return TypedTable.DeclarationUcrPartNumberColumn; }
		}
		/// <summary>
		/// Held as text, not as a number, with a 4-character cap, so leading zeros or letters
		/// survive a round trip through this property.
		/// </summary>
		[MaxTextLength(4)]
		[DBDataType(typeof(string))]
		public virtual string DeclarationUcrPartNumber {
			get {
				string retVal;
				if (GetInterceptor<string>("DeclarationUcrPartNumber",
					new PropertyGetterCore<string>(GetDeclarationUcrPartNumberImpl), out retVal)) {
					return retVal; 
				}
				return GetDeclarationUcrPartNumberImpl();	
			}
			set {
				if (!SetInterceptor<string>("DeclarationUcrPartNumber", value,
					new PropertySetterCore<string>(SetDeclarationUcrPartNumberImpl))) {
					SetDeclarationUcrPartNumberImpl(value);
				}				
			}
		}
		/// <summary>
		/// Returns the stored text as is; nothing here parses it as a number.
		/// </summary>
		private string GetDeclarationUcrPartNumberImpl() {
			return (string)GetColumnValue(this.DeclarationUcrPartNumberColumn, typeof(string), true);
		}
		/// <summary>
		/// Stores whatever string is supplied, even one that is not numeric.
		/// </summary>
		private void SetDeclarationUcrPartNumberImpl(string value) {
			SetColumnValue(this.DeclarationUcrPartNumberColumn, value);
		}

		/// <summary>
		/// Backs MasterUcr.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn MasterUcrColumn {
			get { return TypedTable.MasterUcrColumn; }
		}
		/// <summary>
		/// Same 35-character limit as DeclarationUcr. Nothing in this class links the two values,
		/// so each is read and written independently.
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(string))]
		public virtual string MasterUcr {
			get {
				string retVal;
				if (GetInterceptor<string>("MasterUcr",
					new PropertyGetterCore<string>(GetMasterUcrImpl), out retVal)) {
					return retVal; 
				}
				return GetMasterUcrImpl();	
			}
			set {
				if (!SetInterceptor<string>("MasterUcr", value,
					new PropertySetterCore<string>(SetMasterUcrImpl))) {
					SetMasterUcrImpl(value);
				}				
			}
		}
		/// <summary>
		/// Third argument true; the result may be null.
		/// </summary>
		private string GetMasterUcrImpl() {
			return (string)GetColumnValue(this.MasterUcrColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write through MasterUcrColumn.
		/// </summary>
		private void SetMasterUcrImpl(string value) {
			SetColumnValue(this.MasterUcrColumn, value);
		}

		/// <summary>
		/// Backs ConsignorEori.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ConsignorEoriColumn {
			get { return TypedTable.ConsignorEoriColumn; }
		}
		/// <summary>
		/// Carries the large limit of 1073741823 characters shared by many string columns here, so
		/// in practice the attribute imposes no tight cap. Compare HeaderConsignorEori, which is
		/// limited to 17.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string ConsignorEori {
			get {
				string retVal;
				if (GetInterceptor<string>("ConsignorEori",
					new PropertyGetterCore<string>(GetConsignorEoriImpl), out retVal)) {
					return retVal; 
				}
				return GetConsignorEoriImpl();	
			}
			set {
				if (!SetInterceptor<string>("ConsignorEori", value,
					new PropertySetterCore<string>(SetConsignorEoriImpl))) {
					SetConsignorEoriImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read; a null result stays null.
		/// </summary>
		private string GetConsignorEoriImpl() {
			return (string)GetColumnValue(this.ConsignorEoriColumn, typeof(string), true);
		}
		/// <summary>
		/// Writes without checking length or format.
		/// </summary>
		private void SetConsignorEoriImpl(string value) {
			SetColumnValue(this.ConsignorEoriColumn, value);
		}

		/// <summary>
		/// Backs ConsignorName.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ConsignorNameColumn {
			get { return TypedTable.ConsignorNameColumn; }
		}
		/// <summary>
		/// Same large limit as ConsignorEori. It is intercepted under the key "ConsignorName".
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string ConsignorName {
			get {
				string retVal;
				if (GetInterceptor<string>("ConsignorName",
					new PropertyGetterCore<string>(GetConsignorNameImpl), out retVal)) {
					return retVal; 
				}
				return GetConsignorNameImpl();	
			}
			set {
				if (!SetInterceptor<string>("ConsignorName", value,
					new PropertySetterCore<string>(SetConsignorNameImpl))) {
					SetConsignorNameImpl(value);
				}				
			}
		}
		/// <summary>
		/// Third argument true, like the other consignor fields.
		/// </summary>
		private string GetConsignorNameImpl() {
			return (string)GetColumnValue(this.ConsignorNameColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetConsignorNameImpl(string value) {
			SetColumnValue(this.ConsignorNameColumn, value);
		}

		/// <summary>
		/// Backs ConsignorShortCode.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ConsignorShortCodeColumn {
			get { return TypedTable.ConsignorShortCodeColumn; }
		}
		/// <summary>
		/// Uses the large limit, whereas HeaderConsignorShortCode is capped at 35, so the two
		/// fields do not share a length rule.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string ConsignorShortCode {
			get {
				string retVal;
				if (GetInterceptor<string>("ConsignorShortCode",
					new PropertyGetterCore<string>(GetConsignorShortCodeImpl), out retVal)) {
					return retVal; 
				}
				return GetConsignorShortCodeImpl();	
			}
			set {
				if (!SetInterceptor<string>("ConsignorShortCode", value,
					new PropertySetterCore<string>(SetConsignorShortCodeImpl))) {
					SetConsignorShortCodeImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetConsignorShortCodeImpl() {
			return (string)GetColumnValue(this.ConsignorShortCodeColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write through the virtual accessor.
		/// </summary>
		private void SetConsignorShortCodeImpl(string value) {
			SetColumnValue(this.ConsignorShortCodeColumn, value);
		}

		/// <summary>
		/// Backs ConsigneeEori.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ConsigneeEoriColumn {
			get { return TypedTable.ConsigneeEoriColumn; }
		}
		/// <summary>
		/// Uses the large limit. HeaderConsigneeEori, by contrast, is limited to 17, the same cap
		/// as DeclarantEori.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string ConsigneeEori {
			get {
				string retVal;
				if (GetInterceptor<string>("ConsigneeEori",
					new PropertyGetterCore<string>(GetConsigneeEoriImpl), out retVal)) {
					return retVal; 
				}
				return GetConsigneeEoriImpl();	
			}
			set {
				if (!SetInterceptor<string>("ConsigneeEori", value,
					new PropertySetterCore<string>(SetConsigneeEoriImpl))) {
					SetConsigneeEoriImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetConsigneeEoriImpl() {
			return (string)GetColumnValue(this.ConsigneeEoriColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetConsigneeEoriImpl(string value) {
			SetColumnValue(this.ConsigneeEoriColumn, value);
		}

		/// <summary>
		/// Backs ConsigneeName.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ConsigneeNameColumn {
			get { return TypedTable.ConsigneeNameColumn; }
		}
		/// <summary>
		/// Uses the large limit; HeaderConsigneeName is capped at 35.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string ConsigneeName {
			get {
				string retVal;
				if (GetInterceptor<string>("ConsigneeName",
					new PropertyGetterCore<string>(GetConsigneeNameImpl), out retVal)) {
					return retVal; 
				}
				return GetConsigneeNameImpl();	
			}
			set {
				if (!SetInterceptor<string>("ConsigneeName", value,
					new PropertySetterCore<string>(SetConsigneeNameImpl))) {
					SetConsigneeNameImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetConsigneeNameImpl() {
			return (string)GetColumnValue(this.ConsigneeNameColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetConsigneeNameImpl(string value) {
			SetColumnValue(this.ConsigneeNameColumn, value);
		}

		/// <summary>
		/// Backs ConsigneeShortCode.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ConsigneeShortCodeColumn {
			get { return TypedTable.ConsigneeShortCodeColumn; }
		}
		/// <summary>
		/// Uses the large limit; the header counterpart is capped at 35.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string ConsigneeShortCode {
			get {
				string retVal;
				if (GetInterceptor<string>("ConsigneeShortCode",
					new PropertyGetterCore<string>(GetConsigneeShortCodeImpl), out retVal)) {
					return retVal; 
				}
				return GetConsigneeShortCodeImpl();	
			}
			set {
				if (!SetInterceptor<string>("ConsigneeShortCode", value,
					new PropertySetterCore<string>(SetConsigneeShortCodeImpl))) {
					SetConsigneeShortCodeImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetConsigneeShortCodeImpl() {
			return (string)GetColumnValue(this.ConsigneeShortCodeColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetConsigneeShortCodeImpl(string value) {
			SetColumnValue(this.ConsigneeShortCodeColumn, value);
		}

		/// <summary>
		/// Backs DeclarantEori.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeclarantEoriColumn {
			get { return TypedTable.DeclarantEoriColumn; }
		}
		/// <summary>
		/// Capped at 17 characters, the same limit as HeaderConsigneeEori and HeaderConsignorEori.
		/// The cap is recorded only in the attribute, not checked by the setter.
		/// </summary>
		[MaxTextLength(17)]
		[DBDataType(typeof(string))]
		public virtual string DeclarantEori {
			get {
				string retVal;
				if (GetInterceptor<string>("DeclarantEori",
					new PropertyGetterCore<string>(GetDeclarantEoriImpl), out retVal)) {
					return retVal; 
				}
				return GetDeclarantEoriImpl();	
			}
			set {
				if (!SetInterceptor<string>("DeclarantEori", value,
					new PropertySetterCore<string>(SetDeclarantEoriImpl))) {
					SetDeclarantEoriImpl(value);
				}				
			}
		}
		/// <summary>
		/// Third argument true; the result may be null.
		/// </summary>
		private string GetDeclarantEoriImpl() {
			return (string)GetColumnValue(this.DeclarantEoriColumn, typeof(string), true);
		}
		/// <summary>
		/// Stores the value as given, whatever its length.
		/// </summary>
		private void SetDeclarantEoriImpl(string value) {
			SetColumnValue(this.DeclarantEoriColumn, value);
		}

		/// <summary>
		/// Backs DeclarantName.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeclarantNameColumn {
			get { return TypedTable.DeclarantNameColumn; }
		}
		/// <summary>
		/// Capped at 35 characters by attribute.
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(string))]
		public virtual string DeclarantName {
			get {
				string retVal;
				if (GetInterceptor<string>("DeclarantName",
					new PropertyGetterCore<string>(GetDeclarantNameImpl), out retVal)) {
					return retVal; 
				}
				return GetDeclarantNameImpl();	
			}
			set {
				if (!SetInterceptor<string>("DeclarantName", value,
					new PropertySetterCore<string>(SetDeclarantNameImpl))) {
					SetDeclarantNameImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetDeclarantNameImpl() {
			return (string)GetColumnValue(this.DeclarantNameColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetDeclarantNameImpl(string value) {
			SetColumnValue(this.DeclarantNameColumn, value);
		}

		/// <summary>
		/// Backs DeclarantShortCode.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeclarantShortCodeColumn {
			get { return TypedTable.DeclarantShortCodeColumn; }
		}
		/// <summary>
		/// Also capped at 35, so declarant short codes share their limit with declarant names.
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(string))]
		public virtual string DeclarantShortCode {
			get {
				string retVal;
				if (GetInterceptor<string>("DeclarantShortCode",
					new PropertyGetterCore<string>(GetDeclarantShortCodeImpl), out retVal)) {
					return retVal; 
				}
				return GetDeclarantShortCodeImpl();	
			}
			set {
				if (!SetInterceptor<string>("DeclarantShortCode", value,
					new PropertySetterCore<string>(SetDeclarantShortCodeImpl))) {
					SetDeclarantShortCodeImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetDeclarantShortCodeImpl() {
			return (string)GetColumnValue(this.DeclarantShortCodeColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetDeclarantShortCodeImpl(string value) {
			SetColumnValue(this.DeclarantShortCodeColumn, value);
		}

		/// <summary>
		/// Backs DocumentCode.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DocumentCodeColumn {
			get { return TypedTable.DocumentCodeColumn; }
		}
		/// <summary>
		/// Uses the large limit, like the other document and code fields down to
		/// CustomsProcedureCode.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string DocumentCode {
			get {
				string retVal;
				if (GetInterceptor<string>("DocumentCode",
					new PropertyGetterCore<string>(GetDocumentCodeImpl), out retVal)) {
					return retVal; 
				}
				return GetDocumentCodeImpl();	
			}
			set {
				if (!SetInterceptor<string>("DocumentCode", value,
					new PropertySetterCore<string>(SetDocumentCodeImpl))) {
					SetDocumentCodeImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetDocumentCodeImpl() {
			return (string)GetColumnValue(this.DocumentCodeColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetDocumentCodeImpl(string value) {
			SetColumnValue(this.DocumentCodeColumn, value);
		}

		/// <summary>
		/// Backs DocumentReference.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DocumentReferenceColumn {
			get { return TypedTable.DocumentReferenceColumn; }
		}
		/// <summary>
		/// Large-limit string, intercepted under "DocumentReference".
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string DocumentReference {
			get {
				string retVal;
				if (GetInterceptor<string>("DocumentReference",
					new PropertyGetterCore<string>(GetDocumentReferenceImpl), out retVal)) {
					return retVal; 
				}
				return GetDocumentReferenceImpl();	
			}
			set {
				if (!SetInterceptor<string>("DocumentReference", value,
					new PropertySetterCore<string>(SetDocumentReferenceImpl))) {
					SetDocumentReferenceImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetDocumentReferenceImpl() {
			return (string)GetColumnValue(this.DocumentReferenceColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetDocumentReferenceImpl(string value) {
			SetColumnValue(this.DocumentReferenceColumn, value);
		}

		/// <summary>
		/// Backs AiStatementCode.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn AiStatementCodeColumn {
			get { return TypedTable.AiStatementCodeColumn; }
		}
		/// <summary>
		/// Large-limit string with the usual interceptor-then-Impl order on both get and set.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string AiStatementCode {
			get {
				string retVal;
				if (GetInterceptor<string>("AiStatementCode",
					new PropertyGetterCore<string>(GetAiStatementCodeImpl), out retVal)) {
					return retVal; 
				}
				return GetAiStatementCodeImpl();	
			}
			set {
				if (!SetInterceptor<string>("AiStatementCode", value,
					new PropertySetterCore<string>(SetAiStatementCodeImpl))) {
					SetAiStatementCodeImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetAiStatementCodeImpl() {
			return (string)GetColumnValue(this.AiStatementCodeColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetAiStatementCodeImpl(string value) {
			SetColumnValue(this.AiStatementCodeColumn, value);
		}

		/// <summary>
		/// Backs PreviousDocumentReference.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PreviousDocumentReferenceColumn {
			get { return TypedTable.PreviousDocumentReferenceColumn; }
		}
		/// <summary>
		/// Large-limit string. It is independent of DocumentReference, since nothing here copies
		/// one into the other.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string PreviousDocumentReference {
			get {
				string retVal;
				if (GetInterceptor<string>("PreviousDocumentReference",
					new PropertyGetterCore<string>(GetPreviousDocumentReferenceImpl), out retVal)) {
					return retVal; 
				}
				return GetPreviousDocumentReferenceImpl();	
			}
			set {
				if (!SetInterceptor<string>("PreviousDocumentReference", value,
					new PropertySetterCore<string>(SetPreviousDocumentReferenceImpl))) {
					SetPreviousDocumentReferenceImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetPreviousDocumentReferenceImpl() {
			return (string)GetColumnValue(this.PreviousDocumentReferenceColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetPreviousDocumentReferenceImpl(string value) {
			SetColumnValue(this.PreviousDocumentReferenceColumn, value);
		}

		/// <summary>
		/// Backs CommodityCode.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CommodityCodeColumn {
			get { return TypedTable.CommodityCodeColumn; }
		}
		/// <summary>
		/// Held as a string, so codes with leading zeros are kept exactly as stored.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string CommodityCode {
			get {
				string retVal;
				if (GetInterceptor<string>("CommodityCode",
					new PropertyGetterCore<string>(GetCommodityCodeImpl), out retVal)) {
					return retVal; 
				}
				return GetCommodityCodeImpl();	
			}
			set {
				if (!SetInterceptor<string>("CommodityCode", value,
					new PropertySetterCore<string>(SetCommodityCodeImpl))) {
					SetCommodityCodeImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read; no parsing takes place.
		/// </summary>
		private string GetCommodityCodeImpl() {
			return (string)GetColumnValue(this.CommodityCodeColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetCommodityCodeImpl(string value) {
			SetColumnValue(this.CommodityCodeColumn, value);
		}

		/// <summary>
		/// Backs CustomsProcedureCode.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CustomsProcedureCodeColumn {
			get { return TypedTable.CustomsProcedureCodeColumn; }
		}
		/// <summary>
		/// Large-limit string, intercepted under "CustomsProcedureCode".
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string CustomsProcedureCode {
			get {
				string retVal;
				if (GetInterceptor<string>("CustomsProcedureCode",
					new PropertyGetterCore<string>(GetCustomsProcedureCodeImpl), out retVal)) {
					return retVal; 
				}
				return GetCustomsProcedureCodeImpl();	
			}
			set {
				if (!SetInterceptor<string>("CustomsProcedureCode", value,
					new PropertySetterCore<string>(SetCustomsProcedureCodeImpl))) {
					SetCustomsProcedureCodeImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetCustomsProcedureCodeImpl() {
			return (string)GetColumnValue(this.CustomsProcedureCodeColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetCustomsProcedureCodeImpl(string value) {
			SetColumnValue(this.CustomsProcedureCodeColumn, value);
		}

		/// <summary>
		/// Backs AcceptanceDate.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn AcceptanceDateColumn {
			get { return TypedTable.AcceptanceDateColumn; }
		}
		/// <summary>
		/// The first nullable value-type property. Callers receive a DateTime? and must test
		/// HasValue before using Value.
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.Nullable<System.DateTime> AcceptanceDate {
			get {
				System.Nullable<System.DateTime> retVal;
				if (GetInterceptor<System.Nullable<System.DateTime>>("AcceptanceDate",
					new PropertyGetterCore<System.Nullable<System.DateTime>>(GetAcceptanceDateImpl), out retVal)) {
					return retVal; 
				}
				return GetAcceptanceDateImpl();	
			}
			set {
				if (!SetInterceptor<System.Nullable<System.DateTime>>("AcceptanceDate", value,
					new PropertySetterCore<System.Nullable<System.DateTime>>(SetAcceptanceDateImpl))) {
					SetAcceptanceDateImpl(value);
				}				
			}
		}
		/// <summary>
		/// Asks GetColumnValue for the underlying DateTime type, then unboxes the object result to
		/// DateTime?. A null reference becomes a value with HasValue false, and a boxed DateTime
		/// becomes a filled one. Any other boxed type throws InvalidCastException.
		/// </summary>
		private System.Nullable<System.DateTime> GetAcceptanceDateImpl() {
			return (System.Nullable<System.DateTime>)GetColumnValue(this.AcceptanceDateColumn, typeof(System.DateTime), true);
		}
		/// <summary>
		/// Passing a DateTime? boxes either the DateTime or a null reference. Clearing the property
		/// therefore hands SetColumnValue null, and how that is stored is up to SetColumnValue.
		/// </summary>
		private void SetAcceptanceDateImpl(System.Nullable<System.DateTime> value) {
			SetColumnValue(this.AcceptanceDateColumn, value);
		}

		/// <summary>
		/// Backs EntryEpu.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn EntryEpuColumn {
			get { return TypedTable.EntryEpuColumn; }
		}
		/// <summary>
		/// Capped at 4 characters and held as text.
		/// </summary>
		[MaxTextLength(4)]
		[DBDataType(typeof(string))]
		public virtual string EntryEpu {
			get {
				string retVal;
				if (GetInterceptor<string>("EntryEpu",
					new PropertyGetterCore<string>(GetEntryEpuImpl), out retVal)) {
					return retVal; 
				}
				return GetEntryEpuImpl();	
			}
			set {
				if (!SetInterceptor<string>("EntryEpu", value,
					new PropertySetterCore<string>(SetEntryEpuImpl))) {
					SetEntryEpuImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetEntryEpuImpl() {
			return (string)GetColumnValue(this.EntryEpuColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetEntryEpuImpl(string value) {
			SetColumnValue(this.EntryEpuColumn, value);
		}

		/// <summary>
		/// Backs EntryNumber.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn EntryNumberColumn {
			get { return TypedTable.EntryNumberColumn; }
		}
		/// <summary>
		/// Capped at 7 characters, the same as both deferment numbers.
		/// </summary>
		[MaxTextLength(7)]
		[DBDataType(typeof(string))]
		public virtual string EntryNumber {
			get {
				string retVal;
				if (GetInterceptor<string>("EntryNumber",
					new PropertyGetterCore<string>(GetEntryNumberImpl), out retVal)) {
					return retVal; 
				}
				return GetEntryNumberImpl();	
			}
			set {
				if (!SetInterceptor<string>("EntryNumber", value,
					new PropertySetterCore<string>(SetEntryNumberImpl))) {
					SetEntryNumberImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetEntryNumberImpl() {
			return (string)GetColumnValue(this.EntryNumberColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetEntryNumberImpl(string value) {
			SetColumnValue(this.EntryNumberColumn, value);
		}

		/// <summary>
		/// Backs DateOfEntry.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DateOfEntryColumn {
			get { return TypedTable.DateOfEntryColumn; }
		}
		/// <summary>
		/// Nullable date, separate from AcceptanceDate and TaxPointDate; nothing here keeps them
		/// consistent with each other.
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.Nullable<System.DateTime> DateOfEntry {
			get {
				System.Nullable<System.DateTime> retVal;
				if (GetInterceptor<System.Nullable<System.DateTime>>("DateOfEntry",
					new PropertyGetterCore<System.Nullable<System.DateTime>>(GetDateOfEntryImpl), out retVal)) {
					return retVal; 
				}
				return GetDateOfEntryImpl();	
			}
			set {
				if (!SetInterceptor<System.Nullable<System.DateTime>>("DateOfEntry", value,
					new PropertySetterCore<System.Nullable<System.DateTime>>(SetDateOfEntryImpl))) {
					SetDateOfEntryImpl(value);
				}				
			}
		}
		/// <summary>
		/// Reads the DateTime column as DateTime?. For example, an empty column that comes back as
		/// null yields a DateTime? with HasValue false, never DateTime.MinValue.
		/// </summary>
		private System.Nullable<System.DateTime> GetDateOfEntryImpl() {
			return (System.Nullable<System.DateTime>)GetColumnValue(this.DateOfEntryColumn, typeof(System.DateTime), true);
		}
		/// <summary>
		/// A null value is passed on as a null reference.
		/// </summary>
		private void SetDateOfEntryImpl(System.Nullable<System.DateTime> value) {
			SetColumnValue(this.DateOfEntryColumn, value);
		}

		/// <summary>
		/// Backs MovementreferenceNumber; the lower-case r is part of the member, column and key
		/// names and must be kept when referring to it.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn MovementreferenceNumberColumn {
			get { return TypedTable.MovementreferenceNumberColumn; }
		}
		/// <summary>
		/// Capped at 18 characters, the same as JobReference.
		/// </summary>
		[MaxTextLength(18)]
		[DBDataType(typeof(string))]
		public virtual string MovementreferenceNumber {
			get {
				string retVal;
				if (GetInterceptor<string>("MovementreferenceNumber",
					new PropertyGetterCore<string>(GetMovementreferenceNumberImpl), out retVal)) {
					return retVal; 
				}
				return GetMovementreferenceNumberImpl();	
			}
			set {
				if (!SetInterceptor<string>("MovementreferenceNumber", value,
					new PropertySetterCore<string>(SetMovementreferenceNumberImpl))) {
					SetMovementreferenceNumberImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetMovementreferenceNumberImpl() {
			return (string)GetColumnValue(this.MovementreferenceNumberColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetMovementreferenceNumberImpl(string value) {
			SetColumnValue(this.MovementreferenceNumberColumn, value);
		}

		/// <summary>
		/// Backs Route.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RouteColumn {
			get { return TypedTable.RouteColumn; }
		}
		/// <summary>
		/// Capped at 2 characters, the same as Split.
		/// </summary>
		[MaxTextLength(2)]
		[DBDataType(typeof(string))]
		public virtual string Route {
			get {
				string retVal;
				if (GetInterceptor<string>("Route",
					new PropertyGetterCore<string>(GetRouteImpl), out retVal)) {
					return retVal; 
				}
				return GetRouteImpl();	
			}
			set {
				if (!SetInterceptor<string>("Route", value,
					new PropertySetterCore<string>(SetRouteImpl))) {
					SetRouteImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetRouteImpl() {
			return (string)GetColumnValue(this.RouteColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetRouteImpl(string value) {
			SetColumnValue(this.RouteColumn, value);
		}

		/// <summary>
		/// Backs FirstDefermentNumber.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn FirstDefermentNumberColumn {
			get { return TypedTable.FirstDefermentNumberColumn; }
		}
		/// <summary>
		/// Capped at 7 characters. It is stored independently of SecondDefermentNumber.
		/// </summary>
		[MaxTextLength(7)]
		[DBDataType(typeof(string))]
		public virtual string FirstDefermentNumber {
			get {
				string retVal;
				if (GetInterceptor<string>("FirstDefermentNumber",
					new PropertyGetterCore<string>(GetFirstDefermentNumberImpl), out retVal)) {
					return retVal; 
				}
				return GetFirstDefermentNumberImpl();	
			}
			set {
				if (!SetInterceptor<string>("FirstDefermentNumber", value,
					new PropertySetterCore<string>(SetFirstDefermentNumberImpl))) {
					SetFirstDefermentNumberImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetFirstDefermentNumberImpl() {
			return (string)GetColumnValue(this.FirstDefermentNumberColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetFirstDefermentNumberImpl(string value) {
			SetColumnValue(this.FirstDefermentNumberColumn, value);
		}

		/// <summary>
		/// Backs SecondDefermentNumber.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn SecondDefermentNumberColumn {
			get { return TypedTable.SecondDefermentNumberColumn; }
		}
		/// <summary>
		/// Same 7-character cap and interceptor pattern as the first deferment number.
		/// </summary>
		[MaxTextLength(7)]
		[DBDataType(typeof(string))]
		public virtual string SecondDefermentNumber {
			get {
				string retVal;
				if (GetInterceptor<string>("SecondDefermentNumber",
					new PropertyGetterCore<string>(GetSecondDefermentNumberImpl), out retVal)) {
					return retVal; 
				}
				return GetSecondDefermentNumberImpl();	
			}
			set {
				if (!SetInterceptor<string>("SecondDefermentNumber", value,
					new PropertySetterCore<string>(SetSecondDefermentNumberImpl))) {
					SetSecondDefermentNumberImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetSecondDefermentNumberImpl() {
			return (string)GetColumnValue(this.SecondDefermentNumberColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetSecondDefermentNumberImpl(string value) {
			SetColumnValue(this.SecondDefermentNumberColumn, value);
		}

		/// <summary>
		/// Backs HeaderConsigneeEori.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HeaderConsigneeEoriColumn {
			get { return TypedTable.HeaderConsigneeEoriColumn; }
		}
		/// <summary>
		/// Capped at 17, unlike ConsigneeEori's large limit. Values copied between the two can
		/// exceed this attribute's cap.
		/// </summary>
		[MaxTextLength(17)]
		[DBDataType(typeof(string))]
		public virtual string HeaderConsigneeEori {
			get {
				string retVal;
				if (GetInterceptor<string>("HeaderConsigneeEori",
					new PropertyGetterCore<string>(GetHeaderConsigneeEoriImpl), out retVal)) {
					return retVal; 
				}
				return GetHeaderConsigneeEoriImpl();	
			}
			set {
				if (!SetInterceptor<string>("HeaderConsigneeEori", value,
					new PropertySetterCore<string>(SetHeaderConsigneeEoriImpl))) {
					SetHeaderConsigneeEoriImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetHeaderConsigneeEoriImpl() {
			return (string)GetColumnValue(this.HeaderConsigneeEoriColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write; the 17-character cap is not applied.
		/// </summary>
		private void SetHeaderConsigneeEoriImpl(string value) {
			SetColumnValue(this.HeaderConsigneeEoriColumn, value);
		}

		/// <summary>
		/// Backs HeaderConsigneeName.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HeaderConsigneeNameColumn {
			get { return TypedTable.HeaderConsigneeNameColumn; }
		}
		/// <summary>
		/// Capped at 35 characters.
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(string))]
		public virtual string HeaderConsigneeName {
			get {
				string retVal;
				if (GetInterceptor<string>("HeaderConsigneeName",
					new PropertyGetterCore<string>(GetHeaderConsigneeNameImpl), out retVal)) {
					return retVal; 
				}
				return GetHeaderConsigneeNameImpl();	
			}
			set {
				if (!SetInterceptor<string>("HeaderConsigneeName", value,
					new PropertySetterCore<string>(SetHeaderConsigneeNameImpl))) {
					SetHeaderConsigneeNameImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetHeaderConsigneeNameImpl() {
			return (string)GetColumnValue(this.HeaderConsigneeNameColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetHeaderConsigneeNameImpl(string value) {
			SetColumnValue(this.HeaderConsigneeNameColumn, value);
		}

		/// <summary>
		/// Backs HeaderConsigneeShortCode.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HeaderConsigneeShortCodeColumn {
			get { return TypedTable.HeaderConsigneeShortCodeColumn; }
		}
		/// <summary>
		/// Capped at 35 characters.
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(string))]
		public virtual string HeaderConsigneeShortCode {
			get {
				string retVal;
				if (GetInterceptor<string>("HeaderConsigneeShortCode",
					new PropertyGetterCore<string>(GetHeaderConsigneeShortCodeImpl), out retVal)) {
					return retVal; 
				}
				return GetHeaderConsigneeShortCodeImpl();	
			}
			set {
				if (!SetInterceptor<string>("HeaderConsigneeShortCode", value,
					new PropertySetterCore<string>(SetHeaderConsigneeShortCodeImpl))) {
					SetHeaderConsigneeShortCodeImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetHeaderConsigneeShortCodeImpl() {
			return (string)GetColumnValue(this.HeaderConsigneeShortCodeColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetHeaderConsigneeShortCodeImpl(string value) {
			SetColumnValue(this.HeaderConsigneeShortCodeColumn, value);
		}

		/// <summary>
		/// Backs HeaderConsignorEori.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HeaderConsignorEoriColumn {
			get { return TypedTable.HeaderConsignorEoriColumn; }
		}
		/// <summary>
		/// Capped at 17, while ConsignorEori uses the large limit.
		/// </summary>
		[MaxTextLength(17)]
		[DBDataType(typeof(string))]
		public virtual string HeaderConsignorEori {
			get {
				string retVal;
				if (GetInterceptor<string>("HeaderConsignorEori",
					new PropertyGetterCore<string>(GetHeaderConsignorEoriImpl), out retVal)) {
					return retVal; 
				}
				return GetHeaderConsignorEoriImpl();	
			}
			set {
				if (!SetInterceptor<string>("HeaderConsignorEori", value,
					new PropertySetterCore<string>(SetHeaderConsignorEoriImpl))) {
					SetHeaderConsignorEoriImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetHeaderConsignorEoriImpl() {
			return (string)GetColumnValue(this.HeaderConsignorEoriColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetHeaderConsignorEoriImpl(string value) {
			SetColumnValue(this.HeaderConsignorEoriColumn, value);
		}

		/// <summary>
		/// Backs HeaderConsignorName.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HeaderConsignorNameColumn {
			get { return TypedTable.HeaderConsignorNameColumn; }
		}
		/// <summary>
		/// Capped at 35 characters.
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(string))]
		public virtual string HeaderConsignorName {
			get {
				string retVal;
				if (GetInterceptor<string>("HeaderConsignorName",
					new PropertyGetterCore<string>(GetHeaderConsignorNameImpl), out retVal)) {
					return retVal; 
				}
				return GetHeaderConsignorNameImpl();	
			}
			set {
				if (!SetInterceptor<string>("HeaderConsignorName", value,
					new PropertySetterCore<string>(SetHeaderConsignorNameImpl))) {
					SetHeaderConsignorNameImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetHeaderConsignorNameImpl() {
			return (string)GetColumnValue(this.HeaderConsignorNameColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetHeaderConsignorNameImpl(string value) {
			SetColumnValue(this.HeaderConsignorNameColumn, value);
		}

		/// <summary>
		/// Backs HeaderConsignorShortCode.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HeaderConsignorShortCodeColumn {
			get { return TypedTable.HeaderConsignorShortCodeColumn; }
		}
		/// <summary>
		/// Capped at 35 characters.
		/// </summary>
		[MaxTextLength(35)]
		[DBDataType(typeof(string))]
		public virtual string HeaderConsignorShortCode {
			get {
				string retVal;
				if (GetInterceptor<string>("HeaderConsignorShortCode",
					new PropertyGetterCore<string>(GetHeaderConsignorShortCodeImpl), out retVal)) {
					return retVal; 
				}
				return GetHeaderConsignorShortCodeImpl();	
			}
			set {
				if (!SetInterceptor<string>("HeaderConsignorShortCode", value,
					new PropertySetterCore<string>(SetHeaderConsignorShortCodeImpl))) {
					SetHeaderConsignorShortCodeImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetHeaderConsignorShortCodeImpl() {
			return (string)GetColumnValue(this.HeaderConsignorShortCodeColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetHeaderConsignorShortCodeImpl(string value) {
			SetColumnValue(this.HeaderConsignorShortCodeColumn, value);
		}

		/// <summary>
		/// Backs StatusOfExportEntry.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn StatusOfExportEntryColumn {
			get { return TypedTable.StatusOfExportEntryColumn; }
		}
		/// <summary>
		/// The only 1-character column. It is typed as string, not char, so it may also read back
		/// as null or as an empty string.
		/// </summary>
		[MaxTextLength(1)]
		[DBDataType(typeof(string))]
		public virtual string StatusOfExportEntry {
			get {
				string retVal;
				if (GetInterceptor<string>("StatusOfExportEntry",
					new PropertyGetterCore<string>(GetStatusOfExportEntryImpl), out retVal)) {
					return retVal; 
				}
				return GetStatusOfExportEntryImpl();	
			}
			set {
				if (!SetInterceptor<string>("StatusOfExportEntry", value,
					new PropertySetterCore<string>(SetStatusOfExportEntryImpl))) {
					SetStatusOfExportEntryImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetStatusOfExportEntryImpl() {
			return (string)GetColumnValue(this.StatusOfExportEntryColumn, typeof(string), true);
		}
		/// <summary>
		/// Writes the whole string; nothing trims it to one character.
		/// </summary>
		private void SetStatusOfExportEntryImpl(string value) {
			SetColumnValue(this.StatusOfExportEntryColumn, value);
		}

		/// <summary>
		/// Backs JobReference.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn JobReferenceColumn {
			get { return TypedTable.JobReferenceColumn; }
		}
		/// <summary>
		/// Capped at 18 characters.
		/// </summary>
		[MaxTextLength(18)]
		[DBDataType(typeof(string))]
		public virtual string JobReference {
			get {
				string retVal;
				if (GetInterceptor<string>("JobReference",
					new PropertyGetterCore<string>(GetJobReferenceImpl), out retVal)) {
					return retVal; 
				}
				return GetJobReferenceImpl();	
			}
			set {
				if (!SetInterceptor<string>("JobReference", value,
					new PropertySetterCore<string>(SetJobReferenceImpl))) {
					SetJobReferenceImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetJobReferenceImpl() {
			return (string)GetColumnValue(this.JobReferenceColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetJobReferenceImpl(string value) {
			SetColumnValue(this.JobReferenceColumn, value);
		}

		/// <summary>
		/// Backs TotalDuty.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn TotalDutyColumn {
			get { return TypedTable.TotalDutyColumn; }
		}
		/// <summary>
		/// A nullable decimal, so an unset amount is distinct from zero. Nothing in this class
		/// derives TotalRevenue or any paid figure from it, so keeping the amounts consistent is up
		/// to the code that sets them.
		/// </summary>
		[DBDataType(typeof(decimal))]
		public virtual System.Nullable<decimal> TotalDuty {
			get {
				System.Nullable<decimal> retVal;
				if (GetInterceptor<System.Nullable<decimal>>("TotalDuty",
					new PropertyGetterCore<System.Nullable<decimal>>(GetTotalDutyImpl), out retVal)) {
					return retVal; 
				}
				return GetTotalDutyImpl();	
			}
			set {
				if (!SetInterceptor<System.Nullable<decimal>>("TotalDuty", value,
					new PropertySetterCore<System.Nullable<decimal>>(SetTotalDutyImpl))) {
					SetTotalDutyImpl(value);
				}				
			}
		}
		/// <summary>
		/// Asks for the underlying decimal type and unboxes to decimal?. For example, a stored
		/// 12.50 returns HasValue true with Value 12.50, and a null result returns HasValue false.
		/// A boxed double or int would throw InvalidCastException here.
		/// </summary>
		private System.Nullable<decimal> GetTotalDutyImpl() {
			return (System.Nullable<decimal>)GetColumnValue(this.TotalDutyColumn, typeof(decimal), true);
		}
		/// <summary>
		/// Boxes the decimal or a null reference for SetColumnValue.
		/// </summary>
		private void SetTotalDutyImpl(System.Nullable<decimal> value) {
			SetColumnValue(this.TotalDutyColumn, value);
		}

		/// <summary>
		/// Backs DutyPaid.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DutyPaidColumn {
			get { return TypedTable.DutyPaidColumn; }
		}
		/// <summary>
		/// A nullable decimal stored independently of TotalDuty. For example, TotalDuty 100 and
		/// DutyPaid 40 are simply two stored values; no balance is computed here.
		/// </summary>
		[DBDataType(typeof(decimal))]
		public virtual System.Nullable<decimal> DutyPaid {
			get {
				System.Nullable<decimal> retVal;
				if (GetInterceptor<System.Nullable<decimal>>("DutyPaid",
					new PropertyGetterCore<System.Nullable<decimal>>(GetDutyPaidImpl), out retVal)) {
					return retVal; 
				}
				return GetDutyPaidImpl();	
			}
			set {
				if (!SetInterceptor<System.Nullable<decimal>>("DutyPaid", value,
					new PropertySetterCore<System.Nullable<decimal>>(SetDutyPaidImpl))) {
					SetDutyPaidImpl(value);
				}				
			}
		}
		/// <summary>
		/// Same decimal? unbox as TotalDuty: null gives HasValue false.
		/// </summary>
		private System.Nullable<decimal> GetDutyPaidImpl() {
			return (System.Nullable<decimal>)GetColumnValue(this.DutyPaidColumn, typeof(decimal), true);
		}
		/// <summary>
		/// Plain write of the nullable amount.
		/// </summary>
		private void SetDutyPaidImpl(System.Nullable<decimal> value) {
			SetColumnValue(this.DutyPaidColumn, value);
		}

		/// <summary>
		/// Backs TotalVat.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn TotalVatColumn {
			get { return TypedTable.TotalVatColumn; }
		}
		/// <summary>
		/// A nullable decimal with the standard interceptor pattern.
		/// </summary>
		[DBDataType(typeof(decimal))]
		public virtual System.Nullable<decimal> TotalVat {
			get {
				System.Nullable<decimal> retVal;
				if (GetInterceptor<System.Nullable<decimal>>("TotalVat",
					new PropertyGetterCore<System.Nullable<decimal>>(GetTotalVatImpl), out retVal)) {
					return retVal; 
				}
				return GetTotalVatImpl();	
			}
			set {
				if (!SetInterceptor<System.Nullable<decimal>>("TotalVat", value,
					new PropertySetterCore<System.Nullable<decimal>>(SetTotalVatImpl))) {
					SetTotalVatImpl(value);
				}				
			}
		}
		/// <summary>
		/// Unboxes to decimal?; only a boxed decimal or null is accepted.
		/// </summary>
		private System.Nullable<decimal> GetTotalVatImpl() {
			return (System.Nullable<decimal>)GetColumnValue(this.TotalVatColumn, typeof(decimal), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetTotalVatImpl(System.Nullable<decimal> value) {
			SetColumnValue(this.TotalVatColumn, value);
		}

		/// <summary>
		/// Backs VatPaid.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn VatPaidColumn {
			get { return TypedTable.VatPaidColumn; }
		}
		/// <summary>
		/// A nullable decimal, independent of TotalVat.
		/// </summary>
		[DBDataType(typeof(decimal))]
		public virtual System.Nullable<decimal> VatPaid {
			get {
				System.Nullable<decimal> retVal;
				if (GetInterceptor<System.Nullable<decimal>>("VatPaid",
					new PropertyGetterCore<System.Nullable<decimal>>(GetVatPaidImpl), out retVal)) {
					return retVal; 
				}
				return GetVatPaidImpl();	
			}
			set {
				if (!SetInterceptor<System.Nullable<decimal>>("VatPaid", value,
					new PropertySetterCore<System.Nullable<decimal>>(SetVatPaidImpl))) {
					SetVatPaidImpl(value);
				}				
			}
		}
		/// <summary>
		/// Unboxes to decimal?.
		/// </summary>
		private System.Nullable<decimal> GetVatPaidImpl() {
			return (System.Nullable<decimal>)GetColumnValue(this.VatPaidColumn, typeof(decimal), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetVatPaidImpl(System.Nullable<decimal> value) {
			SetColumnValue(this.VatPaidColumn, value);
		}

		/// <summary>
		/// Backs TotalOther.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn TotalOtherColumn {
			get { return TypedTable.TotalOtherColumn; }
		}
		/// <summary>
		/// A nullable decimal. It is not summed with the duty and VAT totals anywhere in this
		/// class.
		/// </summary>
		[DBDataType(typeof(decimal))]
		public virtual System.Nullable<decimal> TotalOther {
			get {
				System.Nullable<decimal> retVal;
				if (GetInterceptor<System.Nullable<decimal>>("TotalOther",
					new PropertyGetterCore<System.Nullable<decimal>>(GetTotalOtherImpl), out retVal)) {
					return retVal; 
				}
				return GetTotalOtherImpl();	
			}
			set {
				if (!SetInterceptor<System.Nullable<decimal>>("TotalOther", value,
					new PropertySetterCore<System.Nullable<decimal>>(SetTotalOtherImpl))) {
					SetTotalOtherImpl(value);
				}				
			}
		}
		/// <summary>
		/// Unboxes to decimal?.
		/// </summary>
		private System.Nullable<decimal> GetTotalOtherImpl() {
			return (System.Nullable<decimal>)GetColumnValue(this.TotalOtherColumn, typeof(decimal), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetTotalOtherImpl(System.Nullable<decimal> value) {
			SetColumnValue(this.TotalOtherColumn, value);
		}

		/// <summary>
		/// Backs OtherRevenuePaid.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn OtherRevenuePaidColumn {
			get { return TypedTable.OtherRevenuePaidColumn; }
		}
		/// <summary>
		/// A nullable decimal paired with TotalOther only by name.
		/// </summary>
		[DBDataType(typeof(decimal))]
		public virtual System.Nullable<decimal> OtherRevenuePaid {
			get {
				System.Nullable<decimal> retVal;
				if (GetInterceptor<System.Nullable<decimal>>("OtherRevenuePaid",
					new PropertyGetterCore<System.Nullable<decimal>>(GetOtherRevenuePaidImpl), out retVal)) {
					return retVal; 
				}
				return GetOtherRevenuePaidImpl();	
			}
			set {
				if (!SetInterceptor<System.Nullable<decimal>>("OtherRevenuePaid", value,
					new PropertySetterCore<System.Nullable<decimal>>(SetOtherRevenuePaidImpl))) {
					SetOtherRevenuePaidImpl(value);
				}				
			}
		}
		/// <summary>
		/// Unboxes to decimal?.
		/// </summary>
		private System.Nullable<decimal> GetOtherRevenuePaidImpl() {
			return (System.Nullable<decimal>)GetColumnValue(this.OtherRevenuePaidColumn, typeof(decimal), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetOtherRevenuePaidImpl(System.Nullable<decimal> value) {
			SetColumnValue(this.OtherRevenuePaidColumn, value);
		}

		/// <summary>
		/// Backs TotalRevenue.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn TotalRevenueColumn {
			get { return TypedTable.TotalRevenueColumn; }
		}
		/// <summary>
		/// Stored, not calculated. Setting TotalDuty, TotalVat or TotalOther leaves this value
		/// unchanged.
		/// </summary>
		[DBDataType(typeof(decimal))]
		public virtual System.Nullable<decimal> TotalRevenue {
			get {
				System.Nullable<decimal> retVal;
				if (GetInterceptor<System.Nullable<decimal>>("TotalRevenue",
					new PropertyGetterCore<System.Nullable<decimal>>(GetTotalRevenueImpl), out retVal)) {
					return retVal; 
				}
				return GetTotalRevenueImpl();	
			}
			set {
				if (!SetInterceptor<System.Nullable<decimal>>("TotalRevenue", value,
					new PropertySetterCore<System.Nullable<decimal>>(SetTotalRevenueImpl))) {
					SetTotalRevenueImpl(value);
				}				
			}
		}
		/// <summary>
		/// Unboxes to decimal?; null gives HasValue false.
		/// </summary>
		private System.Nullable<decimal> GetTotalRevenueImpl() {
			return (System.Nullable<decimal>)GetColumnValue(this.TotalRevenueColumn, typeof(decimal), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetTotalRevenueImpl(System.Nullable<decimal> value) {
			SetColumnValue(this.TotalRevenueColumn, value);
		}

		/// <summary>
		/// Backs RevenuePaid.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RevenuePaidColumn {
			get { return TypedTable.RevenuePaidColumn; }
		}
		/// <summary>
		/// A nullable decimal, stored independently of the three other paid amounts.
		/// </summary>
		[DBDataType(typeof(decimal))]
		public virtual System.Nullable<decimal> RevenuePaid {
			get {
				System.Nullable<decimal> retVal;
				if (GetInterceptor<System.Nullable<decimal>>("RevenuePaid",
					new PropertyGetterCore<System.Nullable<decimal>>(GetRevenuePaidImpl), out retVal)) {
					return retVal; 
				}
				return GetRevenuePaidImpl();	
			}
			set {
				if (!SetInterceptor<System.Nullable<decimal>>("RevenuePaid", value,
					new PropertySetterCore<System.Nullable<decimal>>(SetRevenuePaidImpl))) {
					SetRevenuePaidImpl(value);
				}				
			}
		}
		/// <summary>
		/// Unboxes to decimal?.
		/// </summary>
		private System.Nullable<decimal> GetRevenuePaidImpl() {
			return (System.Nullable<decimal>)GetColumnValue(this.RevenuePaidColumn, typeof(decimal), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetRevenuePaidImpl(System.Nullable<decimal> value) {
			SetColumnValue(this.RevenuePaidColumn, value);
		}

		/// <summary>
		/// Backs DeclarationStatus.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeclarationStatusColumn {
			get { return TypedTable.DeclarationStatusColumn; }
		}
		/// <summary>
		/// Capped at 50 characters. Changing it does not touch DeclarationStatusModified, which has
		/// its own setter.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string DeclarationStatus {
			get {
				string retVal;
				if (GetInterceptor<string>("DeclarationStatus",
					new PropertyGetterCore<string>(GetDeclarationStatusImpl), out retVal)) {
					return retVal; 
				}
				return GetDeclarationStatusImpl();	
			}
			set {
				if (!SetInterceptor<string>("DeclarationStatus", value,
					new PropertySetterCore<string>(SetDeclarationStatusImpl))) {
					SetDeclarationStatusImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetDeclarationStatusImpl() {
			return (string)GetColumnValue(this.DeclarationStatusColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write; no timestamp is recorded alongside it here.
		/// </summary>
		private void SetDeclarationStatusImpl(string value) {
			SetColumnValue(this.DeclarationStatusColumn, value);
		}

		/// <summary>
		/// Backs DeclarationStatusModified.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeclarationStatusModifiedColumn {
			get { return TypedTable.DeclarationStatusModifiedColumn; }
		}
		/// <summary>
		/// A nullable date set independently of DeclarationStatus.
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.Nullable<System.DateTime> DeclarationStatusModified {
			get {
				System.Nullable<System.DateTime> retVal;
				if (GetInterceptor<System.Nullable<System.DateTime>>("DeclarationStatusModified",
					new PropertyGetterCore<System.Nullable<System.DateTime>>(GetDeclarationStatusModifiedImpl), out retVal)) {
					return retVal; 
				}
				return GetDeclarationStatusModifiedImpl();	
			}
			set {
				if (!SetInterceptor<System.Nullable<System.DateTime>>("DeclarationStatusModified", value,
					new PropertySetterCore<System.Nullable<System.DateTime>>(SetDeclarationStatusModifiedImpl))) {
					SetDeclarationStatusModifiedImpl(value);
				}				
			}
		}
		/// <summary>
		/// Unboxes to DateTime?, where null gives HasValue false.
		/// </summary>
		private System.Nullable<System.DateTime> GetDeclarationStatusModifiedImpl() {
			return (System.Nullable<System.DateTime>)GetColumnValue(this.DeclarationStatusModifiedColumn, typeof(System.DateTime), true);
		}
		/// <summary>
		/// Plain write of the nullable date.
		/// </summary>
		private void SetDeclarationStatusModifiedImpl(System.Nullable<System.DateTime> value) {
			SetColumnValue(this.DeclarationStatusModifiedColumn, value);
		}

		/// <summary>
		/// Backs Ics.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IcsColumn {
			get { return TypedTable.IcsColumn; }
		}
		/// <summary>
		/// Capped at 300 characters, a limit used by no other column here.
		/// </summary>
		[MaxTextLength(300)]
		[DBDataType(typeof(string))]
		public virtual string Ics {
			get {
				string retVal;
				if (GetInterceptor<string>("Ics",
					new PropertyGetterCore<string>(GetIcsImpl), out retVal)) {
					return retVal; 
				}
				return GetIcsImpl();	
			}
			set {
				if (!SetInterceptor<string>("Ics", value,
					new PropertySetterCore<string>(SetIcsImpl))) {
					SetIcsImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetIcsImpl() {
			return (string)GetColumnValue(this.IcsColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetIcsImpl(string value) {
			SetColumnValue(this.IcsColumn, value);
		}

		/// <summary>
		/// Backs EntryStatus.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn EntryStatusColumn {
			get { return TypedTable.EntryStatusColumn; }
		}
		/// <summary>
		/// Capped at 50 characters, like DeclarationStatus, but stored separately from it.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string EntryStatus {
			get {
				string retVal;
				if (GetInterceptor<string>("EntryStatus",
					new PropertyGetterCore<string>(GetEntryStatusImpl), out retVal)) {
					return retVal; 
				}
				return GetEntryStatusImpl();	
			}
			set {
				if (!SetInterceptor<string>("EntryStatus", value,
					new PropertySetterCore<string>(SetEntryStatusImpl))) {
					SetEntryStatusImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetEntryStatusImpl() {
			return (string)GetColumnValue(this.EntryStatusColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetEntryStatusImpl(string value) {
			SetColumnValue(this.EntryStatusColumn, value);
		}

		/// <summary>
		/// Backs ContainerNo.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ContainerNoColumn {
			get { return TypedTable.ContainerNoColumn; }
		}
		/// <summary>
		/// Large-limit string. Nothing here splits or validates it, so a value holding several
		/// numbers is stored as one piece of text.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string ContainerNo {
			get {
				string retVal;
				if (GetInterceptor<string>("ContainerNo",
					new PropertyGetterCore<string>(GetContainerNoImpl), out retVal)) {
					return retVal; 
				}
				return GetContainerNoImpl();	
			}
			set {
				if (!SetInterceptor<string>("ContainerNo", value,
					new PropertySetterCore<string>(SetContainerNoImpl))) {
					SetContainerNoImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetContainerNoImpl() {
			return (string)GetColumnValue(this.ContainerNoColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetContainerNoImpl(string value) {
			SetColumnValue(this.ContainerNoColumn, value);
		}

		/// <summary>
		/// Backs WarehouseID, not DeclarationWarehouseID; the two are separate columns with
		/// different types.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn WarehouseIDColumn {
			get { return TypedTable.WarehouseIDColumn; }
		}
		/// <summary>
		/// A string of at most 10 characters. It is unrelated here to the Guid
		/// DeclarationWarehouseID, which is read-only.
		/// </summary>
		[MaxTextLength(10)]
		[DBDataType(typeof(string))]
		public virtual string WarehouseID {
			get {
				string retVal;
				if (GetInterceptor<string>("WarehouseID",
					new PropertyGetterCore<string>(GetWarehouseIDImpl), out retVal)) {
					return retVal; 
				}
				return GetWarehouseIDImpl();	
			}
			set {
				if (!SetInterceptor<string>("WarehouseID", value,
					new PropertySetterCore<string>(SetWarehouseIDImpl))) {
					SetWarehouseIDImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetWarehouseIDImpl() {
			return (string)GetColumnValue(this.WarehouseIDColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetWarehouseIDImpl(string value) {
			SetColumnValue(this.WarehouseIDColumn, value);
		}

		/// <summary>
		/// Backs Representation.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RepresentationColumn {
			get { return TypedTable.RepresentationColumn; }
		}
		/// <summary>
		/// A nullable int. A null result and a stored zero are distinct: HasValue false versus
		/// Value 0.
		/// </summary>
		[DBDataType(typeof(int))]
		public virtual System.Nullable<int> Representation {
			get {
				System.Nullable<int> retVal;
				if (GetInterceptor<System.Nullable<int>>("Representation",
					new PropertyGetterCore<System.Nullable<int>>(GetRepresentationImpl), out retVal)) {
					return retVal; 
				}
				return GetRepresentationImpl();	
			}
			set {
				if (!SetInterceptor<System.Nullable<int>>("Representation", value,
					new PropertySetterCore<System.Nullable<int>>(SetRepresentationImpl))) {
					SetRepresentationImpl(value);
				}				
			}
		}
		/// <summary>
		/// Asks for int and unboxes to int?. A boxed long or short would throw
		/// InvalidCastException, because unboxing needs the exact type.
		/// </summary>
		private System.Nullable<int> GetRepresentationImpl() {
			return (System.Nullable<int>)GetColumnValue(this.RepresentationColumn, typeof(int), true);
		}
		/// <summary>
		/// Boxes the int or a null reference.
		/// </summary>
		private void SetRepresentationImpl(System.Nullable<int> value) {
			SetColumnValue(this.RepresentationColumn, value);
		}

		/// <summary>
		/// Backs DispatchCountryCode.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DispatchCountryCodeColumn {
			get { return TypedTable.DispatchCountryCodeColumn; }
		}
		/// <summary>
		/// Large-limit string; no length or code check is made.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string DispatchCountryCode {
			get {
				string retVal;
				if (GetInterceptor<string>("DispatchCountryCode",
					new PropertyGetterCore<string>(GetDispatchCountryCodeImpl), out retVal)) {
					return retVal; 
				}
				return GetDispatchCountryCodeImpl();	
			}
			set {
				if (!SetInterceptor<string>("DispatchCountryCode", value,
					new PropertySetterCore<string>(SetDispatchCountryCodeImpl))) {
					SetDispatchCountryCodeImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetDispatchCountryCodeImpl() {
			return (string)GetColumnValue(this.DispatchCountryCodeColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetDispatchCountryCodeImpl(string value) {
			SetColumnValue(this.DispatchCountryCodeColumn, value);
		}

		/// <summary>
		/// Backs AirportOfLoadingCode.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn AirportOfLoadingCodeColumn {
			get { return TypedTable.AirportOfLoadingCodeColumn; }
		}
		/// <summary>
		/// Capped at 3 characters, like Badge and BadgeAirportCode.
		/// </summary>
		[MaxTextLength(3)]
		[DBDataType(typeof(string))]
		public virtual string AirportOfLoadingCode {
			get {
				string retVal;
				if (GetInterceptor<string>("AirportOfLoadingCode",
					new PropertyGetterCore<string>(GetAirportOfLoadingCodeImpl), out retVal)) {
					return retVal; 
				}
				return GetAirportOfLoadingCodeImpl();	
			}
			set {
				if (!SetInterceptor<string>("AirportOfLoadingCode", value,
					new PropertySetterCore<string>(SetAirportOfLoadingCodeImpl))) {
					SetAirportOfLoadingCodeImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetAirportOfLoadingCodeImpl() {
			return (string)GetColumnValue(this.AirportOfLoadingCodeColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetAirportOfLoadingCodeImpl(string value) {
			SetColumnValue(this.AirportOfLoadingCodeColumn, value);
		}

		/// <summary>
		/// Backs DestinationCountryCode.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DestinationCountryCodeColumn {
			get { return TypedTable.DestinationCountryCodeColumn; }
		}
		/// <summary>
		/// Large-limit string, independent of DispatchCountryCode and CountryOfOriginCode.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string DestinationCountryCode {
			get {
				string retVal;
				if (GetInterceptor<string>("DestinationCountryCode",
					new PropertyGetterCore<string>(GetDestinationCountryCodeImpl), out retVal)) {
					return retVal; 
				}
				return GetDestinationCountryCodeImpl();	
			}
			set {
				if (!SetInterceptor<string>("DestinationCountryCode", value,
					new PropertySetterCore<string>(SetDestinationCountryCodeImpl))) {
					SetDestinationCountryCodeImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetDestinationCountryCodeImpl() {
			return (string)GetColumnValue(this.DestinationCountryCodeColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetDestinationCountryCodeImpl(string value) {
			SetColumnValue(this.DestinationCountryCodeColumn, value);
		}

		/// <summary>
		/// Backs DocumentStatus.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DocumentStatusColumn {
			get { return TypedTable.DocumentStatusColumn; }
		}
		/// <summary>
		/// Large-limit string, separate from DeclarationStatus and EntryStatus.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string DocumentStatus {
			get {
				string retVal;
				if (GetInterceptor<string>("DocumentStatus",
					new PropertyGetterCore<string>(GetDocumentStatusImpl), out retVal)) {
					return retVal; 
				}
				return GetDocumentStatusImpl();	
			}
			set {
				if (!SetInterceptor<string>("DocumentStatus", value,
					new PropertySetterCore<string>(SetDocumentStatusImpl))) {
					SetDocumentStatusImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetDocumentStatusImpl() {
			return (string)GetColumnValue(this.DocumentStatusColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetDocumentStatusImpl(string value) {
			SetColumnValue(this.DocumentStatusColumn, value);
		}

		/// <summary>
		/// Backs PreferenceCode.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PreferenceCodeColumn {
			get { return TypedTable.PreferenceCodeColumn; }
		}
		/// <summary>
		/// Large-limit string with the standard pattern.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string PreferenceCode {
			get {
				string retVal;
				if (GetInterceptor<string>("PreferenceCode",
					new PropertyGetterCore<string>(GetPreferenceCodeImpl), out retVal)) {
					return retVal; 
				}
				return GetPreferenceCodeImpl();	
			}
			set {
				if (!SetInterceptor<string>("PreferenceCode", value,
					new PropertySetterCore<string>(SetPreferenceCodeImpl))) {
					SetPreferenceCodeImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetPreferenceCodeImpl() {
			return (string)GetColumnValue(this.PreferenceCodeColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetPreferenceCodeImpl(string value) {
			SetColumnValue(this.PreferenceCodeColumn, value);
		}

		/// <summary>
		/// Backs ItemDescription.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ItemDescriptionColumn {
			get { return TypedTable.ItemDescriptionColumn; }
		}
		/// <summary>
		/// Large-limit string. Being free text, it can be long, and nothing here truncates it.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string ItemDescription {
			get {
				string retVal;
				if (GetInterceptor<string>("ItemDescription",
					new PropertyGetterCore<string>(GetItemDescriptionImpl), out retVal)) {
					return retVal; 
				}
				return GetItemDescriptionImpl();	
			}
			set {
				if (!SetInterceptor<string>("ItemDescription", value,
					new PropertySetterCore<string>(SetItemDescriptionImpl))) {
					SetItemDescriptionImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetItemDescriptionImpl() {
			return (string)GetColumnValue(this.ItemDescriptionColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetItemDescriptionImpl(string value) {
			SetColumnValue(this.ItemDescriptionColumn, value);
		}

		/// <summary>
		/// Backs CountryOfOriginCode.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CountryOfOriginCodeColumn {
			get { return TypedTable.CountryOfOriginCodeColumn; }
		}
		/// <summary>
		/// Large-limit string.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string CountryOfOriginCode {
			get {
				string retVal;
				if (GetInterceptor<string>("CountryOfOriginCode",
					new PropertyGetterCore<string>(GetCountryOfOriginCodeImpl), out retVal)) {
					return retVal; 
				}
				return GetCountryOfOriginCodeImpl();	
			}
			set {
				if (!SetInterceptor<string>("CountryOfOriginCode", value,
					new PropertySetterCore<string>(SetCountryOfOriginCodeImpl))) {
					SetCountryOfOriginCodeImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetCountryOfOriginCodeImpl() {
			return (string)GetColumnValue(this.CountryOfOriginCodeColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetCountryOfOriginCodeImpl(string value) {
			SetColumnValue(this.CountryOfOriginCodeColumn, value);
		}

		/// <summary>
		/// Backs CreatedOn.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedOnColumn {
			get { return TypedTable.CreatedOnColumn; }
		}
		/// <summary>
		/// A nullable date. Nothing in this class fills it in automatically, so it holds only what
		/// is loaded or set.
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.Nullable<System.DateTime> CreatedOn {
			get {
				System.Nullable<System.DateTime> retVal;
				if (GetInterceptor<System.Nullable<System.DateTime>>("CreatedOn",
					new PropertyGetterCore<System.Nullable<System.DateTime>>(GetCreatedOnImpl), out retVal)) {
					return retVal; 
				}
				return GetCreatedOnImpl();	
			}
			set {
				if (!SetInterceptor<System.Nullable<System.DateTime>>("CreatedOn", value,
					new PropertySetterCore<System.Nullable<System.DateTime>>(SetCreatedOnImpl))) {
					SetCreatedOnImpl(value);
				}				
			}
		}
		/// <summary>
		/// Unboxes to DateTime?.
		/// </summary>
		private System.Nullable<System.DateTime> GetCreatedOnImpl() {
			return (System.Nullable<System.DateTime>)GetColumnValue(this.CreatedOnColumn, typeof(System.DateTime), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetCreatedOnImpl(System.Nullable<System.DateTime> value) {
			SetColumnValue(this.CreatedOnColumn, value);
		}

		/// <summary>
		/// Backs CreatedBy.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedByColumn {
			get { return TypedTable.CreatedByColumn; }
		}
		/// <summary>
		/// Capped at 50 characters.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string CreatedBy {
			get {
				string retVal;
				if (GetInterceptor<string>("CreatedBy",
					new PropertyGetterCore<string>(GetCreatedByImpl), out retVal)) {
					return retVal; 
				}
				return GetCreatedByImpl();	
			}
			set {
				if (!SetInterceptor<string>("CreatedBy", value,
					new PropertySetterCore<string>(SetCreatedByImpl))) {
					SetCreatedByImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetCreatedByImpl() {
			return (string)GetColumnValue(this.CreatedByColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetCreatedByImpl(string value) {
			SetColumnValue(this.CreatedByColumn, value);
		}

		/// <summary>
		/// Backs ModifiedOn.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedOnColumn {
			get { return TypedTable.ModifiedOnColumn; }
		}
		/// <summary>
		/// A nullable date. It is not updated when other properties change, because no setter here
		/// touches it.
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.Nullable<System.DateTime> ModifiedOn {
			get {
				System.Nullable<System.DateTime> retVal;
				if (GetInterceptor<System.Nullable<System.DateTime>>("ModifiedOn",
					new PropertyGetterCore<System.Nullable<System.DateTime>>(GetModifiedOnImpl), out retVal)) {
					return retVal; 
				}
				return GetModifiedOnImpl();	
			}
			set {
				if (!SetInterceptor<System.Nullable<System.DateTime>>("ModifiedOn", value,
					new PropertySetterCore<System.Nullable<System.DateTime>>(SetModifiedOnImpl))) {
					SetModifiedOnImpl(value);
				}				
			}
		}
		/// <summary>
		/// Unboxes to DateTime?.
		/// </summary>
		private System.Nullable<System.DateTime> GetModifiedOnImpl() {
			return (System.Nullable<System.DateTime>)GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetModifiedOnImpl(System.Nullable<System.DateTime> value) {
			SetColumnValue(this.ModifiedOnColumn, value);
		}

		/// <summary>
		/// Backs ModifiedBy.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedByColumn {
			get { return TypedTable.ModifiedByColumn; }
		}
		/// <summary>
		/// Capped at 50 characters, like CreatedBy.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
		public virtual string ModifiedBy {
			get {
				string retVal;
				if (GetInterceptor<string>("ModifiedBy",
					new PropertyGetterCore<string>(GetModifiedByImpl), out retVal)) {
					return retVal; 
				}
				return GetModifiedByImpl();	
			}
			set {
				if (!SetInterceptor<string>("ModifiedBy", value,
					new PropertySetterCore<string>(SetModifiedByImpl))) {
					SetModifiedByImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetModifiedByImpl() {
			return (string)GetColumnValue(this.ModifiedByColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetModifiedByImpl(string value) {
			SetColumnValue(this.ModifiedByColumn, value);
		}

		/// <summary>
		/// Backs IsImport.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsImportColumn {
			get { return TypedTable.IsImportColumn; }
		}
		/// <summary>
		/// A three-state flag: true, false, or no value. Callers testing it must handle HasValue
		/// false, for example with GetValueOrDefault().
		/// </summary>
		[DBDataType(typeof(bool))]
		public virtual System.Nullable<bool> IsImport {
			get {
				System.Nullable<bool> retVal;
				if (GetInterceptor<System.Nullable<bool>>("IsImport",
					new PropertyGetterCore<System.Nullable<bool>>(GetIsImportImpl), out retVal)) {
					return retVal; 
				}
				return GetIsImportImpl();	
			}
			set {
				if (!SetInterceptor<System.Nullable<bool>>("IsImport", value,
					new PropertySetterCore<System.Nullable<bool>>(SetIsImportImpl))) {
					SetIsImportImpl(value);
				}				
			}
		}
		/// <summary>
		/// Asks for bool and unboxes to bool?; null gives HasValue false.
		/// </summary>
		private System.Nullable<bool> GetIsImportImpl() {
			return (System.Nullable<bool>)GetColumnValue(this.IsImportColumn, typeof(bool), true);
		}
		/// <summary>
		/// Boxes the bool or a null reference.
		/// </summary>
		private void SetIsImportImpl(System.Nullable<bool> value) {
			SetColumnValue(this.IsImportColumn, value);
		}

		/// <summary>
		/// Backs IsExport.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsExportColumn {
			get { return TypedTable.IsExportColumn; }
		}
		/// <summary>
		/// A nullable flag set independently of IsImport. Nothing here stops both from being true
		/// or both null.
		/// </summary>
		[DBDataType(typeof(bool))]
		public virtual System.Nullable<bool> IsExport {
			get {
				System.Nullable<bool> retVal;
				if (GetInterceptor<System.Nullable<bool>>("IsExport",
					new PropertyGetterCore<System.Nullable<bool>>(GetIsExportImpl), out retVal)) {
					return retVal; 
				}
				return GetIsExportImpl();	
			}
			set {
				if (!SetInterceptor<System.Nullable<bool>>("IsExport", value,
					new PropertySetterCore<System.Nullable<bool>>(SetIsExportImpl))) {
					SetIsExportImpl(value);
				}				
			}
		}
		/// <summary>
		/// Unboxes to bool?.
		/// </summary>
		private System.Nullable<bool> GetIsExportImpl() {
			return (System.Nullable<bool>)GetColumnValue(this.IsExportColumn, typeof(bool), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetIsExportImpl(System.Nullable<bool> value) {
			SetColumnValue(this.IsExportColumn, value);
		}

		/// <summary>
		/// Backs IsOffline.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsOfflineColumn {
			get { return TypedTable.IsOfflineColumn; }
		}
		/// <summary>
		/// A nullable flag with the standard pattern.
		/// </summary>
		[DBDataType(typeof(bool))]
		public virtual System.Nullable<bool> IsOffline {
			get {
				System.Nullable<bool> retVal;
				if (GetInterceptor<System.Nullable<bool>>("IsOffline",
					new PropertyGetterCore<System.Nullable<bool>>(GetIsOfflineImpl), out retVal)) {
					return retVal; 
				}
				return GetIsOfflineImpl();	
			}
			set {
				if (!SetInterceptor<System.Nullable<bool>>("IsOffline", value,
					new PropertySetterCore<System.Nullable<bool>>(SetIsOfflineImpl))) {
					SetIsOfflineImpl(value);
				}				
			}
		}
		/// <summary>
		/// Unboxes to bool?.
		/// </summary>
		private System.Nullable<bool> GetIsOfflineImpl() {
			return (System.Nullable<bool>)GetColumnValue(this.IsOfflineColumn, typeof(bool), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetIsOfflineImpl(System.Nullable<bool> value) {
			SetColumnValue(this.IsOfflineColumn, value);
		}

		/// <summary>
		/// Backs Master, not MasterUcr; the two are separate columns.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn MasterColumn {
			get { return TypedTable.MasterColumn; }
		}
		/// <summary>
		/// Capped at 25 characters, the same as House.
		/// </summary>
		[MaxTextLength(25)]
		[DBDataType(typeof(string))]
		public virtual string Master {
			get {
				string retVal;
				if (GetInterceptor<string>("Master",
					new PropertyGetterCore<string>(GetMasterImpl), out retVal)) {
					return retVal; 
				}
				return GetMasterImpl();	
			}
			set {
				if (!SetInterceptor<string>("Master", value,
					new PropertySetterCore<string>(SetMasterImpl))) {
					SetMasterImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetMasterImpl() {
			return (string)GetColumnValue(this.MasterColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetMasterImpl(string value) {
			SetColumnValue(this.MasterColumn, value);
		}

		/// <summary>
		/// Backs House.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HouseColumn {
			get { return TypedTable.HouseColumn; }
		}
		/// <summary>
		/// Capped at 25 characters.
		/// </summary>
		[MaxTextLength(25)]
		[DBDataType(typeof(string))]
		public virtual string House {
			get {
				string retVal;
				if (GetInterceptor<string>("House",
					new PropertyGetterCore<string>(GetHouseImpl), out retVal)) {
					return retVal; 
				}
				return GetHouseImpl();	
			}
			set {
				if (!SetInterceptor<string>("House", value,
					new PropertySetterCore<string>(SetHouseImpl))) {
					SetHouseImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetHouseImpl() {
			return (string)GetColumnValue(this.HouseColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetHouseImpl(string value) {
			SetColumnValue(this.HouseColumn, value);
		}

		/// <summary>
		/// Backs Split.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn SplitColumn {
			get { return TypedTable.SplitColumn; }
		}
		/// <summary>
		/// Capped at 2 characters, like Route.
		/// </summary>
		[MaxTextLength(2)]
		[DBDataType(typeof(string))]
		public virtual string Split {
			get {
				string retVal;
				if (GetInterceptor<string>("Split",
					new PropertyGetterCore<string>(GetSplitImpl), out retVal)) {
					return retVal; 
				}
				return GetSplitImpl();	
			}
			set {
				if (!SetInterceptor<string>("Split", value,
					new PropertySetterCore<string>(SetSplitImpl))) {
					SetSplitImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetSplitImpl() {
			return (string)GetColumnValue(this.SplitColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetSplitImpl(string value) {
			SetColumnValue(this.SplitColumn, value);
		}

		/// <summary>
		/// Backs GoodsLocation.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn GoodsLocationColumn {
			get { return TypedTable.GoodsLocationColumn; }
		}
		/// <summary>
		/// Capped at 42 characters, a limit used by no other column here.
		/// </summary>
		[MaxTextLength(42)]
		[DBDataType(typeof(string))]
		public virtual string GoodsLocation {
			get {
				string retVal;
				if (GetInterceptor<string>("GoodsLocation",
					new PropertyGetterCore<string>(GetGoodsLocationImpl), out retVal)) {
					return retVal; 
				}
				return GetGoodsLocationImpl();	
			}
			set {
				if (!SetInterceptor<string>("GoodsLocation", value,
					new PropertySetterCore<string>(SetGoodsLocationImpl))) {
					SetGoodsLocationImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetGoodsLocationImpl() {
			return (string)GetColumnValue(this.GoodsLocationColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetGoodsLocationImpl(string value) {
			SetColumnValue(this.GoodsLocationColumn, value);
		}

		/// <summary>
		/// Backs TaxPointDate.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn TaxPointDateColumn {
			get { return TypedTable.TaxPointDateColumn; }
		}
		/// <summary>
		/// A nullable date with the standard pattern.
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.Nullable<System.DateTime> TaxPointDate {
			get {
				System.Nullable<System.DateTime> retVal;
				if (GetInterceptor<System.Nullable<System.DateTime>>("TaxPointDate",
					new PropertyGetterCore<System.Nullable<System.DateTime>>(GetTaxPointDateImpl), out retVal)) {
					return retVal; 
				}
				return GetTaxPointDateImpl();	
			}
			set {
				if (!SetInterceptor<System.Nullable<System.DateTime>>("TaxPointDate", value,
					new PropertySetterCore<System.Nullable<System.DateTime>>(SetTaxPointDateImpl))) {
					SetTaxPointDateImpl(value);
				}				
			}
		}
		/// <summary>
		/// Unboxes to DateTime?.
		/// </summary>
		private System.Nullable<System.DateTime> GetTaxPointDateImpl() {
			return (System.Nullable<System.DateTime>)GetColumnValue(this.TaxPointDateColumn, typeof(System.DateTime), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetTaxPointDateImpl(System.Nullable<System.DateTime> value) {
			SetColumnValue(this.TaxPointDateColumn, value);
		}

		/// <summary>
		/// Backs CdsDeclarationID.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CdsDeclarationIDColumn {
			get { return TypedTable.CdsDeclarationIDColumn; }
		}
		/// <summary>
		/// A nullable Guid, unlike the non-nullable DeclarationID. A row can therefore lack this ID
		/// without any exception on read.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Nullable<System.Guid> CdsDeclarationID {
			get {
				System.Nullable<System.Guid> retVal;
				if (GetInterceptor<System.Nullable<System.Guid>>("CdsDeclarationID",
					new PropertyGetterCore<System.Nullable<System.Guid>>(GetCdsDeclarationIDImpl), out retVal)) {
					return retVal; 
				}
				return GetCdsDeclarationIDImpl();	
			}
			set {
				if (!SetInterceptor<System.Nullable<System.Guid>>("CdsDeclarationID", value,
					new PropertySetterCore<System.Nullable<System.Guid>>(SetCdsDeclarationIDImpl))) {
					SetCdsDeclarationIDImpl(value);
				}				
			}
		}
		/// <summary>
		/// Asks for Guid and unboxes to Guid?. A null result yields HasValue false rather than
		/// Guid.Empty.
		/// </summary>
		private System.Nullable<System.Guid> GetCdsDeclarationIDImpl() {
			return (System.Nullable<System.Guid>)GetColumnValue(this.CdsDeclarationIDColumn, typeof(System.Guid), true);
		}
		/// <summary>
		/// Boxes the Guid or a null reference.
		/// </summary>
		private void SetCdsDeclarationIDImpl(System.Nullable<System.Guid> value) {
			SetColumnValue(this.CdsDeclarationIDColumn, value);
		}

		/// <summary>
		/// Backs SellerEori.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn SellerEoriColumn {
			get { return TypedTable.SellerEoriColumn; }
		}
		/// <summary>
		/// Large-limit string, as are all the seller, buyer, representative, exporter and importer
		/// fields that follow.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string SellerEori {
			get {
				string retVal;
				if (GetInterceptor<string>("SellerEori",
					new PropertyGetterCore<string>(GetSellerEoriImpl), out retVal)) {
					return retVal; 
				}
				return GetSellerEoriImpl();	
			}
			set {
				if (!SetInterceptor<string>("SellerEori", value,
					new PropertySetterCore<string>(SetSellerEoriImpl))) {
					SetSellerEoriImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetSellerEoriImpl() {
			return (string)GetColumnValue(this.SellerEoriColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetSellerEoriImpl(string value) {
			SetColumnValue(this.SellerEoriColumn, value);
		}

		/// <summary>
		/// Backs SellerName.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn SellerNameColumn {
			get { return TypedTable.SellerNameColumn; }
		}
		/// <summary>
		/// Large-limit string.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string SellerName {
			get {
				string retVal;
				if (GetInterceptor<string>("SellerName",
					new PropertyGetterCore<string>(GetSellerNameImpl), out retVal)) {
					return retVal; 
				}
				return GetSellerNameImpl();	
			}
			set {
				if (!SetInterceptor<string>("SellerName", value,
					new PropertySetterCore<string>(SetSellerNameImpl))) {
					SetSellerNameImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetSellerNameImpl() {
			return (string)GetColumnValue(this.SellerNameColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetSellerNameImpl(string value) {
			SetColumnValue(this.SellerNameColumn, value);
		}

		/// <summary>
		/// Backs SellerShortCode.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn SellerShortCodeColumn {
			get { return TypedTable.SellerShortCodeColumn; }
		}
		/// <summary>
		/// Large-limit string.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string SellerShortCode {
			get {
				string retVal;
				if (GetInterceptor<string>("SellerShortCode",
					new PropertyGetterCore<string>(GetSellerShortCodeImpl), out retVal)) {
					return retVal; 
				}
				return GetSellerShortCodeImpl();	
			}
			set {
				if (!SetInterceptor<string>("SellerShortCode", value,
					new PropertySetterCore<string>(SetSellerShortCodeImpl))) {
					SetSellerShortCodeImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetSellerShortCodeImpl() {
			return (string)GetColumnValue(this.SellerShortCodeColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetSellerShortCodeImpl(string value) {
			SetColumnValue(this.SellerShortCodeColumn, value);
		}

		/// <summary>
		/// Backs HeaderSellerEori.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HeaderSellerEoriColumn {
			get { return TypedTable.HeaderSellerEoriColumn; }
		}
		/// <summary>
		/// Uses the large limit, unlike HeaderConsigneeEori and HeaderConsignorEori, which are
		/// capped at 17.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string HeaderSellerEori {
			get {
				string retVal;
				if (GetInterceptor<string>("HeaderSellerEori",
					new PropertyGetterCore<string>(GetHeaderSellerEoriImpl), out retVal)) {
					return retVal; 
				}
				return GetHeaderSellerEoriImpl();	
			}
			set {
				if (!SetInterceptor<string>("HeaderSellerEori", value,
					new PropertySetterCore<string>(SetHeaderSellerEoriImpl))) {
					SetHeaderSellerEoriImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetHeaderSellerEoriImpl() {
			return (string)GetColumnValue(this.HeaderSellerEoriColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetHeaderSellerEoriImpl(string value) {
			SetColumnValue(this.HeaderSellerEoriColumn, value);
		}

		/// <summary>
		/// Backs HeaderSellerName.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HeaderSellerNameColumn {
			get { return TypedTable.HeaderSellerNameColumn; }
		}
		/// <summary>
		/// Large-limit string, whereas header consignee and consignor names are capped at 35.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string HeaderSellerName {
			get {
				string retVal;
				if (GetInterceptor<string>("HeaderSellerName",
					new PropertyGetterCore<string>(GetHeaderSellerNameImpl), out retVal)) {
					return retVal; 
				}
				return GetHeaderSellerNameImpl();	
			}
			set {
				if (!SetInterceptor<string>("HeaderSellerName", value,
					new PropertySetterCore<string>(SetHeaderSellerNameImpl))) {
					SetHeaderSellerNameImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetHeaderSellerNameImpl() {
			return (string)GetColumnValue(this.HeaderSellerNameColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetHeaderSellerNameImpl(string value) {
			SetColumnValue(this.HeaderSellerNameColumn, value);
		}

		/// <summary>
		/// Backs HeaderSellerShortCode.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HeaderSellerShortCodeColumn {
			get { return TypedTable.HeaderSellerShortCodeColumn; }
		}
		/// <summary>
		/// Large-limit string.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string HeaderSellerShortCode {
			get {
				string retVal;
				if (GetInterceptor<string>("HeaderSellerShortCode",
					new PropertyGetterCore<string>(GetHeaderSellerShortCodeImpl), out retVal)) {
					return retVal; 
				}
				return GetHeaderSellerShortCodeImpl();	
			}
			set {
				if (!SetInterceptor<string>("HeaderSellerShortCode", value,
					new PropertySetterCore<string>(SetHeaderSellerShortCodeImpl))) {
					SetHeaderSellerShortCodeImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetHeaderSellerShortCodeImpl() {
			return (string)GetColumnValue(this.HeaderSellerShortCodeColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetHeaderSellerShortCodeImpl(string value) {
			SetColumnValue(this.HeaderSellerShortCodeColumn, value);
		}

		/// <summary>
		/// Backs BuyerEori.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn BuyerEoriColumn {
			get { return TypedTable.BuyerEoriColumn; }
		}
		/// <summary>
		/// Large-limit string.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string BuyerEori {
			get {
				string retVal;
				if (GetInterceptor<string>("BuyerEori",
					new PropertyGetterCore<string>(GetBuyerEoriImpl), out retVal)) {
					return retVal; 
				}
				return GetBuyerEoriImpl();	
			}
			set {
				if (!SetInterceptor<string>("BuyerEori", value,
					new PropertySetterCore<string>(SetBuyerEoriImpl))) {
					SetBuyerEoriImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetBuyerEoriImpl() {
			return (string)GetColumnValue(this.BuyerEoriColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetBuyerEoriImpl(string value) {
			SetColumnValue(this.BuyerEoriColumn, value);
		}

		/// <summary>
		/// Backs BuyerName.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn BuyerNameColumn {
			get { return TypedTable.BuyerNameColumn; }
		}
		/// <summary>
		/// Large-limit string.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string BuyerName {
			get {
				string retVal;
				if (GetInterceptor<string>("BuyerName",
					new PropertyGetterCore<string>(GetBuyerNameImpl), out retVal)) {
					return retVal; 
				}
				return GetBuyerNameImpl();	
			}
			set {
				if (!SetInterceptor<string>("BuyerName", value,
					new PropertySetterCore<string>(SetBuyerNameImpl))) {
					SetBuyerNameImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetBuyerNameImpl() {
			return (string)GetColumnValue(this.BuyerNameColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetBuyerNameImpl(string value) {
			SetColumnValue(this.BuyerNameColumn, value);
		}

		/// <summary>
		/// Backs BuyerShortCode.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn BuyerShortCodeColumn {
			get { return TypedTable.BuyerShortCodeColumn; }
		}
		/// <summary>
		/// Large-limit string.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string BuyerShortCode {
			get {
				string retVal;
				if (GetInterceptor<string>("BuyerShortCode",
					new PropertyGetterCore<string>(GetBuyerShortCodeImpl), out retVal)) {
					return retVal; 
				}
				return GetBuyerShortCodeImpl();	
			}
			set {
				if (!SetInterceptor<string>("BuyerShortCode", value,
					new PropertySetterCore<string>(SetBuyerShortCodeImpl))) {
					SetBuyerShortCodeImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetBuyerShortCodeImpl() {
			return (string)GetColumnValue(this.BuyerShortCodeColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetBuyerShortCodeImpl(string value) {
			SetColumnValue(this.BuyerShortCodeColumn, value);
		}

		/// <summary>
		/// Backs HeaderBuyerEori.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HeaderBuyerEoriColumn {
			get { return TypedTable.HeaderBuyerEoriColumn; }
		}
		/// <summary>
		/// Large-limit string, stored apart from BuyerEori.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string HeaderBuyerEori {
			get {
				string retVal;
				if (GetInterceptor<string>("HeaderBuyerEori",
					new PropertyGetterCore<string>(GetHeaderBuyerEoriImpl), out retVal)) {
					return retVal; 
				}
				return GetHeaderBuyerEoriImpl();	
			}
			set {
				if (!SetInterceptor<string>("HeaderBuyerEori", value,
					new PropertySetterCore<string>(SetHeaderBuyerEoriImpl))) {
					SetHeaderBuyerEoriImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetHeaderBuyerEoriImpl() {
			return (string)GetColumnValue(this.HeaderBuyerEoriColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetHeaderBuyerEoriImpl(string value) {
			SetColumnValue(this.HeaderBuyerEoriColumn, value);
		}

		/// <summary>
		/// Backs HeaderBuyerName.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HeaderBuyerNameColumn {
			get { return TypedTable.HeaderBuyerNameColumn; }
		}
		/// <summary>
		/// Large-limit string.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string HeaderBuyerName {
			get {
				string retVal;
				if (GetInterceptor<string>("HeaderBuyerName",
					new PropertyGetterCore<string>(GetHeaderBuyerNameImpl), out retVal)) {
					return retVal; 
				}
				return GetHeaderBuyerNameImpl();	
			}
			set {
				if (!SetInterceptor<string>("HeaderBuyerName", value,
					new PropertySetterCore<string>(SetHeaderBuyerNameImpl))) {
					SetHeaderBuyerNameImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetHeaderBuyerNameImpl() {
			return (string)GetColumnValue(this.HeaderBuyerNameColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetHeaderBuyerNameImpl(string value) {
			SetColumnValue(this.HeaderBuyerNameColumn, value);
		}

		/// <summary>
		/// Backs HeaderBuyerShortCode.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HeaderBuyerShortCodeColumn {
			get { return TypedTable.HeaderBuyerShortCodeColumn; }
		}
		/// <summary>
		/// Large-limit string.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string HeaderBuyerShortCode {
			get {
				string retVal;
				if (GetInterceptor<string>("HeaderBuyerShortCode",
					new PropertyGetterCore<string>(GetHeaderBuyerShortCodeImpl), out retVal)) {
					return retVal; 
				}
				return GetHeaderBuyerShortCodeImpl();	
			}
			set {
				if (!SetInterceptor<string>("HeaderBuyerShortCode", value,
					new PropertySetterCore<string>(SetHeaderBuyerShortCodeImpl))) {
					SetHeaderBuyerShortCodeImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetHeaderBuyerShortCodeImpl() {
			return (string)GetColumnValue(this.HeaderBuyerShortCodeColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetHeaderBuyerShortCodeImpl(string value) {
			SetColumnValue(this.HeaderBuyerShortCodeColumn, value);
		}

		/// <summary>
		/// Backs HeaderRepresentativeEori.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HeaderRepresentativeEoriColumn {
			get { return TypedTable.HeaderRepresentativeEoriColumn; }
		}
		/// <summary>
		/// Large-limit string. There is no non-header representative counterpart in this row.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string HeaderRepresentativeEori {
			get {
				string retVal;
				if (GetInterceptor<string>("HeaderRepresentativeEori",
					new PropertyGetterCore<string>(GetHeaderRepresentativeEoriImpl), out retVal)) {
					return retVal; 
				}
				return GetHeaderRepresentativeEoriImpl();	
			}
			set {
				if (!SetInterceptor<string>("HeaderRepresentativeEori", value,
					new PropertySetterCore<string>(SetHeaderRepresentativeEoriImpl))) {
					SetHeaderRepresentativeEoriImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetHeaderRepresentativeEoriImpl() {
			return (string)GetColumnValue(this.HeaderRepresentativeEoriColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetHeaderRepresentativeEoriImpl(string value) {
			SetColumnValue(this.HeaderRepresentativeEoriColumn, value);
		}

		/// <summary>
		/// Backs HeaderRepresentativeName.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HeaderRepresentativeNameColumn {
			get { return TypedTable.HeaderRepresentativeNameColumn; }
		}
		/// <summary>
		/// Large-limit string.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string HeaderRepresentativeName {
			get {
				string retVal;
				if (GetInterceptor<string>("HeaderRepresentativeName",
					new PropertyGetterCore<string>(GetHeaderRepresentativeNameImpl), out retVal)) {
					return retVal; 
				}
				return GetHeaderRepresentativeNameImpl();	
			}
			set {
				if (!SetInterceptor<string>("HeaderRepresentativeName", value,
					new PropertySetterCore<string>(SetHeaderRepresentativeNameImpl))) {
					SetHeaderRepresentativeNameImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetHeaderRepresentativeNameImpl() {
			return (string)GetColumnValue(this.HeaderRepresentativeNameColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetHeaderRepresentativeNameImpl(string value) {
			SetColumnValue(this.HeaderRepresentativeNameColumn, value);
		}

		/// <summary>
		/// Backs HeaderRepresentativeShortCode.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HeaderRepresentativeShortCodeColumn {
			get { return TypedTable.HeaderRepresentativeShortCodeColumn; }
		}
		/// <summary>
		/// Large-limit string.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string HeaderRepresentativeShortCode {
			get {
				string retVal;
				if (GetInterceptor<string>("HeaderRepresentativeShortCode",
					new PropertyGetterCore<string>(GetHeaderRepresentativeShortCodeImpl), out retVal)) {
					return retVal; 
				}
				return GetHeaderRepresentativeShortCodeImpl();	
			}
			set {
				if (!SetInterceptor<string>("HeaderRepresentativeShortCode", value,
					new PropertySetterCore<string>(SetHeaderRepresentativeShortCodeImpl))) {
					SetHeaderRepresentativeShortCodeImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetHeaderRepresentativeShortCodeImpl() {
			return (string)GetColumnValue(this.HeaderRepresentativeShortCodeColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetHeaderRepresentativeShortCodeImpl(string value) {
			SetColumnValue(this.HeaderRepresentativeShortCodeColumn, value);
		}

		/// <summary>
		/// Backs ExporterEori.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ExporterEoriColumn {
			get { return TypedTable.ExporterEoriColumn; }
		}
		/// <summary>
		/// Large-limit string.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string ExporterEori {
			get {
				string retVal;
				if (GetInterceptor<string>("ExporterEori",
					new PropertyGetterCore<string>(GetExporterEoriImpl), out retVal)) {
					return retVal; 
				}
				return GetExporterEoriImpl();	
			}
			set {
				if (!SetInterceptor<string>("ExporterEori", value,
					new PropertySetterCore<string>(SetExporterEoriImpl))) {
					SetExporterEoriImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetExporterEoriImpl() {
			return (string)GetColumnValue(this.ExporterEoriColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetExporterEoriImpl(string value) {
			SetColumnValue(this.ExporterEoriColumn, value);
		}

		/// <summary>
		/// Backs ExporterName.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ExporterNameColumn {
			get { return TypedTable.ExporterNameColumn; }
		}
		/// <summary>
		/// Large-limit string.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string ExporterName {
			get {
				string retVal;
				if (GetInterceptor<string>("ExporterName",
					new PropertyGetterCore<string>(GetExporterNameImpl), out retVal)) {
					return retVal; 
				}
				return GetExporterNameImpl();	
			}
			set {
				if (!SetInterceptor<string>("ExporterName", value,
					new PropertySetterCore<string>(SetExporterNameImpl))) {
					SetExporterNameImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetExporterNameImpl() {
			return (string)GetColumnValue(this.ExporterNameColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetExporterNameImpl(string value) {
			SetColumnValue(this.ExporterNameColumn, value);
		}

		/// <summary>
		/// Backs ExporterShortCode.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ExporterShortCodeColumn {
			get { return TypedTable.ExporterShortCodeColumn; }
		}
		/// <summary>
		/// Large-limit string.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string ExporterShortCode {
			get {
				string retVal;
				if (GetInterceptor<string>("ExporterShortCode",
					new PropertyGetterCore<string>(GetExporterShortCodeImpl), out retVal)) {
					return retVal; 
				}
				return GetExporterShortCodeImpl();	
			}
			set {
				if (!SetInterceptor<string>("ExporterShortCode", value,
					new PropertySetterCore<string>(SetExporterShortCodeImpl))) {
					SetExporterShortCodeImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetExporterShortCodeImpl() {
			return (string)GetColumnValue(this.ExporterShortCodeColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetExporterShortCodeImpl(string value) {
			SetColumnValue(this.ExporterShortCodeColumn, value);
		}

		/// <summary>
		/// Backs HeaderExporterEori.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HeaderExporterEoriColumn {
			get { return TypedTable.HeaderExporterEoriColumn; }
		}
		/// <summary>
		/// Large-limit string, stored apart from ExporterEori.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string HeaderExporterEori {
			get {
				string retVal;
				if (GetInterceptor<string>("HeaderExporterEori",
					new PropertyGetterCore<string>(GetHeaderExporterEoriImpl), out retVal)) {
					return retVal; 
				}
				return GetHeaderExporterEoriImpl();	
			}
			set {
				if (!SetInterceptor<string>("HeaderExporterEori", value,
					new PropertySetterCore<string>(SetHeaderExporterEoriImpl))) {
					SetHeaderExporterEoriImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetHeaderExporterEoriImpl() {
			return (string)GetColumnValue(this.HeaderExporterEoriColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetHeaderExporterEoriImpl(string value) {
			SetColumnValue(this.HeaderExporterEoriColumn, value);
		}

		/// <summary>
		/// Backs HeaderExporterName.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HeaderExporterNameColumn {
			get { return TypedTable.HeaderExporterNameColumn; }
		}
		/// <summary>
		/// Large-limit string.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string HeaderExporterName {
			get {
				string retVal;
				if (GetInterceptor<string>("HeaderExporterName",
					new PropertyGetterCore<string>(GetHeaderExporterNameImpl), out retVal)) {
					return retVal; 
				}
				return GetHeaderExporterNameImpl();	
			}
			set {
				if (!SetInterceptor<string>("HeaderExporterName", value,
					new PropertySetterCore<string>(SetHeaderExporterNameImpl))) {
					SetHeaderExporterNameImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetHeaderExporterNameImpl() {
			return (string)GetColumnValue(this.HeaderExporterNameColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetHeaderExporterNameImpl(string value) {
			SetColumnValue(this.HeaderExporterNameColumn, value);
		}

		/// <summary>
		/// Backs HeaderExporterShortCode.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HeaderExporterShortCodeColumn {
			get { return TypedTable.HeaderExporterShortCodeColumn; }
		}
		/// <summary>
		/// Large-limit string.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string HeaderExporterShortCode {
			get {
				string retVal;
				if (GetInterceptor<string>("HeaderExporterShortCode",
					new PropertyGetterCore<string>(GetHeaderExporterShortCodeImpl), out retVal)) {
					return retVal; 
				}
				return GetHeaderExporterShortCodeImpl();	
			}
			set {
				if (!SetInterceptor<string>("HeaderExporterShortCode", value,
					new PropertySetterCore<string>(SetHeaderExporterShortCodeImpl))) {
					SetHeaderExporterShortCodeImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetHeaderExporterShortCodeImpl() {
			return (string)GetColumnValue(this.HeaderExporterShortCodeColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetHeaderExporterShortCodeImpl(string value) {
			SetColumnValue(this.HeaderExporterShortCodeColumn, value);
		}

		/// <summary>
		/// Backs HeaderImporterEori.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HeaderImporterEoriColumn {
			get { return TypedTable.HeaderImporterEoriColumn; }
		}
		/// <summary>
		/// Large-limit string. Only the header form exists for importer fields in this row.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string HeaderImporterEori {
			get {
				string retVal;
				if (GetInterceptor<string>("HeaderImporterEori",
					new PropertyGetterCore<string>(GetHeaderImporterEoriImpl), out retVal)) {
					return retVal; 
				}
				return GetHeaderImporterEoriImpl();	
			}
			set {
				if (!SetInterceptor<string>("HeaderImporterEori", value,
					new PropertySetterCore<string>(SetHeaderImporterEoriImpl))) {
					SetHeaderImporterEoriImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetHeaderImporterEoriImpl() {
			return (string)GetColumnValue(this.HeaderImporterEoriColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetHeaderImporterEoriImpl(string value) {
			SetColumnValue(this.HeaderImporterEoriColumn, value);
		}

		/// <summary>
		/// Backs HeaderImporterName.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HeaderImporterNameColumn {
			get { return TypedTable.HeaderImporterNameColumn; }
		}
		/// <summary>
		/// Large-limit string.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string HeaderImporterName {
			get {
				string retVal;
				if (GetInterceptor<string>("HeaderImporterName",
					new PropertyGetterCore<string>(GetHeaderImporterNameImpl), out retVal)) {
					return retVal; 
				}
				return GetHeaderImporterNameImpl();	
			}
			set {
				if (!SetInterceptor<string>("HeaderImporterName", value,
					new PropertySetterCore<string>(SetHeaderImporterNameImpl))) {
					SetHeaderImporterNameImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetHeaderImporterNameImpl() {
			return (string)GetColumnValue(this.HeaderImporterNameColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetHeaderImporterNameImpl(string value) {
			SetColumnValue(this.HeaderImporterNameColumn, value);
		}

		/// <summary>
		/// Backs HeaderImporterShortCode.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HeaderImporterShortCodeColumn {
			get { return TypedTable.HeaderImporterShortCodeColumn; }
		}
		/// <summary>
		/// Large-limit string.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string HeaderImporterShortCode {
			get {
				string retVal;
				if (GetInterceptor<string>("HeaderImporterShortCode",
					new PropertyGetterCore<string>(GetHeaderImporterShortCodeImpl), out retVal)) {
					return retVal; 
				}
				return GetHeaderImporterShortCodeImpl();	
			}
			set {
				if (!SetInterceptor<string>("HeaderImporterShortCode", value,
					new PropertySetterCore<string>(SetHeaderImporterShortCodeImpl))) {
					SetHeaderImporterShortCodeImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetHeaderImporterShortCodeImpl() {
			return (string)GetColumnValue(this.HeaderImporterShortCodeColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetHeaderImporterShortCodeImpl(string value) {
			SetColumnValue(this.HeaderImporterShortCodeColumn, value);
		}

		/// <summary>
		/// Backs RowVersion.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RowVersionColumn {
			get { return TypedTable.RowVersionColumn; }
		}
		/// <summary>
		/// A non-nullable int with a public setter. Nothing in this class increments it, so its
		/// value changes only when something assigns it or reloads the row.
		/// </summary>
		[DBDataType(typeof(int))]
		public virtual int RowVersion {
			get {
				int retVal;
				if (GetInterceptor<int>("RowVersion",
					new PropertyGetterCore<int>(GetRowVersionImpl), out retVal)) {
					return retVal; 
				}
				return GetRowVersionImpl();	
			}
			set {
				if (!SetInterceptor<int>("RowVersion", value,
					new PropertySetterCore<int>(SetRowVersionImpl))) {
					SetRowVersionImpl(value);
				}				
			}
		}
		/// <summary>
		/// Third argument false, and the result is unboxed straight to int. A null result throws
		/// NullReferenceException, and a boxed value of another integer type throws
		/// InvalidCastException.
		/// </summary>
		private int GetRowVersionImpl() {
			return (int)GetColumnValue(this.RowVersionColumn, typeof(int), false);
		}
		/// <summary>
		/// Boxes the int for SetColumnValue.
		/// </summary>
		private void SetRowVersionImpl(int value) {
			SetColumnValue(this.RowVersionColumn, value);
		}

		/// <summary>
		/// Backs BorderTransportMode.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn BorderTransportModeColumn {
			get { return TypedTable.BorderTransportModeColumn; }
		}
		/// <summary>
		/// Capped at 33 characters.
		/// </summary>
		[MaxTextLength(33)]
		[DBDataType(typeof(string))]
		public virtual string BorderTransportMode {
			get {
				string retVal;
				if (GetInterceptor<string>("BorderTransportMode",
					new PropertyGetterCore<string>(GetBorderTransportModeImpl), out retVal)) {
					return retVal; 
				}
				return GetBorderTransportModeImpl();	
			}
			set {
				if (!SetInterceptor<string>("BorderTransportMode", value,
					new PropertySetterCore<string>(SetBorderTransportModeImpl))) {
					SetBorderTransportModeImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetBorderTransportModeImpl() {
			return (string)GetColumnValue(this.BorderTransportModeColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetBorderTransportModeImpl(string value) {
			SetColumnValue(this.BorderTransportModeColumn, value);
		}

		/// <summary>
		/// Backs LocalReferenceNumber.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn LocalReferenceNumberColumn {
			get { return TypedTable.LocalReferenceNumberColumn; }
		}
		/// <summary>
		/// Capped at 22 characters.
		/// </summary>
		[MaxTextLength(22)]
		[DBDataType(typeof(string))]
		public virtual string LocalReferenceNumber {
			get {
				string retVal;
				if (GetInterceptor<string>("LocalReferenceNumber",
					new PropertyGetterCore<string>(GetLocalReferenceNumberImpl), out retVal)) {
					return retVal; 
				}
				return GetLocalReferenceNumberImpl();	
			}
			set {
				if (!SetInterceptor<string>("LocalReferenceNumber", value,
					new PropertySetterCore<string>(SetLocalReferenceNumberImpl))) {
					SetLocalReferenceNumberImpl(value);
				}				
			}
		}
		/// <summary>
		/// The result may be null.
		/// </summary>
		private string GetLocalReferenceNumberImpl() {
			return (string)GetColumnValue(this.LocalReferenceNumberColumn, typeof(string), true);
		}
		/// <summary>
		/// Plain write.
		/// </summary>
		private void SetLocalReferenceNumberImpl(string value) {
			SetColumnValue(this.LocalReferenceNumberColumn, value);
		}

		/// <summary>
		/// Backs DeclarationIdentifier.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeclarationIdentifierColumn {
			get { return TypedTable.DeclarationIdentifierColumn; }
		}
		/// <summary>
		/// Capped at 40 characters. The property has a setter, while its EntityColumn is the only
		/// one declared with DataSourceAccessType.ReadOnly.
		/// </summary>
		[MaxTextLength(40)]
		[DBDataType(typeof(string))]
		public virtual string DeclarationIdentifier {
			get {
				string retVal;
				if (GetInterceptor<string>("DeclarationIdentifier",
					new PropertyGetterCore<string>(GetDeclarationIdentifierImpl), out retVal)) {
					return retVal; 
				}
				return GetDeclarationIdentifierImpl();	
			}
			set {
				if (!SetInterceptor<string>("DeclarationIdentifier", value,
					new PropertySetterCore<string>(SetDeclarationIdentifierImpl))) {
					SetDeclarationIdentifierImpl(value);
				}				
			}
		}
		/// <summary>
		/// Nullable string read.
		/// </summary>
		private string GetDeclarationIdentifierImpl() {
			return (string)GetColumnValue(this.DeclarationIdentifierColumn, typeof(string), true);
		}
		/// <summary>
		/// Writes the row column like any other setter; the ReadOnly access type on the
		/// EntityColumn is not consulted here.
		/// </summary>
		private void SetDeclarationIdentifierImpl(string value) {
			SetColumnValue(this.DeclarationIdentifierColumn, value);
		}

		/// <summary>
		/// Backs PvaUsed.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PvaUsedColumn {
			get { return TypedTable.PvaUsedColumn; }
		}
		/// <summary>
		/// A plain bool, not bool?, so unlike IsImport it has exactly two states.
		/// </summary>
		[DBDataType(typeof(bool))]
		public virtual bool PvaUsed {
			get {
				bool retVal;
				if (GetInterceptor<bool>("PvaUsed",
					new PropertyGetterCore<bool>(GetPvaUsedImpl), out retVal)) {
					return retVal; 
				}
				return GetPvaUsedImpl();	
			}
			set {
				if (!SetInterceptor<bool>("PvaUsed", value,
					new PropertySetterCore<bool>(SetPvaUsedImpl))) {
					SetPvaUsedImpl(value);
				}				
			}
		}
		/// <summary>
		/// Third argument false, and the result is unboxed straight to bool, so a null result
		/// throws NullReferenceException instead of reading as false.
		/// </summary>
		private bool GetPvaUsedImpl() {
			return (bool)GetColumnValue(this.PvaUsedColumn, typeof(bool), false);
		}
		/// <summary>
		/// Boxes the bool for SetColumnValue.
		/// </summary>
		private void SetPvaUsedImpl(bool value) {
			SetColumnValue(this.PvaUsedColumn, value);
		}

		/// <summary>
		/// Backs IsTraderDressRehearsal.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsTraderDressRehearsalColumn {
			get { return TypedTable.IsTraderDressRehearsalColumn; }
		}
		/// <summary>
		/// A plain bool, read with false as the third argument like PvaUsed.
		/// </summary>
		[DBDataType(typeof(bool))]
		public virtual bool IsTraderDressRehearsal {
			get {
				bool retVal;
				if (GetInterceptor<bool>("IsTraderDressRehearsal",
					new PropertyGetterCore<bool>(GetIsTraderDressRehearsalImpl), out retVal)) {
					return retVal; 
				}
				return GetIsTraderDressRehearsalImpl();	
			}
			set {
				if (!SetInterceptor<bool>("IsTraderDressRehearsal", value,
					new PropertySetterCore<bool>(SetIsTraderDressRehearsalImpl))) {
					SetIsTraderDressRehearsalImpl(value);
				}				
			}
		}
		/// <summary>
		/// The unbox needs a boxed bool; null or any other type throws.
		/// </summary>
		private bool GetIsTraderDressRehearsalImpl() {
			return (bool)GetColumnValue(this.IsTraderDressRehearsalColumn, typeof(bool), false);
		}
		/// <summary>
		/// Plain write of the bool.
		/// </summary>
		private void SetIsTraderDressRehearsalImpl(bool value) {
			SetColumnValue(this.IsTraderDressRehearsalColumn, value);
		}

		/// <summary>
		/// Backs NumberOfItems.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NumberOfItemsColumn {
			get { return TypedTable.NumberOfItemsColumn; }
		}
		/// <summary>
		/// A nullable int, so a missing count (HasValue false) is distinct from a count of 0.
		/// Nothing here counts items to fill it in.
		/// </summary>
		[DBDataType(typeof(int))]
		public virtual System.Nullable<int> NumberOfItems {
			get {
				System.Nullable<int> retVal;
				if (GetInterceptor<System.Nullable<int>>("NumberOfItems",
					new PropertyGetterCore<System.Nullable<int>>(GetNumberOfItemsImpl), out retVal)) {
					return retVal; 
				}
				return GetNumberOfItemsImpl();	
			}
			set {
				if (!SetInterceptor<System.Nullable<int>>("NumberOfItems", value,
					new PropertySetterCore<System.Nullable<int>>(SetNumberOfItemsImpl))) {
					SetNumberOfItemsImpl(value);
				}				
			}
		}
		/// <summary>
		/// Asks for int and unboxes to int?.
		/// </summary>
		private System.Nullable<int> GetNumberOfItemsImpl() {
			return (System.Nullable<int>)GetColumnValue(this.NumberOfItemsColumn, typeof(int), true);
		}
		/// <summary>
		/// Boxes the int or a null reference.
		/// </summary>
		private void SetNumberOfItemsImpl(System.Nullable<int> value) {
			SetColumnValue(this.NumberOfItemsColumn, value);
		}
		#endregion

		#region EntityColumns
		/// <summary>
		/// Each static EntityColumn records the DeclarationSearch type, the column name spelled as
		/// its property, the underlying CLR type, three flags and an access type. They are built
		/// once, in textual order, when the class is first used, and no field depends on another.
		/// This is the only entry whose fifth argument is true. Its access type is ReadWrite even
		/// though the DeclarationWarehouseID property has no setter.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn DeclarationWarehouseIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "DeclarationWarehouseID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Fourth argument false, matching the false passed to GetColumnValue for DeclarationID.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn DeclarationIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "DeclarationID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// One of the two string columns with false as the fourth argument, alongside Badge.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn DeclarationTypeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "DeclarationType", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Fourth argument false, like DeclarationTypeEntityColumn.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn BadgeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "Badge", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// From here on most entries pass true as the fourth argument, mirroring the true third
		/// argument in their GetColumnValue calls.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn BadgeAirportCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "BadgeAirportCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn TraderReferenceEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "TraderReference", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn DeclarationUcrEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "DeclarationUcr", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn DeclarationUcrPartNumberEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "DeclarationUcrPartNumber", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn MasterUcrEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "MasterUcr", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn ConsignorEoriEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "ConsignorEori", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn ConsignorNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "ConsignorName", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn ConsignorShortCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "ConsignorShortCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn ConsigneeEoriEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "ConsigneeEori", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn ConsigneeNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "ConsigneeName", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn ConsigneeShortCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "ConsigneeShortCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn DeclarantEoriEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "DeclarantEori", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn DeclarantNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "DeclarantName", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn DeclarantShortCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "DeclarantShortCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn DocumentCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "DocumentCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn DocumentReferenceEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "DocumentReference", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn AiStatementCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "AiStatementCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn PreviousDocumentReferenceEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "PreviousDocumentReference", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn CommodityCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "CommodityCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn CustomsProcedureCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "CustomsProcedureCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Declared with typeof(System.DateTime), not DateTime?. The nullable wrapper is expressed
		/// by the true fourth argument, the same way GetColumnValue is called with the underlying
		/// type.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn AcceptanceDateEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "AcceptanceDate", typeof(System.DateTime), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn EntryEpuEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "EntryEpu", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn EntryNumberEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "EntryNumber", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn DateOfEntryEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "DateOfEntry", typeof(System.DateTime), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn MovementreferenceNumberEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "MovementreferenceNumber", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn RouteEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "Route", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn FirstDefermentNumberEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "FirstDefermentNumber", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn SecondDefermentNumberEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "SecondDefermentNumber", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn HeaderConsigneeEoriEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "HeaderConsigneeEori", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn HeaderConsigneeNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "HeaderConsigneeName", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn HeaderConsigneeShortCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "HeaderConsigneeShortCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn HeaderConsignorEoriEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "HeaderConsignorEori", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn HeaderConsignorNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "HeaderConsignorName", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn HeaderConsignorShortCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "HeaderConsignorShortCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn StatusOfExportEntryEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "StatusOfExportEntry", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn JobReferenceEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "JobReference", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Declared with typeof(decimal) for a decimal? property, with nullability again carried by
		/// the fourth argument.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn TotalDutyEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "TotalDuty", typeof(decimal), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn DutyPaidEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "DutyPaid", typeof(decimal), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn TotalVatEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "TotalVat", typeof(decimal), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn VatPaidEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "VatPaid", typeof(decimal), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn TotalOtherEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "TotalOther", typeof(decimal), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn OtherRevenuePaidEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "OtherRevenuePaid", typeof(decimal), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn TotalRevenueEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "TotalRevenue", typeof(decimal), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn RevenuePaidEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "RevenuePaid", typeof(decimal), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn DeclarationStatusEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "DeclarationStatus", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn DeclarationStatusModifiedEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "DeclarationStatusModified", typeof(System.DateTime), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn IcsEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "Ics", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn EntryStatusEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "EntryStatus", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn ContainerNoEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "ContainerNo", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn WarehouseIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "WarehouseID", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Declared with typeof(int) for the int? Representation property.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn RepresentationEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "Representation", typeof(int), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn DispatchCountryCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "DispatchCountryCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn AirportOfLoadingCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "AirportOfLoadingCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn DestinationCountryCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "DestinationCountryCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn DocumentStatusEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "DocumentStatus", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn PreferenceCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "PreferenceCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn ItemDescriptionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "ItemDescription", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn CountryOfOriginCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "CountryOfOriginCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn CreatedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "CreatedOn", typeof(System.DateTime), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn CreatedByEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "CreatedBy", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn ModifiedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "ModifiedOn", typeof(System.DateTime), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn ModifiedByEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "ModifiedBy", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Declared with typeof(bool) for a bool? property, so it differs from the PvaUsed entry
		/// only in the fourth argument.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn IsImportEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "IsImport", typeof(bool), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn IsExportEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "IsExport", typeof(bool), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn IsOfflineEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "IsOffline", typeof(bool), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn MasterEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "Master", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn HouseEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "House", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn SplitEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "Split", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn GoodsLocationEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "GoodsLocation", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn TaxPointDateEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "TaxPointDate", typeof(System.DateTime), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Declared with typeof(System.Guid) and true in the fourth position, whereas
		/// DeclarationIDEntityColumn has the same type with false.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn CdsDeclarationIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "CdsDeclarationID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn SellerEoriEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "SellerEori", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn SellerNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "SellerName", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn SellerShortCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "SellerShortCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn HeaderSellerEoriEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "HeaderSellerEori", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn HeaderSellerNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "HeaderSellerName", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn HeaderSellerShortCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "HeaderSellerShortCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn BuyerEoriEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "BuyerEori", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn BuyerNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "BuyerName", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn BuyerShortCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "BuyerShortCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn HeaderBuyerEoriEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "HeaderBuyerEori", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn HeaderBuyerNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "HeaderBuyerName", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn HeaderBuyerShortCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "HeaderBuyerShortCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn HeaderRepresentativeEoriEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "HeaderRepresentativeEori", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn HeaderRepresentativeNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "HeaderRepresentativeName", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn HeaderRepresentativeShortCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "HeaderRepresentativeShortCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn ExporterEoriEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "ExporterEori", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn ExporterNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "ExporterName", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn ExporterShortCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "ExporterShortCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn HeaderExporterEoriEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "HeaderExporterEori", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn HeaderExporterNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "HeaderExporterName", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn HeaderExporterShortCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "HeaderExporterShortCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn HeaderImporterEoriEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "HeaderImporterEori", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn HeaderImporterNameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "HeaderImporterName", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn HeaderImporterShortCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "HeaderImporterShortCode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Fourth argument false, matching the non-nullable int RowVersion property.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "RowVersion", typeof(int), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn BorderTransportModeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "BorderTransportMode", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn LocalReferenceNumberEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "LocalReferenceNumber", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// The only entry with DataSourceAccessType.ReadOnly; every other column is ReadWrite.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn DeclarationIdentifierEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "DeclarationIdentifier", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadOnly);
		/// <summary>
		/// Fourth argument false, matching the plain bool PvaUsed property.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn PvaUsedEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "PvaUsed", typeof(bool), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Fourth argument false, like PvaUsed.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn IsTraderDressRehearsalEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "IsTraderDressRehearsal", typeof(bool), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Last entry, declared with typeof(int) and true for the int? NumberOfItems property. A
		/// column added to the row should get an entry here in the same form.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn NumberOfItemsEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DeclarationSearch), "NumberOfItems", typeof(int), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		#endregion
	}
	#endregion
}
