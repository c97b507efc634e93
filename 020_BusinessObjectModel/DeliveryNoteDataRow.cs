/*
 * Wraps one delivery-note row of a System.Data table as a typed business object. Each scalar
 * property reads and writes one column of the owning DeliveryNoteDataTable. Each navigation
 * property reads or assigns a related Account, Site, UnLocation or JobTaskStatusDeliveryNote
 * through a named entity relation. Every public accessor first offers the call to a base-class
 * interceptor, passing the property name and a private Impl method, and calls the Impl itself only
 * when the interceptor declines. Because each Impl finds its column through TypedTable, the row
 * must belong to a DeliveryNoteDataTable before any property is used. Static EntityColumn fields
 * at the end describe each column's name, type and nullability, and they need no row instance.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Xml.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// There are no comments for DeliveryNoteDataRow in the schema.
	/// </summary>
	/// <remarks>
	/// This type should never be created directly; it is provided to allow developers to strongly type
	/// their custom DataRow types. In other words, if you want your own specialized DataRow class,
	/// the generated business object base class that your specialized DataRow class should inherit from is type DeliveryNoteDataRow. To do this, in your derived DataRow class you 
	/// add constructors modeled after the base class constructors, and you set up a strongly typed table accessor property. 
	/// </remarks>
	[Serializable()]
	public abstract class DeliveryNoteDataRow : CYRETIXBusinessObject, IRdbEntity {
  /// <exclude/>
		protected DeliveryNoteDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    
		}

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DeliveryNoteDataTable TypedTable {
			// The cast requires the row's table to be a DeliveryNoteDataTable; otherwise it throws
			// InvalidCastException. Every ...Column property below goes through this accessor, so
			// that failure would reach every scalar getter and setter and both kinds of navigation
			// setter.
			get { return (DeliveryNoteDataTable)Table; }
		}

		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			// Returns the host table type without needing an instance, so code holding only the
			// row type can still find which table class carries its columns.
			return typeof(DeliveryNoteDataTable);
		}

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			// Defaults to an empty string and is virtual, so a derived row type can return its own
			// fragment. Nothing in this class reads the value.
			get { return @""; }
		}

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			// Defaults to false and is virtual for derived row types to override. Nothing in this
			// class reads it.
			get { return false; }
		}





		#region JobTaskStatusDeliveryNote (1:N)

	  /// <summary>
	  /// The attribute names the same relation that GetJobTaskStatusDeliveryNoteImpl passes to
	  /// GetChild, so renaming one without the other would leave the metadata and the query out of
	  /// step.
	  /// </summary>
	  [RelationProperty("DeliveryNote_JobTaskStatusDeliveryNote", QueryDirection.ParentQuery)]
		public virtual JobTaskStatusDeliveryNote JobTaskStatusDeliveryNote {
			// Only a getter is declared, so this class gives no way to assign the related status
			// record.
			get {
				JobTaskStatusDeliveryNote result;
				// GetInterceptor receives the property name and the Impl delegate. When it returns
				// true, its out value is returned as it is and the Impl is not called from here.
				// When it returns false, the Impl supplies the value. Every getter below follows
				// this same two-step pattern.
				if (GetInterceptor<JobTaskStatusDeliveryNote>("JobTaskStatusDeliveryNote", GetJobTaskStatusDeliveryNoteImpl, out result)) return result;
				return GetJobTaskStatusDeliveryNoteImpl();
			}
		}

    private JobTaskStatusDeliveryNote GetJobTaskStatusDeliveryNoteImpl() {
		  // Asks GetChild for a single JobTaskStatusDeliveryNote over
		  // DeliveryNote_JobTaskStatusDeliveryNote, using the default query strategy held by
		  // PersistenceManager, even though the region is labelled 1:N.
		  return GetChild<JobTaskStatusDeliveryNote>(EntityRelations.DeliveryNote_JobTaskStatusDeliveryNote, PersistenceManager.DefaultQueryStrategy);
		}
		#endregion


		#region Consignee (N:1)

		/// <exclude/>
	  [RelationProperty("Account_DeliveryNote", QueryDirection.ParentQuery)]
		public virtual Account Consignee {
			get {
				Account result;
				// Consignee and Consignor both point at Account and differ only in their relation
				// name: Account_DeliveryNote here and Account_DeliveryNote_1 for Consignor. The
				// attribute, the GetParent call and the foreign-key column of each must stay
				// paired, or one property would read the other's account.
				if (GetInterceptor<Account>("Consignee", GetConsigneeImpl, out result)) return result;
				return GetConsigneeImpl();
			}
			// SetInterceptor gets the name, the new value and the Impl. A true result means the
			// interceptor took the assignment, so the Impl is skipped: no column is written and no
			// PropertyChanged is raised from this class.
			set { if (!(SetInterceptor("Consignee", value, SetConsigneeImpl))) SetConsigneeImpl(value); }
		}

		private Account GetConsigneeImpl() {
			// Resolves the parent Account through the Account_DeliveryNote relation with the
			// default query strategy. The ConsigneeID column links this row to that parent.
			return GetParent<Account>(EntityRelations.Account_DeliveryNote, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetConsigneeImpl(Account value) {
			// A null Account clears the foreign key with SetNull. The other branch reads
			// value.AccountIDColumn, which needs a non-null Account.
			if (value == null)
				SetNull(ConsigneeIDColumn);
			else
				SetColumnValue(ConsigneeIDColumn, value, value.AccountIDColumn);
			// Raised after either branch, so clearing the consignee notifies listeners just as
			// assigning one does. Writing ConsigneeID directly goes through SetConsigneeIDImpl
			// instead, which raises no event of its own.
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Consignee"));
		}

		#endregion


		#region Consignor (N:1)

		/// <exclude/>
	  [RelationProperty("Account_DeliveryNote_1", QueryDirection.ParentQuery)]
		public virtual Account Consignor {
			get {
				Account result;
				// Same interceptor-then-Impl read as Consignee, but for the Account reached
				// through the second relation to Account.
				if (GetInterceptor<Account>("Consignor", GetConsignorImpl, out result)) return result;
				return GetConsignorImpl();
			}
			// If the interceptor returns false, SetConsignorImpl runs and both writes the key and
			// raises the change event.
			set { if (!(SetInterceptor("Consignor", value, SetConsignorImpl))) SetConsignorImpl(value); }
		}

		private Account GetConsignorImpl() {
			// Uses Account_DeliveryNote_1, the second Account relation; Account_DeliveryNote would
			// return the consignee instead.
			return GetParent<Account>(EntityRelations.Account_DeliveryNote_1, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetConsignorImpl(Account value) {
			// Null clears ConsignorIDColumn. The key-copy branch would dereference the null
			// Account to reach AccountIDColumn.
			if (value == null)
				SetNull(ConsignorIDColumn);
			else
				SetColumnValue(ConsignorIDColumn, value, value.AccountIDColumn);
			// The event carries the navigation name "Consignor", not "ConsignorID", even though
			// only the ID column changed.
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Consignor"));
		}

		#endregion


		#region Site (N:1)

		/// <exclude/>
	  [RelationProperty("Site_DeliveryNote", QueryDirection.ParentQuery)]
		public virtual Site Site {
			get {
				Site result;
				// Reads the Site parent unless the interceptor supplies it first.
				if (GetInterceptor<Site>("Site", GetSiteImpl, out result)) return result;
				return GetSiteImpl();
			}
			// Assigning null here runs SetSiteImpl's SetNull branch unless the interceptor takes
			// the call.
			set { if (!(SetInterceptor("Site", value, SetSiteImpl))) SetSiteImpl(value); }
		}

		private Site GetSiteImpl() {
			// Site_DeliveryNote is the only relation used to reach Site. The SiteID column carries
			// the link.
			return GetParent<Site>(EntityRelations.Site_DeliveryNote, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetSiteImpl(Site value) {
			// Clearing the site nulls SiteIDColumn, so SiteID then reads null.
			if (value == null)
				SetNull(SiteIDColumn);
			else
				SetColumnValue(SiteIDColumn, value, value.SiteIDColumn);
			// Listeners bound to "Site" are notified after the foreign key changes, whether it was
			// set or cleared.
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Site"));
		}

		#endregion


		#region Destination (N:1)

		/// <exclude/>
	  [RelationProperty("UnLocation_DeliveryNote", QueryDirection.ParentQuery)]
		public virtual UnLocation Destination {
			get {
				UnLocation result;
				// Destination and Origin both point at UnLocation. They are told apart only by
				// relation and column: UnLocation_DeliveryNote with DestinationIDColumn here, and
				// UnLocation_DeliveryNote_1 with OriginIDColumn for Origin.
				if (GetInterceptor<UnLocation>("Destination", GetDestinationImpl, out result)) return result;
				return GetDestinationImpl();
			}
			// Falls back to SetDestinationImpl when SetInterceptor reports that it did not handle
			// the value.
			set { if (!(SetInterceptor("Destination", value, SetDestinationImpl))) SetDestinationImpl(value); }
		}

		private UnLocation GetDestinationImpl() {
			// Uses the relation without the _1 suffix. The suffixed one belongs to Origin.
			return GetParent<UnLocation>(EntityRelations.UnLocation_DeliveryNote, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetDestinationImpl(UnLocation value) {
			// Null clears DestinationIDColumn rather than reading a key from a missing UnLocation.
			if (value == null)
				SetNull(DestinationIDColumn);
			else
				SetColumnValue(DestinationIDColumn, value, value.UnLocationIDColumn);
			// Raised under "Destination" after the column write, on both the clearing path and the
			// setting path.
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Destination"));
		}

		#endregion


		#region Origin (N:1)

		/// <exclude/>
	  [RelationProperty("UnLocation_DeliveryNote_1", QueryDirection.ParentQuery)]
		public virtual UnLocation Origin {
			get {
				UnLocation result;
				// Reads the origin UnLocation unless the interceptor answers first.
				if (GetInterceptor<UnLocation>("Origin", GetOriginImpl, out result)) return result;
				return GetOriginImpl();
			}
			// Same set pattern as Destination, but it targets OriginIDColumn through
			// SetOriginImpl.
			set { if (!(SetInterceptor("Origin", value, SetOriginImpl))) SetOriginImpl(value); }
		}

		private UnLocation GetOriginImpl() {
			// Uses UnLocation_DeliveryNote_1. Swapping it with Destination's relation would swap
			// the two locations.
			return GetParent<UnLocation>(EntityRelations.UnLocation_DeliveryNote_1, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetOriginImpl(UnLocation value) {
			// A null origin clears OriginIDColumn.
			if (value == null)
				SetNull(OriginIDColumn);
			else
				SetColumnValue(OriginIDColumn, value, value.UnLocationIDColumn);
			// Notifies "Origin" only. Bindings on OriginID get no event from this class.
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Origin"));
		}

		#endregion




		#region DeliveryNoteID

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeliveryNoteIDColumn {
			// Every ...Column accessor delegates to the typed table, so all rows share the table's
			// DataColumn instances.
			get { return TypedTable.DeliveryNoteIDColumn; }
		}

		/// <summary>
		/// Only a getter is declared below, so this class never writes the row's own key.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid DeliveryNoteID  {
			get {
				Guid result;
				// The interceptor may answer the key read before the column is consulted.
				if (GetInterceptor<Guid>("DeliveryNoteID", GetDeliveryNoteIDImpl, out result)) return result;
				return GetDeliveryNoteIDImpl();
			}
		}

		private Guid GetDeliveryNoteIDImpl() {
			// The third argument is false here and in every non-nullable getter, matching the
			// fourth EntityColumn argument for the same field. The unboxing cast to Guid needs a
			// value to be present, because unboxing null to a value type throws.
			return (Guid)GetColumnValue(DeliveryNoteIDColumn, typeof(Guid), false);
		}

		#endregion


		#region ConsigneeID

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ConsigneeIDColumn {
			// Column for the consignee's foreign key. Consignee writes it from an Account, and
			// ConsigneeID writes it as a raw Guid.
			get { return TypedTable.ConsigneeIDColumn; }
		}

	  /// <summary>Consignees</summary> 
		[DBDataType(typeof(Guid))]
		public virtual Guid? ConsigneeID  {
			get {
				Guid? result;
				// Intercepted under the name "ConsigneeID", separately from the "Consignee"
				// navigation, so an interceptor can treat the two differently.
				if (GetInterceptor<Guid?>("ConsigneeID", GetConsigneeIDImpl, out result)) return result;
				return GetConsigneeIDImpl();
			}
			// Writes only the key column. Consignee is not re-read here, and no "Consignee" change
			// event is raised.
			set { if (!(SetInterceptor("ConsigneeID", value, SetConsigneeIDImpl))) SetConsigneeIDImpl(value); }
		}

		private Guid? GetConsigneeIDImpl() {
			// The third argument is true for every nullable field. Casting to Guid? turns a null
			// object into a null Guid? instead of throwing, so an empty foreign key reads as null.
			return (Guid?)GetColumnValue(ConsigneeIDColumn, typeof(Guid), true);
		}

		private void SetConsigneeIDImpl(Guid? value) {
			// Stores the Guid as given, with no check that an Account with that key exists. A null
			// value passes straight through to SetColumnValue.
			SetColumnValue(ConsigneeIDColumn, value);
		}

		#endregion


		#region ConsignorID

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ConsignorIDColumn {
			// Foreign-key column shared with the Consignor navigation.
			get { return TypedTable.ConsignorIDColumn; }
		}

	  /// <summary>Consignors</summary> 
		[DBDataType(typeof(Guid))]
		public virtual Guid? ConsignorID  {
			get {
				Guid? result;
				// The interceptor is keyed "ConsignorID", distinct from "Consignor".
				if (GetInterceptor<Guid?>("ConsignorID", GetConsignorIDImpl, out result)) return result;
				return GetConsignorIDImpl();
			}
			set { if (!(SetInterceptor("ConsignorID", value, SetConsignorIDImpl))) SetConsignorIDImpl(value); }
		}

		private Guid? GetConsignorIDImpl() {
			// A nullable read, so a delivery note without a consignor yields null here.
			return (Guid?)GetColumnValue(ConsignorIDColumn, typeof(Guid), true);
		}

		private void SetConsignorIDImpl(Guid? value) {
			// A direct key write, bypassing SetConsignorImpl and its change event.
			SetColumnValue(ConsignorIDColumn, value);
		}

		#endregion


		#region DriverDetailID

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DriverDetailIDColumn {
			// Unlike the other reference IDs, DriverDetailID has no navigation property in this
			// class. Only the raw key is exposed.
			get { return TypedTable.DriverDetailIDColumn; }
		}

	  /// <summary>Reference to the Driver Details</summary> 
		[DBDataType(typeof(Guid))]
		public virtual Guid? DriverDetailID  {
			get {
				Guid? result;
				// Standard intercepted read of the driver-detail key.
				if (GetInterceptor<Guid?>("DriverDetailID", GetDriverDetailIDImpl, out result)) return result;
				return GetDriverDetailIDImpl();
			}
			set { if (!(SetInterceptor("DriverDetailID", value, SetDriverDetailIDImpl))) SetDriverDetailIDImpl(value); }
		}

		private Guid? GetDriverDetailIDImpl() {
			// Reads as null when no driver detail is linked.
			return (Guid?)GetColumnValue(DriverDetailIDColumn, typeof(Guid), true);
		}

		private void SetDriverDetailIDImpl(Guid? value) {
			// Callers set this key directly, because no navigation setter exists to derive it from
			// an entity.
			SetColumnValue(DriverDetailIDColumn, value);
		}

		#endregion


		#region SiteID

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn SiteIDColumn {
			// Column written both by the Site navigation and by SiteID.
			get { return TypedTable.SiteIDColumn; }
		}

	  /// <summary>Sites</summary> 
		[DBDataType(typeof(Guid))]
		public virtual Guid? SiteID  {
			get {
				Guid? result;
				// Intercepted under "SiteID".
				if (GetInterceptor<Guid?>("SiteID", GetSiteIDImpl, out result)) return result;
				return GetSiteIDImpl();
			}
			set { if (!(SetInterceptor("SiteID", value, SetSiteIDImpl))) SetSiteIDImpl(value); }
		}

		private Guid? GetSiteIDImpl() {
			// Returns null when the site link has been cleared, for example after Site was set to
			// null.
			return (Guid?)GetColumnValue(SiteIDColumn, typeof(Guid), true);
		}

		private void SetSiteIDImpl(Guid? value) {
			// Changing SiteID this way raises no "Site" event from this class, although Site reads
			// through the same column.
			SetColumnValue(SiteIDColumn, value);
		}

		#endregion


		#region OriginID

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn OriginIDColumn {
			// Column behind the Origin navigation.
			get { return TypedTable.OriginIDColumn; }
		}

	  /// <summary>Unitied Nation Locations</summary> 
		[DBDataType(typeof(Guid))]
		public virtual Guid? OriginID  {
			get {
				Guid? result;
				// The intercepted read for the origin key.
				if (GetInterceptor<Guid?>("OriginID", GetOriginIDImpl, out result)) return result;
				return GetOriginIDImpl();
			}
			set { if (!(SetInterceptor("OriginID", value, SetOriginIDImpl))) SetOriginIDImpl(value); }
		}

		private Guid? GetOriginIDImpl() {
			// Reads null when no origin is linked.
			return (Guid?)GetColumnValue(OriginIDColumn, typeof(Guid), true);
		}

		private void SetOriginIDImpl(Guid? value) {
			// A raw key write that skips SetOriginImpl.
			SetColumnValue(OriginIDColumn, value);
		}

		#endregion


		#region DestinationID

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DestinationIDColumn {
			// Column behind the Destination navigation.
			get { return TypedTable.DestinationIDColumn; }
		}

	  /// <summary>Unitied Nation Locations</summary> 
		[DBDataType(typeof(Guid))]
		public virtual Guid? DestinationID  {
			get {
				Guid? result;
				// The intercepted read for the destination key.
				if (GetInterceptor<Guid?>("DestinationID", GetDestinationIDImpl, out result)) return result;
				return GetDestinationIDImpl();
			}
			set { if (!(SetInterceptor("DestinationID", value, SetDestinationIDImpl))) SetDestinationIDImpl(value); }
		}

		private Guid? GetDestinationIDImpl() {
			// Reads null when no destination is linked.
			return (Guid?)GetColumnValue(DestinationIDColumn, typeof(Guid), true);
		}

		private void SetDestinationIDImpl(Guid? value) {
			// A raw key write that skips SetDestinationImpl and its "Destination" event.
			SetColumnValue(DestinationIDColumn, value);
		}

		#endregion


		#region Reference

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ReferenceColumn {
			get { return TypedTable.ReferenceColumn; }
		}

		/// <summary>
		/// Declares at most 9 characters. Reference is the only string whose getter passes false
		/// and whose EntityColumn is marked non-nullable, so it is the one text field treated as
		/// required.
		/// </summary>
		[MaxTextLength(9)]
		[DBDataType(typeof(String))]
		public virtual string Reference  {
			get {
				string result;
				// Intercepted under the name "Reference".
				if (GetInterceptor<string>("Reference", GetReferenceImpl, out result)) return result;
				return GetReferenceImpl();
			}
			set { if (!(SetInterceptor("Reference", value, SetReferenceImpl))) SetReferenceImpl(value); }
		}

		private string GetReferenceImpl() {
			// A cast to string of a null object yields null rather than throwing, so string
			// getters need no nullable wrapper even when the flag is true.
			return (string)GetColumnValue(ReferenceColumn, typeof(string), false);
		}

		private void SetReferenceImpl(string value) {
			// Writes the given string as is. The 9-character limit is declared by the attribute,
			// not checked here.
			SetColumnValue(ReferenceColumn, value);
		}

		#endregion


		#region DriverName

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DriverNameColumn {
			get { return TypedTable.DriverNameColumn; }
		}

		/// <summary>
		/// Declares at most 100 characters for the driver's name. The column is nullable.
		/// </summary>
		[MaxTextLength(100)]
		[DBDataType(typeof(String))]
		public virtual string DriverName  {
			get {
				string result;
				if (GetInterceptor<string>("DriverName", GetDriverNameImpl, out result)) return result;
				return GetDriverNameImpl();
			}
			set { if (!(SetInterceptor("DriverName", value, SetDriverNameImpl))) SetDriverNameImpl(value); }
		}

		private string GetDriverNameImpl() {
			// Nullable read; a missing name comes back as null.
			return (string)GetColumnValue(DriverNameColumn, typeof(string), true);
		}

		private void SetDriverNameImpl(string value) {
			SetColumnValue(DriverNameColumn, value);
		}

		#endregion


		#region DriverIdentity

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DriverIdentityColumn {
			// Column for the driver identity text.
			get { return TypedTable.DriverIdentityColumn; }
		}

	  /// <summary>Passport Number, Driver Licence Number, etc</summary> 
		[MaxTextLength(50)]
		[DBDataType(typeof(String))]
		public virtual string DriverIdentity  {
			get {
				string result;
				if (GetInterceptor<string>("DriverIdentity", GetDriverIdentityImpl, out result)) return result;
				return GetDriverIdentityImpl();
			}
			set { if (!(SetInterceptor("DriverIdentity", value, SetDriverIdentityImpl))) SetDriverIdentityImpl(value); }
		}

		private string GetDriverIdentityImpl() {
			// Nullable read of the identity text.
			return (string)GetColumnValue(DriverIdentityColumn, typeof(string), true);
		}

		private void SetDriverIdentityImpl(string value) {
			SetColumnValue(DriverIdentityColumn, value);
		}

		#endregion


		#region VehicleRegistration

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn VehicleRegistrationColumn {
			get { return TypedTable.VehicleRegistrationColumn; }
		}

		/// <summary>
		/// Declares at most 20 characters.
		/// </summary>
		[MaxTextLength(20)]
		[DBDataType(typeof(String))]
		public virtual string VehicleRegistration  {
			get {
				string result;
				if (GetInterceptor<string>("VehicleRegistration", GetVehicleRegistrationImpl, out result)) return result;
				return GetVehicleRegistrationImpl();
			}
			set { if (!(SetInterceptor("VehicleRegistration", value, SetVehicleRegistrationImpl))) SetVehicleRegistrationImpl(value); }
		}

		private string GetVehicleRegistrationImpl() {
			// Nullable read; no registration yields null.
			return (string)GetColumnValue(VehicleRegistrationColumn, typeof(string), true);
		}

		private void SetVehicleRegistrationImpl(string value) {
			SetColumnValue(VehicleRegistrationColumn, value);
		}

		#endregion


		#region DeliveryDate

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeliveryDateColumn {
			get { return TypedTable.DeliveryDateColumn; }
		}

		/// <summary>
		/// Holds the date only as a nullable DateTime. The time of day is kept separately in
		/// DeliveryTime as text.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? DeliveryDate  {
			get {
				DateTime? result;
				if (GetInterceptor<DateTime?>("DeliveryDate", GetDeliveryDateImpl, out result)) return result;
				return GetDeliveryDateImpl();
			}
			set { if (!(SetInterceptor("DeliveryDate", value, SetDeliveryDateImpl))) SetDeliveryDateImpl(value); }
		}

		private DateTime? GetDeliveryDateImpl() {
			// The type passed is DateTime, while the cast is to DateTime?, so an empty column
			// reads as null.
			return (DateTime?)GetColumnValue(DeliveryDateColumn, typeof(DateTime), true);
		}

		private void SetDeliveryDateImpl(DateTime? value) {
			SetColumnValue(DeliveryDateColumn, value);
		}

		#endregion


		#region DeliveryTime

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeliveryTimeColumn {
			get { return TypedTable.DeliveryTimeColumn; }
		}

		/// <summary>
		/// Declares at most 10 characters. The time is stored as free text, not as a TimeSpan, so
		/// this class does not parse or validate it.
		/// </summary>
		[MaxTextLength(10)]
		[DBDataType(typeof(String))]
		public virtual string DeliveryTime  {
			get {
				string result;
				if (GetInterceptor<string>("DeliveryTime", GetDeliveryTimeImpl, out result)) return result;
				return GetDeliveryTimeImpl();
			}
			set { if (!(SetInterceptor("DeliveryTime", value, SetDeliveryTimeImpl))) SetDeliveryTimeImpl(value); }
		}

		private string GetDeliveryTimeImpl() {
			// Nullable string read.
			return (string)GetColumnValue(DeliveryTimeColumn, typeof(string), true);
		}

		private void SetDeliveryTimeImpl(string value) {
			SetColumnValue(DeliveryTimeColumn, value);
		}

		#endregion


		#region CustomerReference

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CustomerReferenceColumn {
			get { return TypedTable.CustomerReferenceColumn; }
		}

		/// <summary>
		/// Declares at most 50 characters.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(String))]
		public virtual string CustomerReference  {
			get {
				string result;
				if (GetInterceptor<string>("CustomerReference", GetCustomerReferenceImpl, out result)) return result;
				return GetCustomerReferenceImpl();
			}
			set { if (!(SetInterceptor("CustomerReference", value, SetCustomerReferenceImpl))) SetCustomerReferenceImpl(value); }
		}

		private string GetCustomerReferenceImpl() {
			// Nullable read of the customer's reference.
			return (string)GetColumnValue(CustomerReferenceColumn, typeof(string), true);
		}

		private void SetCustomerReferenceImpl(string value) {
			SetColumnValue(CustomerReferenceColumn, value);
		}

		#endregion


		#region TransportCompany

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn TransportCompanyColumn {
			get { return TypedTable.TransportCompanyColumn; }
		}

		/// <summary>
		/// Declares at most 50 characters.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(String))]
		public virtual string TransportCompany  {
			get {
				string result;
				if (GetInterceptor<string>("TransportCompany", GetTransportCompanyImpl, out result)) return result;
				return GetTransportCompanyImpl();
			}
			set { if (!(SetInterceptor("TransportCompany", value, SetTransportCompanyImpl))) SetTransportCompanyImpl(value); }
		}

		private string GetTransportCompanyImpl() {
			// Nullable read of the transport company text.
			return (string)GetColumnValue(TransportCompanyColumn, typeof(string), true);
		}

		private void SetTransportCompanyImpl(string value) {
			SetColumnValue(TransportCompanyColumn, value);
		}

		#endregion


		#region SuppressConsigneeDetails

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn SuppressConsigneeDetailsColumn {
			get { return TypedTable.SuppressConsigneeDetailsColumn; }
		}

		/// <summary>
		/// Non-nullable flag. The getter passes false and the EntityColumn marks the column
		/// non-nullable.
		/// </summary>
		[DBDataType(typeof(Boolean))]
		public virtual bool SuppressConsigneeDetails  {
			get {
				bool result;
				if (GetInterceptor<bool>("SuppressConsigneeDetails", GetSuppressConsigneeDetailsImpl, out result)) return result;
				return GetSuppressConsigneeDetailsImpl();
			}
			set { if (!(SetInterceptor("SuppressConsigneeDetails", value, SetSuppressConsigneeDetailsImpl))) SetSuppressConsigneeDetailsImpl(value); }
		}

		private bool GetSuppressConsigneeDetailsImpl() {
			// The unboxing cast to bool needs a stored value; unboxing null to bool throws.
			return (bool)GetColumnValue(SuppressConsigneeDetailsColumn, typeof(Boolean), false);
		}

		private void SetSuppressConsigneeDetailsImpl(bool value) {
			// The bool is boxed and written. Because the property type is bool, a caller cannot
			// assign null through it.
			SetColumnValue(SuppressConsigneeDetailsColumn, value);
		}

		#endregion


		#region SuppressShipperDetails

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn SuppressShipperDetailsColumn {
			get { return TypedTable.SuppressShipperDetailsColumn; }
		}

		/// <summary>
		/// Second non-nullable flag, read and written the same way as SuppressConsigneeDetails.
		/// </summary>
		[DBDataType(typeof(Boolean))]
		public virtual bool SuppressShipperDetails  {
			get {
				bool result;
				if (GetInterceptor<bool>("SuppressShipperDetails", GetSuppressShipperDetailsImpl, out result)) return result;
				return GetSuppressShipperDetailsImpl();
			}
			set { if (!(SetInterceptor("SuppressShipperDetails", value, SetSuppressShipperDetailsImpl))) SetSuppressShipperDetailsImpl(value); }
		}

		private bool GetSuppressShipperDetailsImpl() {
			// Requires a stored value for the same unboxing reason as the other flags.
			return (bool)GetColumnValue(SuppressShipperDetailsColumn, typeof(Boolean), false);
		}

		private void SetSuppressShipperDetailsImpl(bool value) {
			SetColumnValue(SuppressShipperDetailsColumn, value);
		}

		#endregion


		#region PrintDriverPhotograph

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PrintDriverPhotographColumn {
			get { return TypedTable.PrintDriverPhotographColumn; }
		}

		/// <summary>
		/// Third non-nullable flag.
		/// </summary>
		[DBDataType(typeof(Boolean))]
		public virtual bool PrintDriverPhotograph  {
			get {
				bool result;
				if (GetInterceptor<bool>("PrintDriverPhotograph", GetPrintDriverPhotographImpl, out result)) return result;
				return GetPrintDriverPhotographImpl();
			}
			set { if (!(SetInterceptor("PrintDriverPhotograph", value, SetPrintDriverPhotographImpl))) SetPrintDriverPhotographImpl(value); }
		}

		private bool GetPrintDriverPhotographImpl() {
			// Unboxing to bool, so the column must hold a value.
			return (bool)GetColumnValue(PrintDriverPhotographColumn, typeof(Boolean), false);
		}

		private void SetPrintDriverPhotographImpl(bool value) {
			SetColumnValue(PrintDriverPhotographColumn, value);
		}

		#endregion


		#region GoodsDescription

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn GoodsDescriptionColumn {
			get { return TypedTable.GoodsDescriptionColumn; }
		}

		/// <summary>
		/// Declares at most 280 characters, the same limit as PackagesAndMarks.
		/// </summary>
		[MaxTextLength(280)]
		[DBDataType(typeof(String))]
		public virtual string GoodsDescription  {
			get {
				string result;
				if (GetInterceptor<string>("GoodsDescription", GetGoodsDescriptionImpl, out result)) return result;
				return GetGoodsDescriptionImpl();
			}
			set { if (!(SetInterceptor("GoodsDescription", value, SetGoodsDescriptionImpl))) SetGoodsDescriptionImpl(value); }
		}

		private string GetGoodsDescriptionImpl() {
			// Nullable read of the goods text.
			return (string)GetColumnValue(GoodsDescriptionColumn, typeof(string), true);
		}

		private void SetGoodsDescriptionImpl(string value) {
			SetColumnValue(GoodsDescriptionColumn, value);
		}

		#endregion


		#region PackagesAndMarks

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PackagesAndMarksColumn {
			get { return TypedTable.PackagesAndMarksColumn; }
		}

		/// <summary>
		/// Declares at most 280 characters.
		/// </summary>
		[MaxTextLength(280)]
		[DBDataType(typeof(String))]
		public virtual string PackagesAndMarks  {
			get {
				string result;
				if (GetInterceptor<string>("PackagesAndMarks", GetPackagesAndMarksImpl, out result)) return result;
				return GetPackagesAndMarksImpl();
			}
			set { if (!(SetInterceptor("PackagesAndMarks", value, SetPackagesAndMarksImpl))) SetPackagesAndMarksImpl(value); }
		}

		private string GetPackagesAndMarksImpl() {
			// Nullable read.
			return (string)GetColumnValue(PackagesAndMarksColumn, typeof(string), true);
		}

		private void SetPackagesAndMarksImpl(string value) {
			SetColumnValue(PackagesAndMarksColumn, value);
		}

		#endregion


		#region NumberOfPackages

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NumberOfPackagesColumn {
			get { return TypedTable.NumberOfPackagesColumn; }
		}

		/// <summary>
		/// Nullable Int32 count, so no packages recorded reads as null, which is distinct from a
		/// stored zero.
		/// </summary>
		[DBDataType(typeof(Int32))]
		public virtual int? NumberOfPackages  {
			get {
				int? result;
				if (GetInterceptor<int?>("NumberOfPackages", GetNumberOfPackagesImpl, out result)) return result;
				return GetNumberOfPackagesImpl();
			}
			set { if (!(SetInterceptor("NumberOfPackages", value, SetNumberOfPackagesImpl))) SetNumberOfPackagesImpl(value); }
		}

		private int? GetNumberOfPackagesImpl() {
			// Casting to int? lets a null column read as null. The Int32 type argument matches the
			// EntityColumn declaration.
			return (int?)GetColumnValue(NumberOfPackagesColumn, typeof(Int32), true);
		}

		private void SetNumberOfPackagesImpl(int? value) {
			SetColumnValue(NumberOfPackagesColumn, value);
		}

		#endregion


		#region GrossWeight

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn GrossWeightColumn {
			get { return TypedTable.GrossWeightColumn; }
		}

		/// <summary>
		/// Nullable double. No unit is recorded in this class.
		/// </summary>
		[DBDataType(typeof(Double))]
		public virtual double? GrossWeight  {
			get {
				double? result;
				if (GetInterceptor<double?>("GrossWeight", GetGrossWeightImpl, out result)) return result;
				return GetGrossWeightImpl();
			}
			set { if (!(SetInterceptor("GrossWeight", value, SetGrossWeightImpl))) SetGrossWeightImpl(value); }
		}

		private double? GetGrossWeightImpl() {
			// Casting to double? lets a null column read as null instead of throwing.
			return (double?)GetColumnValue(GrossWeightColumn, typeof(Double), true);
		}

		private void SetGrossWeightImpl(double? value) {
			SetColumnValue(GrossWeightColumn, value);
		}

		#endregion


		#region OtherInformation

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn OtherInformationColumn {
			get { return TypedTable.OtherInformationColumn; }
		}

		/// <summary>
		/// Declares at most 500 characters, the longest text limit in this class.
		/// </summary>
		[MaxTextLength(500)]
		[DBDataType(typeof(String))]
		public virtual string OtherInformation  {
			get {
				string result;
				if (GetInterceptor<string>("OtherInformation", GetOtherInformationImpl, out result)) return result;
				return GetOtherInformationImpl();
			}
			set { if (!(SetInterceptor("OtherInformation", value, SetOtherInformationImpl))) SetOtherInformationImpl(value); }
		}

		private string GetOtherInformationImpl() {
			// Nullable read of the free-form information.
			return (string)GetColumnValue(OtherInformationColumn, typeof(string), true);
		}

		private void SetOtherInformationImpl(string value) {
			SetColumnValue(OtherInformationColumn, value);
		}

		#endregion


		#region Master

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn MasterColumn {
			get { return TypedTable.MasterColumn; }
		}

		/// <summary>
		/// Declares at most 25 characters, the same as House.
		/// </summary>
		[MaxTextLength(25)]
		[DBDataType(typeof(String))]
		public virtual string Master  {
			get {
				string result;
				if (GetInterceptor<string>("Master", GetMasterImpl, out result)) return result;
				return GetMasterImpl();
			}
			set { if (!(SetInterceptor("Master", value, SetMasterImpl))) SetMasterImpl(value); }
		}

		private string GetMasterImpl() {
			// Nullable read.
			return (string)GetColumnValue(MasterColumn, typeof(string), true);
		}

		private void SetMasterImpl(string value) {
			SetColumnValue(MasterColumn, value);
		}

		#endregion


		#region House

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn HouseColumn {
			get { return TypedTable.HouseColumn; }
		}

		/// <summary>
		/// Declares at most 25 characters.
		/// </summary>
		[MaxTextLength(25)]
		[DBDataType(typeof(String))]
		public virtual string House  {
			get {
				string result;
				if (GetInterceptor<string>("House", GetHouseImpl, out result)) return result;
				return GetHouseImpl();
			}
			set { if (!(SetInterceptor("House", value, SetHouseImpl))) SetHouseImpl(value); }
		}

		private string GetHouseImpl() {
			// Nullable read.
			return (string)GetColumnValue(HouseColumn, typeof(string), true);
		}

		private void SetHouseImpl(string value) {
			SetColumnValue(HouseColumn, value);
		}

		#endregion


		#region Split

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn SplitColumn {
			get { return TypedTable.SplitColumn; }
		}

		/// <summary>
		/// Declares at most 2 characters.
		/// </summary>
		[MaxTextLength(2)]
		[DBDataType(typeof(String))]
		public virtual string Split  {
			get {
				string result;
				if (GetInterceptor<string>("Split", GetSplitImpl, out result)) return result;
				return GetSplitImpl();
			}
			set { if (!(SetInterceptor("Split", value, SetSplitImpl))) SetSplitImpl(value); }
		}

		private string GetSplitImpl() {
			// Nullable read.
			return (string)GetColumnValue(SplitColumn, typeof(string), true);
		}

		private void SetSplitImpl(string value) {
			SetColumnValue(SplitColumn, value);
		}

		#endregion


		#region TransportDetails

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn TransportDetailsColumn {
			get { return TypedTable.TransportDetailsColumn; }
		}

		/// <summary>
		/// Declares at most 50 characters.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(String))]
		public virtual string TransportDetails  {
			get {
				string result;
				if (GetInterceptor<string>("TransportDetails", GetTransportDetailsImpl, out result)) return result;
				return GetTransportDetailsImpl();
			}
			set { if (!(SetInterceptor("TransportDetails", value, SetTransportDetailsImpl))) SetTransportDetailsImpl(value); }
		}

		private string GetTransportDetailsImpl() {
			// Nullable read.
			return (string)GetColumnValue(TransportDetailsColumn, typeof(string), true);
		}

		private void SetTransportDetailsImpl(string value) {
			SetColumnValue(TransportDetailsColumn, value);
		}

		#endregion


		#region DeliverToName

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeliverToNameColumn {
			get { return TypedTable.DeliverToNameColumn; }
		}

		/// <summary>
		/// Declares at most 200 characters. This begins a block of nine nullable text columns for
		/// the delivery address.
		/// </summary>
		[MaxTextLength(200)]
		[DBDataType(typeof(String))]
		public virtual string DeliverToName  {
			get {
				string result;
				if (GetInterceptor<string>("DeliverToName", GetDeliverToNameImpl, out result)) return result;
				return GetDeliverToNameImpl();
			}
			set { if (!(SetInterceptor("DeliverToName", value, SetDeliverToNameImpl))) SetDeliverToNameImpl(value); }
		}

		private string GetDeliverToNameImpl() {
			// Nullable read of the delivery name.
			return (string)GetColumnValue(DeliverToNameColumn, typeof(string), true);
		}

		private void SetDeliverToNameImpl(string value) {
			SetColumnValue(DeliverToNameColumn, value);
		}

		#endregion


		#region DeliverToStreet1

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeliverToStreet1Column {
			get { return TypedTable.DeliverToStreet1Column; }
		}

		[MaxTextLength(50)]
		[DBDataType(typeof(String))]
		public virtual string DeliverToStreet1  {
			get {
				string result;
				if (GetInterceptor<string>("DeliverToStreet1", GetDeliverToStreet1Impl, out result)) return result;
				return GetDeliverToStreet1Impl();
			}
			set { if (!(SetInterceptor("DeliverToStreet1", value, SetDeliverToStreet1Impl))) SetDeliverToStreet1Impl(value); }
		}

		private string GetDeliverToStreet1Impl() {
			// Nullable read.
			return (string)GetColumnValue(DeliverToStreet1Column, typeof(string), true);
		}

		private void SetDeliverToStreet1Impl(string value) {
			SetColumnValue(DeliverToStreet1Column, value);
		}

		#endregion


		#region DeliverToStreet2

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeliverToStreet2Column {
			get { return TypedTable.DeliverToStreet2Column; }
		}

		[MaxTextLength(50)]
		[DBDataType(typeof(String))]
		public virtual string DeliverToStreet2  {
			get {
				string result;
				if (GetInterceptor<string>("DeliverToStreet2", GetDeliverToStreet2Impl, out result)) return result;
				return GetDeliverToStreet2Impl();
			}
			set { if (!(SetInterceptor("DeliverToStreet2", value, SetDeliverToStreet2Impl))) SetDeliverToStreet2Impl(value); }
		}

		private string GetDeliverToStreet2Impl() {
			// Nullable read.
			return (string)GetColumnValue(DeliverToStreet2Column, typeof(string), true);
		}

		private void SetDeliverToStreet2Impl(string value) {
			SetColumnValue(DeliverToStreet2Column, value);
		}

		#endregion


		#region DeliverToStreet3

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeliverToStreet3Column {
			get { return TypedTable.DeliverToStreet3Column; }
		}

		[MaxTextLength(50)]
		[DBDataType(typeof(String))]
		public virtual string DeliverToStreet3  {
			get {
				string result;
				if (GetInterceptor<string>("DeliverToStreet3", GetDeliverToStreet3Impl, out result)) return result;
				return GetDeliverToStreet3Impl();
			}
			set { if (!(SetInterceptor("DeliverToStreet3", value, SetDeliverToStreet3Impl))) SetDeliverToStreet3Impl(value); }
		}

		private string GetDeliverToStreet3Impl() {
			// Nullable read.
			return (string)GetColumnValue(DeliverToStreet3Column, typeof(string), true);
		}

		private void SetDeliverToStreet3Impl(string value) {
			SetColumnValue(DeliverToStreet3Column, value);
		}

		#endregion


		#region DeliverToCity

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeliverToCityColumn {
			get { return TypedTable.DeliverToCityColumn; }
		}

		/// <summary>
		/// Declares at most 50 characters.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(String))]
		public virtual string DeliverToCity  {
			get {
				string result;
				if (GetInterceptor<string>("DeliverToCity", GetDeliverToCityImpl, out result)) return result;
				return GetDeliverToCityImpl();
			}
			set { if (!(SetInterceptor("DeliverToCity", value, SetDeliverToCityImpl))) SetDeliverToCityImpl(value); }
		}

		private string GetDeliverToCityImpl() {
			return (string)GetColumnValue(DeliverToCityColumn, typeof(string), true);
		}

		private void SetDeliverToCityImpl(string value) {
			SetColumnValue(DeliverToCityColumn, value);
		}

		#endregion


		#region DeliverToState

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeliverToStateColumn {
			get { return TypedTable.DeliverToStateColumn; }
		}

		/// <summary>
		/// Declares at most 50 characters.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(String))]
		public virtual string DeliverToState  {
			get {
				string result;
				if (GetInterceptor<string>("DeliverToState", GetDeliverToStateImpl, out result)) return result;
				return GetDeliverToStateImpl();
			}
			set { if (!(SetInterceptor("DeliverToState", value, SetDeliverToStateImpl))) SetDeliverToStateImpl(value); }
		}

		private string GetDeliverToStateImpl() {
			return (string)GetColumnValue(DeliverToStateColumn, typeof(string), true);
		}

		private void SetDeliverToStateImpl(string value) {
			SetColumnValue(DeliverToStateColumn, value);
		}

		#endregion


		#region DeliverToPostCode

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeliverToPostCodeColumn {
			get { return TypedTable.DeliverToPostCodeColumn; }
		}

		/// <summary>
		/// Declares at most 20 characters.
		/// </summary>
		[MaxTextLength(20)]
		[DBDataType(typeof(String))]
		public virtual string DeliverToPostCode  {
			get {
				string result;
				if (GetInterceptor<string>("DeliverToPostCode", GetDeliverToPostCodeImpl, out result)) return result;
				return GetDeliverToPostCodeImpl();
			}
			set { if (!(SetInterceptor("DeliverToPostCode", value, SetDeliverToPostCodeImpl))) SetDeliverToPostCodeImpl(value); }
		}

		private string GetDeliverToPostCodeImpl() {
			// Nullable read of the postal code.
			return (string)GetColumnValue(DeliverToPostCodeColumn, typeof(string), true);
		}

		private void SetDeliverToPostCodeImpl(string value) {
			SetColumnValue(DeliverToPostCodeColumn, value);
		}

		#endregion


		#region DeliverToCountryCode

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeliverToCountryCodeColumn {
			get { return TypedTable.DeliverToCountryCodeColumn; }
		}

		/// <summary>
		/// Declares at most 2 characters. It is kept apart from DeliverToCountryName, and nothing
		/// here keeps the two consistent.
		/// </summary>
		[MaxTextLength(2)]
		[DBDataType(typeof(String))]
		public virtual string DeliverToCountryCode  {
			get {
				string result;
				if (GetInterceptor<string>("DeliverToCountryCode", GetDeliverToCountryCodeImpl, out result)) return result;
				return GetDeliverToCountryCodeImpl();
			}
			set { if (!(SetInterceptor("DeliverToCountryCode", value, SetDeliverToCountryCodeImpl))) SetDeliverToCountryCodeImpl(value); }
		}

		private string GetDeliverToCountryCodeImpl() {
			// Nullable read of the country code.
			return (string)GetColumnValue(DeliverToCountryCodeColumn, typeof(string), true);
		}

		private void SetDeliverToCountryCodeImpl(string value) {
			SetColumnValue(DeliverToCountryCodeColumn, value);
		}

		#endregion


		#region DeliverToCountryName

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DeliverToCountryNameColumn {
			get { return TypedTable.DeliverToCountryNameColumn; }
		}

		/// <summary>
		/// Declares at most 50 characters.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(String))]
		public virtual string DeliverToCountryName  {
			get {
				string result;
				if (GetInterceptor<string>("DeliverToCountryName", GetDeliverToCountryNameImpl, out result)) return result;
				return GetDeliverToCountryNameImpl();
			}
			set { if (!(SetInterceptor("DeliverToCountryName", value, SetDeliverToCountryNameImpl))) SetDeliverToCountryNameImpl(value); }
		}

		private string GetDeliverToCountryNameImpl() {
			// Nullable read of the country name.
			return (string)GetColumnValue(DeliverToCountryNameColumn, typeof(string), true);
		}

		private void SetDeliverToCountryNameImpl(string value) {
			SetColumnValue(DeliverToCountryNameColumn, value);
		}

		#endregion


		#region CreatedOn

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedOnColumn {
			get { return TypedTable.CreatedOnColumn; }
		}

	  /// <summary>Generated value at Entity creation</summary> 
		[DBDataType(typeof(DateTime))]
		public virtual DateTime CreatedOn  {
			get {
				DateTime result;
				if (GetInterceptor<DateTime>("CreatedOn", GetCreatedOnImpl, out result)) return result;
				return GetCreatedOnImpl();
			}
			// A public setter is declared, so the creation timestamp can also be overwritten
			// through this class, subject to the interceptor.
			set { if (!(SetInterceptor("CreatedOn", value, SetCreatedOnImpl))) SetCreatedOnImpl(value); }
		}

		private DateTime GetCreatedOnImpl() {
			// Non-nullable read with false, matching CreatedOnEntityColumn. An empty column would
			// make the unboxing cast to DateTime throw.
			return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
		}

		private void SetCreatedOnImpl(DateTime value) {
			SetColumnValue(CreatedOnColumn, value);
		}

		#endregion


		#region CreatedBy

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedByColumn {
			get { return TypedTable.CreatedByColumn; }
		}

	  /// <summary>Generated value at Entity creation</summary> 
		[DBDataType(typeof(Guid))]
		public virtual Guid CreatedBy  {
			get {
				Guid result;
				if (GetInterceptor<Guid>("CreatedBy", GetCreatedByImpl, out result)) return result;
				return GetCreatedByImpl();
			}
			// A public setter is declared for the creator key as well.
			set { if (!(SetInterceptor("CreatedBy", value, SetCreatedByImpl))) SetCreatedByImpl(value); }
		}

		private Guid GetCreatedByImpl() {
			// Non-nullable Guid read. The column must be populated before this getter is used.
			return (Guid)GetColumnValue(CreatedByColumn, typeof(Guid), false);
		}

		private void SetCreatedByImpl(Guid value) {
			SetColumnValue(CreatedByColumn, value);
		}

		#endregion


		#region ModifiedOn

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedOnColumn {
			get { return TypedTable.ModifiedOnColumn; }
		}

	  /// <summary>Generated value at Entity last modification</summary> 
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? ModifiedOn  {
			get {
				DateTime? result;
				if (GetInterceptor<DateTime?>("ModifiedOn", GetModifiedOnImpl, out result)) return result;
				return GetModifiedOnImpl();
			}
			// Nullable, so a row that has never been modified can read null.
			set { if (!(SetInterceptor("ModifiedOn", value, SetModifiedOnImpl))) SetModifiedOnImpl(value); }
		}

		private DateTime? GetModifiedOnImpl() {
			// Casting to DateTime? lets an empty column read as null.
			return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
		}

		private void SetModifiedOnImpl(DateTime? value) {
			SetColumnValue(ModifiedOnColumn, value);
		}

		#endregion


		#region ModifiedBy

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedByColumn {
			get { return TypedTable.ModifiedByColumn; }
		}

	  /// <summary>Generated value at Entity last modification</summary> 
		[DBDataType(typeof(Guid))]
		public virtual Guid? ModifiedBy  {
			get {
				Guid? result;
				if (GetInterceptor<Guid?>("ModifiedBy", GetModifiedByImpl, out result)) return result;
				return GetModifiedByImpl();
			}
			// Nullable Guid, paired with ModifiedOn.
			set { if (!(SetInterceptor("ModifiedBy", value, SetModifiedByImpl))) SetModifiedByImpl(value); }
		}

		private Guid? GetModifiedByImpl() {
			// Reads null when no modifier is recorded.
			return (Guid?)GetColumnValue(ModifiedByColumn, typeof(Guid), true);
		}

		private void SetModifiedByImpl(Guid? value) {
			SetColumnValue(ModifiedByColumn, value);
		}

		#endregion


		#region PrintedOn

		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PrintedOnColumn {
			get { return TypedTable.PrintedOnColumn; }
		}

		/// <summary>
		/// Nullable timestamp with no existing summary, read and written like ModifiedOn.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? PrintedOn  {
			get {
				DateTime? result;
				if (GetInterceptor<DateTime?>("PrintedOn", GetPrintedOnImpl, out result)) return result;
				return GetPrintedOnImpl();
			}
			set { if (!(SetInterceptor("PrintedOn", value, SetPrintedOnImpl))) SetPrintedOnImpl(value); }
		}

		private DateTime? GetPrintedOnImpl() {
			// Reads null until a print time has been stored.
			return (DateTime?)GetColumnValue(PrintedOnColumn, typeof(DateTime), true);
		}

		private void SetPrintedOnImpl(DateTime? value) {
			SetColumnValue(PrintedOnColumn, value);
		}

		#endregion


		#region DeliveryNote Entity Columns
		/// <summary>
		/// These fields expose the schema for instances of type DeliveryNote through public EntityColumn fields.
		/// An EntityColumn is created for each DeliveryNote property. You can then access metadata about the property through
		/// the EntityColumn instance.
		/// </summary>
		public static readonly EntityColumn DeliveryNoteIDEntityColumn = new EntityColumn(typeof(DeliveryNote), "DeliveryNoteID", typeof(Guid), false, true, false, DataSourceAccessType.None);
		/// <summary>
		/// Each field passes the entity type, the column name, the CLR type, a nullability flag, a
		/// flag that only DeliveryNoteIDEntityColumn sets to true, a flag false on every field, and
		/// DataSourceAccessType.None. The nullability flag matches the third argument of the
		/// corresponding GetColumnValue call.
		/// </summary>
		public static readonly EntityColumn ConsigneeIDEntityColumn = new EntityColumn(typeof(DeliveryNote), "ConsigneeID", typeof(Guid), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn ConsignorIDEntityColumn = new EntityColumn(typeof(DeliveryNote), "ConsignorID", typeof(Guid), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn DriverDetailIDEntityColumn = new EntityColumn(typeof(DeliveryNote), "DriverDetailID", typeof(Guid), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn SiteIDEntityColumn = new EntityColumn(typeof(DeliveryNote), "SiteID", typeof(Guid), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn OriginIDEntityColumn = new EntityColumn(typeof(DeliveryNote), "OriginID", typeof(Guid), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn DestinationIDEntityColumn = new EntityColumn(typeof(DeliveryNote), "DestinationID", typeof(Guid), true, false, false, DataSourceAccessType.None);
		/// <summary>
		/// Reference is the only string column here whose nullability flag is false, in step with
		/// its getter.
		/// </summary>
		public static readonly EntityColumn ReferenceEntityColumn = new EntityColumn(typeof(DeliveryNote), "Reference", typeof(String), false, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn DriverNameEntityColumn = new EntityColumn(typeof(DeliveryNote), "DriverName", typeof(String), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn DriverIdentityEntityColumn = new EntityColumn(typeof(DeliveryNote), "DriverIdentity", typeof(String), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn VehicleRegistrationEntityColumn = new EntityColumn(typeof(DeliveryNote), "VehicleRegistration", typeof(String), true, false, false, DataSourceAccessType.None);
		/// <summary>
		/// Declared as DateTime, while DeliveryTime below is declared as String.
		/// </summary>
		public static readonly EntityColumn DeliveryDateEntityColumn = new EntityColumn(typeof(DeliveryNote), "DeliveryDate", typeof(DateTime), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn DeliveryTimeEntityColumn = new EntityColumn(typeof(DeliveryNote), "DeliveryTime", typeof(String), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn CustomerReferenceEntityColumn = new EntityColumn(typeof(DeliveryNote), "CustomerReference", typeof(String), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn TransportCompanyEntityColumn = new EntityColumn(typeof(DeliveryNote), "TransportCompany", typeof(String), true, false, false, DataSourceAccessType.None);
		/// <summary>
		/// The three boolean columns are all declared non-nullable.
		/// </summary>
		public static readonly EntityColumn SuppressConsigneeDetailsEntityColumn = new EntityColumn(typeof(DeliveryNote), "SuppressConsigneeDetails", typeof(Boolean), false, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn SuppressShipperDetailsEntityColumn = new EntityColumn(typeof(DeliveryNote), "SuppressShipperDetails", typeof(Boolean), false, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn PrintDriverPhotographEntityColumn = new EntityColumn(typeof(DeliveryNote), "PrintDriverPhotograph", typeof(Boolean), false, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn GoodsDescriptionEntityColumn = new EntityColumn(typeof(DeliveryNote), "GoodsDescription", typeof(String), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn PackagesAndMarksEntityColumn = new EntityColumn(typeof(DeliveryNote), "PackagesAndMarks", typeof(String), true, false, false, DataSourceAccessType.None);
		/// <summary>
		/// Declared as Int32, matching the int? property.
		/// </summary>
		public static readonly EntityColumn NumberOfPackagesEntityColumn = new EntityColumn(typeof(DeliveryNote), "NumberOfPackages", typeof(Int32), true, false, false, DataSourceAccessType.None);
		/// <summary>
		/// Declared as Double, matching the double? property.
		/// </summary>
		public static readonly EntityColumn GrossWeightEntityColumn = new EntityColumn(typeof(DeliveryNote), "GrossWeight", typeof(Double), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn OtherInformationEntityColumn = new EntityColumn(typeof(DeliveryNote), "OtherInformation", typeof(String), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn MasterEntityColumn = new EntityColumn(typeof(DeliveryNote), "Master", typeof(String), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn HouseEntityColumn = new EntityColumn(typeof(DeliveryNote), "House", typeof(String), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn SplitEntityColumn = new EntityColumn(typeof(DeliveryNote), "Split", typeof(String), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn TransportDetailsEntityColumn = new EntityColumn(typeof(DeliveryNote), "TransportDetails", typeof(String), true, false, false, DataSourceAccessType.None);
		/// <summary>
		/// The nine DeliverTo columns are all String and all nullable.
		/// </summary>
		public static readonly EntityColumn DeliverToNameEntityColumn = new EntityColumn(typeof(DeliveryNote), "DeliverToName", typeof(String), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn DeliverToStreet1EntityColumn = new EntityColumn(typeof(DeliveryNote), "DeliverToStreet1", typeof(String), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn DeliverToStreet2EntityColumn = new EntityColumn(typeof(DeliveryNote), "DeliverToStreet2", typeof(String), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn DeliverToStreet3EntityColumn = new EntityColumn(typeof(DeliveryNote), "DeliverToStreet3", typeof(String), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn DeliverToCityEntityColumn = new EntityColumn(typeof(DeliveryNote), "DeliverToCity", typeof(String), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn DeliverToStateEntityColumn = new EntityColumn(typeof(DeliveryNote), "DeliverToState", typeof(String), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn DeliverToPostCodeEntityColumn = new EntityColumn(typeof(DeliveryNote), "DeliverToPostCode", typeof(String), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn DeliverToCountryCodeEntityColumn = new EntityColumn(typeof(DeliveryNote), "DeliverToCountryCode", typeof(String), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn DeliverToCountryNameEntityColumn = new EntityColumn(typeof(DeliveryNote), "DeliverToCountryName", typeof(String), true, false, false, DataSourceAccessType.None);
		/// <summary>
		/// CreatedOn and CreatedBy are declared non-nullable, while ModifiedOn, ModifiedBy and
		/// PrintedOn are nullable, matching their property types.
		/// </summary>
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(DeliveryNote), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(DeliveryNote), "CreatedBy", typeof(Guid), false, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(DeliveryNote), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.None);
		public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(DeliveryNote), "ModifiedBy", typeof(Guid), true, false, false, DataSourceAccessType.None);
		/// <summary>
		/// The last of 41 fields, one for each scalar property above. Navigation properties get no
		/// EntityColumn here.
		/// </summary>
		public static readonly EntityColumn PrintedOnEntityColumn = new EntityColumn(typeof(DeliveryNote), "PrintedOn", typeof(DateTime), true, false, false, DataSourceAccessType.None);
		#endregion

	}
}
