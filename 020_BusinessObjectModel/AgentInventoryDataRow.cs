/*
 * Maps one row of the AgentInventory table onto typed properties, and onto the rows it points to
 * or that point to it. Each scalar property reads and writes its own DataColumn, found through
 * TypedTable, by calling GetColumnValue and SetColumnValue. Each relation property resolves a
 * related entity or list through an EntityRelations constant. Its setter, where it has one, writes
 * or clears the matching foreign key column and then raises PropertyChanged. Every getter and
 * setter first offers the call to GetInterceptor or SetInterceptor under the property's own name,
 * and falls back to its private Impl method only when the interceptor returns false. The static
 * EntityColumn fields at the end describe the same columns by name, type and flags, and need no
 * row.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Xml.Serialization;
	using System.Security.Permissions;
	using System.Runtime.CompilerServices;
	using FensaFen.Util;
	using FensaFen.Rdb;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using System.Linq.Expressions;

	/// <summary>
	/// The base class for <see cref="AgentInventory"/> that represents a record in the AgentInventory data source.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This class was generated and should not be modified. The associated extensible <see cref="AgentInventory"/> class 
	/// should be modified instead.
	/// </para>
	/// </remarks>
	/// <seealso cref="AgentInventory"/>
	/// <seealso cref="EntityRelations">EntityRelations class</seealso>
	[System.Serializable()]
	public abstract partial class AgentInventoryDataRow : CYRETIXBusinessObject, IRdbEntity {
		
		/// <summary>
		/// The DataRowBuilder parameter is supplied by ADO.NET when a DataTable builds a row, and
		/// user code cannot create one, so rows of this type are made by their table. Because the
		/// class is abstract, each instance is of a derived type such as AgentInventory.
		/// </summary>
		protected AgentInventoryDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
			
		}

		#region Column entity accessors
		
		#region public virtual AgentInventoryDataTable TypedTable Property

		/// <summary>
		/// Every column accessor in this class reaches its DataColumn through this property, so
		/// each column read or write repeats the cast below instead of holding the table once.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public AgentInventoryDataTable TypedTable {
			get {
				// This is an explicit cast of DataRow.Table. If this row sits in a table of any
				// other type, the cast throws InvalidCastException on first use, and every column
				// property fails with it.
				return (AgentInventoryDataTable)this.Table;			
			}
		}
		#endregion
		
		#region public static Type GetTableType() Method

		/// <summary>
		/// Being static, this lets callers learn the table type without a row. It must name the
		/// same type that TypedTable casts to, or the two disagree.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			return typeof(AgentInventoryDataTable);
		}
		#endregion
		#endregion

		#region Query Helpers
		
		#region public virtual string SqlWhereClause Property

		/// <summary>
		/// Returns an empty string at this level. It is virtual, so a derived class can supply its
		/// own clause text instead.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause
		{
			get {
				return "";
			}
		}
		#endregion
		
		#region public virtual bool ForceSqlDistinct Property

		/// <summary>
		/// Returns false at this level. A derived class can override it to return true.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct
		{
			get {
				return false;
			}
		}
		#endregion
		#endregion

		#region Relation properties and methods

		#region Relation Method GetOriginUnLocation
		
		#region public virtual UnLocation OriginUnLocation Property

		/// <summary>
		/// Parent-side relation to UnLocation, linked through this row's OriginLocationID column.
		/// Every accessor in the class has this shape: the property's own name is the key passed to
		/// the interceptor. Renaming a property without changing its string literal leaves the old
		/// key in use.
		/// </summary>
		[RelationProperty("OriginUnLocation_AgentInventory", QueryDirection.ParentQuery)]
		public virtual UnLocation OriginUnLocation {
			get {
				UnLocation entity;
				// GetInterceptor receives the name and the Impl as a delegate. When it returns
				// true, its out value is returned as is and this getter does not run the Impl.
				if (this.GetInterceptor<UnLocation>("OriginUnLocation",
					GetOriginUnLocationImpl,
					out entity)) return entity;
				// Reached only when GetInterceptor returned false; the getter then does the lookup
				// itself through the Impl.
				return this.GetOriginUnLocationImpl();
			}
			set {
				// SetInterceptor receives the name, the new value and the Impl delegate. On false,
				// the setter calls the Impl itself. On true it does nothing more, so the column
				// write and the PropertyChanged event happen only if something else runs the Impl.
				if (!this.SetInterceptor("OriginUnLocation",
					value,
					SetOriginUnLocationImpl))
				{
						this.SetOriginUnLocationImpl(value);
				}
			}
		}
		/// <summary>
		/// Resolves the parent through OriginUnLocation_AgentInventory. The persistence manager's
		/// DefaultQueryStrategy is read at call time, so changing that strategy changes how later
		/// reads of this property search.
		/// </summary>
		private UnLocation GetOriginUnLocationImpl() {
			return this.GetParent<UnLocation>(EntityRelations.OriginUnLocation_AgentInventory, this.PersistenceManager.DefaultQueryStrategy);
		}
		/// <summary>
		/// Null takes the SetNull branch and clears OriginLocationID. Any other UnLocation fills
		/// OriginLocationID from that entity's UnLocationIDColumn, so a location whose key is G
		/// leaves G in this row. PropertyChanged follows in both branches and is named after the
		/// relation, not the column.
		/// </summary>
		private void SetOriginUnLocationImpl(UnLocation value) {
			if (value == null) this.SetNull(OriginLocationIDColumn);
			else this.SetColumnValue(OriginLocationIDColumn, value, value.UnLocationIDColumn);
			this.OnPropertyChanged(new PropertyChangedEventArgs("OriginUnLocation"));
		}
		#endregion
		#endregion
		
		#region Relation Method GetDestinationUnLocation
		
		#region public virtual UnLocation DestinationUnLocation Property

		/// <summary>
		/// Second of three relations to UnLocation. It differs from OriginUnLocation only in its
		/// relation name and in writing DestinationLocationID, so which location a property returns
		/// depends entirely on which column holds the key.
		/// </summary>
		[RelationProperty("DestinationUnLocation_AgentInventory", QueryDirection.ParentQuery)]
		public virtual UnLocation DestinationUnLocation {
			get {
				UnLocation entity;
				if (this.GetInterceptor<UnLocation>("DestinationUnLocation",
					GetDestinationUnLocationImpl,
					out entity)) return entity;
				return this.GetDestinationUnLocationImpl();
			}
			set {
				if (!this.SetInterceptor("DestinationUnLocation",
					value,
					SetDestinationUnLocationImpl))
				{
						this.SetDestinationUnLocationImpl(value);
				}
			}
		}
		/// <summary>
		/// Same lookup as the origin case, but through DestinationUnLocation_AgentInventory, so the
		/// two properties return different locations whenever their two columns hold different
		/// keys.
		/// </summary>
		private UnLocation GetDestinationUnLocationImpl() {
			return this.GetParent<UnLocation>(EntityRelations.DestinationUnLocation_AgentInventory, this.PersistenceManager.DefaultQueryStrategy);
		}
		/// <summary>
		/// Writes only DestinationLocationID. OriginLocationID and ReceiptLocationID, which also
		/// hold UnLocation keys, are left untouched by this assignment.
		/// </summary>
		private void SetDestinationUnLocationImpl(UnLocation value) {
			if (value == null) this.SetNull(DestinationLocationIDColumn);
			else this.SetColumnValue(DestinationLocationIDColumn, value, value.UnLocationIDColumn);
			this.OnPropertyChanged(new PropertyChangedEventArgs("DestinationUnLocation"));
		}
		#endregion
		#endregion
		
		#region Relation Method GetSdcCode
		
		#region public virtual SdcCode SdcCode Property

		/// <summary>
		/// Parent relation to SdcCode, keyed on this row's SdcCodeID. The property shares its name
		/// with its type, which C# allows; in the getter's local declaration the name means the
		/// type.
		/// </summary>
		[RelationProperty("SdcCode_AgentInventory", QueryDirection.ParentQuery)]
		public virtual SdcCode SdcCode {
			get {
				SdcCode entity;
				if (this.GetInterceptor<SdcCode>("SdcCode",
					GetSdcCodeImpl,
					out entity)) return entity;
				return this.GetSdcCodeImpl();
			}
			set {
				if (!this.SetInterceptor("SdcCode",
					value,
					SetSdcCodeImpl))
				{
						this.SetSdcCodeImpl(value);
				}
			}
		}
		private SdcCode GetSdcCodeImpl() {
			return this.GetParent<SdcCode>(EntityRelations.SdcCode_AgentInventory, this.PersistenceManager.DefaultQueryStrategy);
		}
		/// <summary>
		/// Both sides call their key column SdcCodeIDColumn. The first argument is this row's
		/// column and the third is the one on the SdcCode entity passed in. Null clears this row's
		/// column instead.
		/// </summary>
		private void SetSdcCodeImpl(SdcCode value) {
			if (value == null) this.SetNull(SdcCodeIDColumn);
			else this.SetColumnValue(SdcCodeIDColumn, value, value.SdcCodeIDColumn);
			this.OnPropertyChanged(new PropertyChangedEventArgs("SdcCode"));
		}
		#endregion
		#endregion
		
		#region Relation Method GetReceiptUnLocation
		
		#region public virtual UnLocation ReceiptUnLocation Property

		/// <summary>
		/// The relation string here is UnLocation_AgentInventory, with no Receipt in it, while the
		/// column is ReceiptLocationID. Code that looks this relation up by name must use that
		/// exact string, not one built from the property name.
		/// </summary>
		[RelationProperty("UnLocation_AgentInventory", QueryDirection.ParentQuery)]
		public virtual UnLocation ReceiptUnLocation {
			get {
				UnLocation entity;
				if (this.GetInterceptor<UnLocation>("ReceiptUnLocation",
					GetReceiptUnLocationImpl,
					out entity)) return entity;
				return this.GetReceiptUnLocationImpl();
			}
			set {
				if (!this.SetInterceptor("ReceiptUnLocation",
					value,
					SetReceiptUnLocationImpl))
				{
						this.SetReceiptUnLocationImpl(value);
				}
			}
		}
		private UnLocation GetReceiptUnLocationImpl() {
			return this.GetParent<UnLocation>(EntityRelations.UnLocation_AgentInventory, this.PersistenceManager.DefaultQueryStrategy);
		}
		/// <summary>
		/// Null clears ReceiptLocationID; otherwise the column takes the given location's
		/// UnLocationIDColumn value, just as the origin and destination setters do for their own
		/// columns.
		/// </summary>
		private void SetReceiptUnLocationImpl(UnLocation value) {
			if (value == null) this.SetNull(ReceiptLocationIDColumn);
			else this.SetColumnValue(ReceiptLocationIDColumn, value, value.UnLocationIDColumn);
			this.OnPropertyChanged(new PropertyChangedEventArgs("ReceiptUnLocation"));
		}
		#endregion
		#endregion
		
		#region Relation Method GetAgent
		
		#region public virtual Agent Agent Property

		/// <summary>
		/// The foreign key behind this property is NominatedAgentID, reached through
		/// Agent_AgentInventory. RenominateToAgent also returns an Agent, but through
		/// Agent_AgentInventory_1 and RenominateToAgentID, so the two differ only in relation and
		/// column.
		/// </summary>
		[RelationProperty("Agent_AgentInventory", QueryDirection.ParentQuery)]
		public virtual Agent Agent {
			get {
				Agent entity;
				if (this.GetInterceptor<Agent>("Agent",
					GetAgentImpl,
					out entity)) return entity;
				return this.GetAgentImpl();
			}
			set {
				if (!this.SetInterceptor("Agent",
					value,
					SetAgentImpl))
				{
						this.SetAgentImpl(value);
				}
			}
		}
		private Agent GetAgentImpl() {
			return this.GetParent<Agent>(EntityRelations.Agent_AgentInventory, this.PersistenceManager.DefaultQueryStrategy);
		}
		/// <summary>
		/// Null clears NominatedAgentID; otherwise the column takes the agent's AgentIDColumn
		/// value. The explicit notification names Agent only, not NominatedAgentID.
		/// </summary>
		private void SetAgentImpl(Agent value) {
			if (value == null) this.SetNull(NominatedAgentIDColumn);
			else this.SetColumnValue(NominatedAgentIDColumn, value, value.AgentIDColumn);
			this.OnPropertyChanged(new PropertyChangedEventArgs("Agent"));
		}
		#endregion
		#endregion
		
		#region Relation Method GetShed
		
		#region public virtual Shed Shed Property

		/// <summary>
		/// Parent relation to Shed through ShedID; both sides name their key column ShedIDColumn.
		/// </summary>
		[RelationProperty("Shed_AgentInventory", QueryDirection.ParentQuery)]
		public virtual Shed Shed {
			get {
				Shed entity;
				if (this.GetInterceptor<Shed>("Shed",
					GetShedImpl,
					out entity)) return entity;
				return this.GetShedImpl();
			}
			set {
				if (!this.SetInterceptor("Shed",
					value,
					SetShedImpl))
				{
						this.SetShedImpl(value);
				}
			}
		}
		private Shed GetShedImpl() {
			return this.GetParent<Shed>(EntityRelations.Shed_AgentInventory, this.PersistenceManager.DefaultQueryStrategy);
		}
		/// <summary>
		/// Given a Shed whose ShedIDColumn holds G, this row's ShedID becomes G and PropertyChanged
		/// fires for Shed. Given null, ShedID is cleared and the same event fires.
		/// </summary>
		private void SetShedImpl(Shed value) {
			if (value == null) this.SetNull(ShedIDColumn);
			else this.SetColumnValue(ShedIDColumn, value, value.ShedIDColumn);
			this.OnPropertyChanged(new PropertyChangedEventArgs("Shed"));
		}
		#endregion
		#endregion
		
		#region Relation Method GetInventoryStatus
		
		#region public virtual InventoryStatus InventoryStatus Property

		/// <summary>
		/// Parent relation to InventoryStatus through InventoryStatusID, with the same
		/// interceptor-first getter and setter as the relations above.
		/// </summary>
		[RelationProperty("InventoryStatus_AgentInventory", QueryDirection.ParentQuery)]
		public virtual InventoryStatus InventoryStatus {
			get {
				InventoryStatus entity;
				if (this.GetInterceptor<InventoryStatus>("InventoryStatus",
					GetInventoryStatusImpl,
					out entity)) return entity;
				return this.GetInventoryStatusImpl();
			}
			set {
				if (!this.SetInterceptor("InventoryStatus",
					value,
					SetInventoryStatusImpl))
				{
						this.SetInventoryStatusImpl(value);
				}
			}
		}
		private InventoryStatus GetInventoryStatusImpl() {
			return this.GetParent<InventoryStatus>(EntityRelations.InventoryStatus_AgentInventory, this.PersistenceManager.DefaultQueryStrategy);
		}
		/// <summary>
		/// Null clears InventoryStatusID. Otherwise the status entity's InventoryStatusIDColumn
		/// value is copied into the same-named column on this row.
		/// </summary>
		private void SetInventoryStatusImpl(InventoryStatus value) {
			if (value == null) this.SetNull(InventoryStatusIDColumn);
			else this.SetColumnValue(InventoryStatusIDColumn, value, value.InventoryStatusIDColumn);
			this.OnPropertyChanged(new PropertyChangedEventArgs("InventoryStatus"));
		}
		#endregion
		#endregion
		
		#region Relation Method GetAgentInventory
		
		#region public virtual AgentInventory AgentInventory Property

		/// <summary>
		/// Self-relation: the parent is another AgentInventory row, linked through this row's
		/// ParentAirWaybillId. AgentInventories below reads the child side of the same relation
		/// name.
		/// </summary>
		[RelationProperty("AgentInventory_AgentInventory", QueryDirection.ParentQuery)]
		public virtual AgentInventory AgentInventory {
			get {
				AgentInventory entity;
				if (this.GetInterceptor<AgentInventory>("AgentInventory",
					GetAgentInventoryImpl,
					out entity)) return entity;
				return this.GetAgentInventoryImpl();
			}
			set {
				if (!this.SetInterceptor("AgentInventory",
					value,
					SetAgentInventoryImpl))
				{
						this.SetAgentInventoryImpl(value);
				}
			}
		}
		private AgentInventory GetAgentInventoryImpl() {
			// Uses the same relation constant as AgentInventories but calls GetParent, so it
			// returns the single row this one points to, not the rows that point here.
			return this.GetParent<AgentInventory>(EntityRelations.AgentInventory_AgentInventory, this.PersistenceManager.DefaultQueryStrategy);
		}
		/// <summary>
		/// Writes the parent's AgentInventoryID into ParentAirWaybillId. For example, making row A
		/// the parent of row B copies A's AgentInventoryID into B's ParentAirWaybillId, and a later
		/// read of B.AgentInventory resolves through that key to A.
		/// </summary>
		private void SetAgentInventoryImpl(AgentInventory value) {
			if (value == null) this.SetNull(ParentAirWaybillIdColumn);
			else this.SetColumnValue(ParentAirWaybillIdColumn, value, value.AgentInventoryIDColumn);
			this.OnPropertyChanged(new PropertyChangedEventArgs("AgentInventory"));
		}
		#endregion
		#endregion
		
		#region Relation Method GetAgentInventories
		
		#region public virtual ReadOnlyEntityList<AgentInventory> AgentInventories Property

		/// <summary>
		/// Child side of AgentInventory_AgentInventory: the rows whose ParentAirWaybillId links
		/// them to this row. It has no setter; a row joins or leaves this list when its own
		/// AgentInventory or ParentAirWaybillId changes.
		/// </summary>
		[RelationProperty("AgentInventory_AgentInventory", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<AgentInventory> AgentInventories {
			get {
				ReadOnlyEntityList<AgentInventory> entity;
				if (this.GetInterceptor<ReadOnlyEntityList<AgentInventory>>("AgentInventories",
					GetAgentInventoriesImpl,
					out entity)) return entity;
				return this.GetAgentInventoriesImpl();
			}
		}
		private ReadOnlyEntityList<AgentInventory> GetAgentInventoriesImpl() {
			// GetManagedChildren takes only the relation. Every parent and single-child lookup in
			// this class also passes DefaultQueryStrategy, but this call does not.
			return this.GetManagedChildren<AgentInventory>(EntityRelations.AgentInventory_AgentInventory);
		}
		#endregion
		#endregion
		
		#region Relation Method GetCustomsStatus
		
		#region public virtual CustomsStatus CustomsStatus Property

		/// <summary>
		/// Parent relation to CustomsStatus through CustomsStatusID.
		/// </summary>
		[RelationProperty("CustomsStatus_AgentInventory", QueryDirection.ParentQuery)]
		public virtual CustomsStatus CustomsStatus {
			get {
				CustomsStatus entity;
				if (this.GetInterceptor<CustomsStatus>("CustomsStatus",
					GetCustomsStatusImpl,
					out entity)) return entity;
				return this.GetCustomsStatusImpl();
			}
			set {
				if (!this.SetInterceptor("CustomsStatus",
					value,
					SetCustomsStatusImpl))
				{
						this.SetCustomsStatusImpl(value);
				}
			}
		}
		private CustomsStatus GetCustomsStatusImpl() {
			return this.GetParent<CustomsStatus>(EntityRelations.CustomsStatus_AgentInventory, this.PersistenceManager.DefaultQueryStrategy);
		}
		/// <summary>
		/// Null clears CustomsStatusID. Otherwise the column takes the given status's
		/// CustomsStatusIDColumn value, and then PropertyChanged names CustomsStatus.
		/// </summary>
		private void SetCustomsStatusImpl(CustomsStatus value) {
			if (value == null) this.SetNull(CustomsStatusIDColumn);
			else this.SetColumnValue(CustomsStatusIDColumn, value, value.CustomsStatusIDColumn);
			this.OnPropertyChanged(new PropertyChangedEventArgs("CustomsStatus"));
		}
		#endregion
		#endregion
		
		#region Relation Method GetRenominateToAgent
		
		#region public virtual Agent RenominateToAgent Property

		/// <summary>
		/// Second relation to Agent, named Agent_AgentInventory_1 and keyed on RenominateToAgentID.
		/// It reads and writes its own column, separate from the NominatedAgentID column used by
		/// the Agent property.
		/// </summary>
		[RelationProperty("Agent_AgentInventory_1", QueryDirection.ParentQuery)]
		public virtual Agent RenominateToAgent {
			get {
				Agent entity;
				if (this.GetInterceptor<Agent>("RenominateToAgent",
					GetRenominateToAgentImpl,
					out entity)) return entity;
				return this.GetRenominateToAgentImpl();
			}
			set {
				if (!this.SetInterceptor("RenominateToAgent",
					value,
					SetRenominateToAgentImpl))
				{
						this.SetRenominateToAgentImpl(value);
				}
			}
		}
		private Agent GetRenominateToAgentImpl() {
			return this.GetParent<Agent>(EntityRelations.Agent_AgentInventory_1, this.PersistenceManager.DefaultQueryStrategy);
		}
		/// <summary>
		/// Same steps as SetAgentImpl, but on RenominateToAgentID, so assigning here leaves
		/// NominatedAgentID as it was.
		/// </summary>
		private void SetRenominateToAgentImpl(Agent value) {
			if (value == null) this.SetNull(RenominateToAgentIDColumn);
			else this.SetColumnValue(RenominateToAgentIDColumn, value, value.AgentIDColumn);
			this.OnPropertyChanged(new PropertyChangedEventArgs("RenominateToAgent"));
		}
		#endregion
		#endregion
		
		#region Relation Method GetErtsInventory
		
		#region public virtual ErtsInventory ErtsInventory Property

		/// <summary>
		/// Parent relation to ErtsInventory through ErtsInventoryID.
		/// </summary>
		[RelationProperty("ErtsInventory_AgentInventory", QueryDirection.ParentQuery)]
		public virtual ErtsInventory ErtsInventory {
			get {
				ErtsInventory entity;
				if (this.GetInterceptor<ErtsInventory>("ErtsInventory",
					GetErtsInventoryImpl,
					out entity)) return entity;
				return this.GetErtsInventoryImpl();
			}
			set {
				if (!this.SetInterceptor("ErtsInventory",
					value,
					SetErtsInventoryImpl))
				{
						this.SetErtsInventoryImpl(value);
				}
			}
		}
		private ErtsInventory GetErtsInventoryImpl() {
			return this.GetParent<ErtsInventory>(EntityRelations.ErtsInventory_AgentInventory, this.PersistenceManager.DefaultQueryStrategy);
		}
		/// <summary>
		/// Both this setter and the raw ErtsInventoryID setter end in a write to
		/// ErtsInventoryIDColumn, but only this path calls OnPropertyChanged explicitly.
		/// </summary>
		private void SetErtsInventoryImpl(ErtsInventory value) {
			if (value == null) this.SetNull(ErtsInventoryIDColumn);
			else this.SetColumnValue(ErtsInventoryIDColumn, value, value.ErtsInventoryIDColumn);
			this.OnPropertyChanged(new PropertyChangedEventArgs("ErtsInventory"));
		}
		#endregion
		#endregion
		
		#region Relation Method GetNctsShipmentConsignment
		
		#region public virtual NctsShipmentConsignment NctsShipmentConsignment Property

		/// <summary>
		/// Read-only single entity. The getter uses GetChild, not GetParent, and no column of this
		/// row is written for it, so there is no setter.
		/// </summary>
		[RelationProperty("AgentInventory_NctsShipmentConsignment", QueryDirection.ParentQuery)]
		public virtual NctsShipmentConsignment NctsShipmentConsignment {
			get {
				NctsShipmentConsignment entity;
				if (this.GetInterceptor<NctsShipmentConsignment>("NctsShipmentConsignment",
					GetNctsShipmentConsignmentImpl,
					out entity)) return entity;
				return this.GetNctsShipmentConsignmentImpl();
			}
		}
		private NctsShipmentConsignment GetNctsShipmentConsignmentImpl() {
			// GetChild returns one NctsShipmentConsignment, not a list, and passes
			// DefaultQueryStrategy like the parent lookups do.
			return this.GetChild<NctsShipmentConsignment>(EntityRelations.AgentInventory_NctsShipmentConsignment, this.PersistenceManager.DefaultQueryStrategy);
		}
		#endregion
		#endregion
		
		#region Relation Method GetAgentInventoryDeclarations
		
		#region internal virtual ReadOnlyEntityList<AgentInventoryDeclaration> AgentInventoryDeclarations Property

		/// <summary>
		/// Internal, so only code in the same assembly can read it. It is a read-only child list,
		/// built the same way as AgentInventories.
		/// </summary>
		[RelationProperty("AgentInventory_AgentInventoryDeclaration", QueryDirection.ChildQuery)]
		internal virtual ReadOnlyEntityList<AgentInventoryDeclaration> AgentInventoryDeclarations {
			get {
				ReadOnlyEntityList<AgentInventoryDeclaration> entity;
				if (this.GetInterceptor<ReadOnlyEntityList<AgentInventoryDeclaration>>("AgentInventoryDeclarations",
					GetAgentInventoryDeclarationsImpl,
					out entity)) return entity;
				return this.GetAgentInventoryDeclarationsImpl();
			}
		}
		private ReadOnlyEntityList<AgentInventoryDeclaration> GetAgentInventoryDeclarationsImpl() {
			return this.GetManagedChildren<AgentInventoryDeclaration>(EntityRelations.AgentInventory_AgentInventoryDeclaration);
		}
		#endregion
		#endregion
		
		#region Relation Method GetJobAgentInventory
		
		#region internal virtual JobAgentInventory JobAgentInventory Property

		/// <summary>
		/// Internal and read-only: a single JobAgentInventory resolved with GetChild. It has no
		/// setter and writes no column of this row.
		/// </summary>
		[RelationProperty("AgentInventory_JobAgentInventory", QueryDirection.ParentQuery)]
		internal virtual JobAgentInventory JobAgentInventory {
			get {
				JobAgentInventory entity;
				if (this.GetInterceptor<JobAgentInventory>("JobAgentInventory",
					GetJobAgentInventoryImpl,
					out entity)) return entity;
				return this.GetJobAgentInventoryImpl();
			}
		}
		private JobAgentInventory GetJobAgentInventoryImpl() {
			return this.GetChild<JobAgentInventory>(EntityRelations.AgentInventory_JobAgentInventory, this.PersistenceManager.DefaultQueryStrategy);
		}
		#endregion
		#endregion
		
		#region Relation Method GetJobTaskStatusAgentInventory
		
		#region internal virtual JobTaskStatusAgentInventory JobTaskStatusAgentInventory Property

		/// <summary>
		/// Same shape as JobAgentInventory: internal, no setter, and one entity from GetChild
		/// through AgentInventory_JobTaskStatusAgentInventory.
		/// </summary>
		[RelationProperty("AgentInventory_JobTaskStatusAgentInventory", QueryDirection.ParentQuery)]
		internal virtual JobTaskStatusAgentInventory JobTaskStatusAgentInventory {
			get {
				JobTaskStatusAgentInventory entity;
				if (this.GetInterceptor<JobTaskStatusAgentInventory>("JobTaskStatusAgentInventory",
					GetJobTaskStatusAgentInventoryImpl,
					out entity)) return entity;
				return this.GetJobTaskStatusAgentInventoryImpl();
			}
		}
		private JobTaskStatusAgentInventory GetJobTaskStatusAgentInventoryImpl() {
			return this.GetChild<JobTaskStatusAgentInventory>(EntityRelations.AgentInventory_JobTaskStatusAgentInventory, this.PersistenceManager.DefaultQueryStrategy);
		}
		#endregion
		#endregion
		
		#region Relation Method GetAirCarrier
		
		#region public virtual AirCarrier AirCarrier Property

		/// <summary>
		/// The foreign key behind AirCarrier is CarrierID, not a column named after the property.
		/// The setter copies the carrier's AirCarrierIDColumn value into it.
		/// </summary>
		[RelationProperty("AirCarrier_AgentInventory", QueryDirection.ParentQuery)]
		public virtual AirCarrier AirCarrier {
			get {
				AirCarrier entity;
				if (this.GetInterceptor<AirCarrier>("AirCarrier",
					GetAirCarrierImpl,
					out entity)) return entity;
				return this.GetAirCarrierImpl();
			}
			set {
				if (!this.SetInterceptor("AirCarrier",
					value,
					SetAirCarrierImpl))
				{
						this.SetAirCarrierImpl(value);
				}
			}
		}
		private AirCarrier GetAirCarrierImpl() {
			return this.GetParent<AirCarrier>(EntityRelations.AirCarrier_AgentInventory, this.PersistenceManager.DefaultQueryStrategy);
		}
		private void SetAirCarrierImpl(AirCarrier value) {
			// Null clears CarrierID; otherwise CarrierID takes the value in the given carrier's
			// AirCarrierIDColumn.
			if (value == null) this.SetNull(CarrierIDColumn);
			else this.SetColumnValue(CarrierIDColumn, value, value.AirCarrierIDColumn);
			this.OnPropertyChanged(new PropertyChangedEventArgs("AirCarrier"));
		}
		#endregion
		#endregion
		
		#region Relation Method GetAgentInventoryCommunityHandlingCodes
		
		#region public virtual ReadOnlyEntityList<AgentInventoryCommunityHandlingCode> AgentInventoryCommunityHandlingCodes Property

		/// <summary>
		/// Public read-only child list of AgentInventoryCommunityHandlingCode rows. It is loaded
		/// through GetManagedChildren and cannot be replaced through this property.
		/// </summary>
		[RelationProperty("AgentInventory_AgentInventoryCommunityHandlingCode", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<AgentInventoryCommunityHandlingCode> AgentInventoryCommunityHandlingCodes {
			get {
				ReadOnlyEntityList<AgentInventoryCommunityHandlingCode> entity;
				if (this.GetInterceptor<ReadOnlyEntityList<AgentInventoryCommunityHandlingCode>>("AgentInventoryCommunityHandlingCodes",
					GetAgentInventoryCommunityHandlingCodesImpl,
					out entity)) return entity;
				return this.GetAgentInventoryCommunityHandlingCodesImpl();
			}
		}
		private ReadOnlyEntityList<AgentInventoryCommunityHandlingCode> GetAgentInventoryCommunityHandlingCodesImpl() {
			return this.GetManagedChildren<AgentInventoryCommunityHandlingCode>(EntityRelations.AgentInventory_AgentInventoryCommunityHandlingCode);
		}
		#endregion
		#endregion
		
		#region Relation Method GetAgentInventoryCdsDeclarations
		
		#region public virtual ReadOnlyEntityList<AgentInventoryCdsDeclaration> AgentInventoryCdsDeclarations Property

		/// <summary>
		/// Public child list of AgentInventoryCdsDeclaration rows, read through its own relation
		/// and separate from the internal AgentInventoryDeclarations list.
		/// </summary>
		[RelationProperty("AgentInventory_AgentInventoryCdsDeclaration", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<AgentInventoryCdsDeclaration> AgentInventoryCdsDeclarations {
			get {
				ReadOnlyEntityList<AgentInventoryCdsDeclaration> entity;
				if (this.GetInterceptor<ReadOnlyEntityList<AgentInventoryCdsDeclaration>>("AgentInventoryCdsDeclarations",
					GetAgentInventoryCdsDeclarationsImpl,
					out entity)) return entity;
				return this.GetAgentInventoryCdsDeclarationsImpl();
			}
		}
		private ReadOnlyEntityList<AgentInventoryCdsDeclaration> GetAgentInventoryCdsDeclarationsImpl() {
			return this.GetManagedChildren<AgentInventoryCdsDeclaration>(EntityRelations.AgentInventory_AgentInventoryCdsDeclaration);
		}
		#endregion
		#endregion
		#endregion

		#region virtual Properties



		#region AgentInventoryIDColumn
		/// <summary>
		/// Each column property forwards to the same-named column on TypedTable and is virtual. The
		/// Impl methods reach their column through these properties, so a derived override changes
		/// which DataColumn they use.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AgentInventoryIDColumn {
			get {
				return this.TypedTable.AgentInventoryIDColumn;
			}
		}
		/// <summary>
		/// Unique Id of the AgentInventory (Primary key).
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid AgentInventoryID {
			// Getter only: no member of this class assigns the key, although
			// AgentInventoryIDEntityColumn below is marked ReadWrite.
			get {
				Guid retVal;
				if (this.GetInterceptor<Guid>("AgentInventoryID",
					GetAgentInventoryIDImpl,
					out retVal)) return retVal;
				return this.GetAgentInventoryIDImpl();
			}
		}		
		private Guid GetAgentInventoryIDImpl() {
			// The false flag matches the plain Guid return type. The result is unboxed straight to
			// Guid, and unboxing null throws NullReferenceException, so this read expects the
			// column to hold a value.
			return (Guid)this.GetColumnValue(AgentInventoryIDColumn, typeof(Guid), false);
		}
		#endregion
		#region ErtsInventoryIDColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ErtsInventoryIDColumn {
			get {
				return this.TypedTable.ErtsInventoryIDColumn;
			}
		}
		/// <summary>
		/// Indentifier of the ERTS Inventory
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? ErtsInventoryID {
			get {
				Guid? retVal;
				if (this.GetInterceptor<Guid?>("ErtsInventoryID",
					GetErtsInventoryIDImpl,
					out retVal)) return retVal;
				return this.GetErtsInventoryIDImpl();
			}			
			set {
				if (!this.SetInterceptor("ErtsInventoryID", 
					value,
					SetErtsInventoryIDImpl))
				{
				 	this.SetErtsInventoryIDImpl(value);
				}
			}
		}		
		/// <summary>
		/// Nullable read: the flag is true and the cast target is Guid?, which accepts either a
		/// boxed Guid or null. The type argument stays typeof(Guid), the underlying type, here and
		/// in every nullable read below.
		/// </summary>
		private Guid? GetErtsInventoryIDImpl() {
			return (Guid?)this.GetColumnValue(ErtsInventoryIDColumn, typeof(Guid), true);
		}
		private void SetErtsInventoryIDImpl(Guid? value) {
			// Writes the raw key with no entity and no explicit OnPropertyChanged call, unlike the
			// ErtsInventory relation setter.
			this.SetColumnValue(ErtsInventoryIDColumn, value);
		}
		#endregion
		#region NominatedAgentIDColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn NominatedAgentIDColumn {
			get {
				return this.TypedTable.NominatedAgentIDColumn;
			}
		}
		/// <summary>
		/// Holds the key that the Agent relation setter writes. This property is a plain Guid, read
		/// with the nullable flag false; it is the only foreign key property in this class that is
		/// not nullable.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid NominatedAgentID {
			get {
				Guid retVal;
				if (this.GetInterceptor<Guid>("NominatedAgentID",
					GetNominatedAgentIDImpl,
					out retVal)) return retVal;
				return this.GetNominatedAgentIDImpl();
			}			
			set {
				if (!this.SetInterceptor("NominatedAgentID", 
					value,
					SetNominatedAgentIDImpl))
				{
				 	this.SetNominatedAgentIDImpl(value);
				}
			}
		}		
		private Guid GetNominatedAgentIDImpl() {
			// Unboxes directly to Guid, so, unlike the Guid? reads, it has no null result to hand
			// back.
			return (Guid)this.GetColumnValue(NominatedAgentIDColumn, typeof(Guid), false);
		}
		private void SetNominatedAgentIDImpl(Guid value) {
			this.SetColumnValue(NominatedAgentIDColumn, value);
		}
		#endregion
		#region ParentAirWaybillIdColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ParentAirWaybillIdColumn {
			get {
				return this.TypedTable.ParentAirWaybillIdColumn;
			}
		}
		/// <summary>
		/// The same column that the AgentInventory self-relation reads and writes. Assigning a Guid
		/// here re-points the parent row without going through that relation's setter.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? ParentAirWaybillId {
			get {
				Guid? retVal;
				if (this.GetInterceptor<Guid?>("ParentAirWaybillId",
					GetParentAirWaybillIdImpl,
					out retVal)) return retVal;
				return this.GetParentAirWaybillIdImpl();
			}			
			set {
				if (!this.SetInterceptor("ParentAirWaybillId", 
					value,
					SetParentAirWaybillIdImpl))
				{
				 	this.SetParentAirWaybillIdImpl(value);
				}
			}
		}		
		private Guid? GetParentAirWaybillIdImpl() {
			// Returns only the stored key, or null. Resolving that key to the parent row is done
			// by the AgentInventory property.
			return (Guid?)this.GetColumnValue(ParentAirWaybillIdColumn, typeof(Guid), true);
		}
		private void SetParentAirWaybillIdImpl(Guid? value) {
			this.SetColumnValue(ParentAirWaybillIdColumn, value);
		}
		#endregion
		#region OriginLocationIDColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn OriginLocationIDColumn {
			get {
				return this.TypedTable.OriginLocationIDColumn;
			}
		}
		/// <summary>
		/// Origin Location
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? OriginLocationID {
			get {
				Guid? retVal;
				if (this.GetInterceptor<Guid?>("OriginLocationID",
					GetOriginLocationIDImpl,
					out retVal)) return retVal;
				return this.GetOriginLocationIDImpl();
			}			
			set {
				if (!this.SetInterceptor("OriginLocationID", 
					value,
					SetOriginLocationIDImpl))
				{
				 	this.SetOriginLocationIDImpl(value);
				}
			}
		}		
		/// <summary>
		/// Returns the key that OriginUnLocation writes; it does not load the location.
		/// </summary>
		private Guid? GetOriginLocationIDImpl() {
			return (Guid?)this.GetColumnValue(OriginLocationIDColumn, typeof(Guid), true);
		}
		private void SetOriginLocationIDImpl(Guid? value) {
			// Setting null here and setting OriginUnLocation to null both act on
			// OriginLocationIDColumn; this path goes through SetColumnValue, the relation path
			// through SetNull.
			this.SetColumnValue(OriginLocationIDColumn, value);
		}
		#endregion
		#region DestinationLocationIDColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DestinationLocationIDColumn {
			get {
				return this.TypedTable.DestinationLocationIDColumn;
			}
		}
		/// <summary>
		/// Destination Location
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? DestinationLocationID {
			get {
				Guid? retVal;
				if (this.GetInterceptor<Guid?>("DestinationLocationID",
					GetDestinationLocationIDImpl,
					out retVal)) return retVal;
				return this.GetDestinationLocationIDImpl();
			}			
			set {
				if (!this.SetInterceptor("DestinationLocationID", 
					value,
					SetDestinationLocationIDImpl))
				{
				 	this.SetDestinationLocationIDImpl(value);
				}
			}
		}		
		/// <summary>
		/// Reads the key that DestinationUnLocation writes, unboxed to Guid? with the nullable flag
		/// true.
		/// </summary>
		private Guid? GetDestinationLocationIDImpl() {
			return (Guid?)this.GetColumnValue(DestinationLocationIDColumn, typeof(Guid), true);
		}
		private void SetDestinationLocationIDImpl(Guid? value) {
			this.SetColumnValue(DestinationLocationIDColumn, value);
		}
		#endregion
		#region ReceiptLocationIDColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ReceiptLocationIDColumn {
			get {
				return this.TypedTable.ReceiptLocationIDColumn;
			}
		}
		/// <summary>
		/// Receipt Location
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? ReceiptLocationID {
			get {
				Guid? retVal;
				if (this.GetInterceptor<Guid?>("ReceiptLocationID",
					GetReceiptLocationIDImpl,
					out retVal)) return retVal;
				return this.GetReceiptLocationIDImpl();
			}			
			set {
				if (!this.SetInterceptor("ReceiptLocationID", 
					value,
					SetReceiptLocationIDImpl))
				{
				 	this.SetReceiptLocationIDImpl(value);
				}
			}
		}		
		/// <summary>
		/// Reads the key behind ReceiptUnLocation. That relation's string lacks the Receipt prefix,
		/// but the column itself is ReceiptLocationID.
		/// </summary>
		private Guid? GetReceiptLocationIDImpl() {
			return (Guid?)this.GetColumnValue(ReceiptLocationIDColumn, typeof(Guid), true);
		}
		private void SetReceiptLocationIDImpl(Guid? value) {
			this.SetColumnValue(ReceiptLocationIDColumn, value);
		}
		#endregion
		#region ShedIDColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ShedIDColumn {
			get {
				return this.TypedTable.ShedIDColumn;
			}
		}
		[DBDataType(typeof(Guid))]
		public virtual Guid? ShedID {
			get {
				Guid? retVal;
				if (this.GetInterceptor<Guid?>("ShedID",
					GetShedIDImpl,
					out retVal)) return retVal;
				return this.GetShedIDImpl();
			}			
			set {
				if (!this.SetInterceptor("ShedID", 
					value,
					SetShedIDImpl))
				{
				 	this.SetShedIDImpl(value);
				}
			}
		}		
		/// <summary>
		/// Nullable, like every foreign key column in this class except NominatedAgentID.
		/// </summary>
		private Guid? GetShedIDImpl() {
			return (Guid?)this.GetColumnValue(ShedIDColumn, typeof(Guid), true);
		}
		private void SetShedIDImpl(Guid? value) {
			this.SetColumnValue(ShedIDColumn, value);
		}
		#endregion
		#region CarrierIDColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CarrierIDColumn {
			get {
				return this.TypedTable.CarrierIDColumn;
			}
		}
		[DBDataType(typeof(Guid))]
		public virtual Guid? CarrierID {
			get {
				Guid? retVal;
				if (this.GetInterceptor<Guid?>("CarrierID",
					GetCarrierIDImpl,
					out retVal)) return retVal;
				return this.GetCarrierIDImpl();
			}			
			set {
				if (!this.SetInterceptor("CarrierID", 
					value,
					SetCarrierIDImpl))
				{
				 	this.SetCarrierIDImpl(value);
				}
			}
		}		
		/// <summary>
		/// CarrierID is the column behind the AirCarrier relation; the names differ, but the column
		/// is the same.
		/// </summary>
		private Guid? GetCarrierIDImpl() {
			return (Guid?)this.GetColumnValue(CarrierIDColumn, typeof(Guid), true);
		}
		private void SetCarrierIDImpl(Guid? value) {
			this.SetColumnValue(CarrierIDColumn, value);
		}
		#endregion
		#region SdcCodeIDColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SdcCodeIDColumn {
			get {
				return this.TypedTable.SdcCodeIDColumn;
			}
		}
		[DBDataType(typeof(Guid))]
		public virtual Guid? SdcCodeID {
			get {
				Guid? retVal;
				if (this.GetInterceptor<Guid?>("SdcCodeID",
					GetSdcCodeIDImpl,
					out retVal)) return retVal;
				return this.GetSdcCodeIDImpl();
			}			
			set {
				if (!this.SetInterceptor("SdcCodeID", 
					value,
					SetSdcCodeIDImpl))
				{
				 	this.SetSdcCodeIDImpl(value);
				}
			}
		}		
		/// <summary>
		/// Reads the key behind the SdcCode relation, with the nullable flag true.
		/// </summary>
		private Guid? GetSdcCodeIDImpl() {
			return (Guid?)this.GetColumnValue(SdcCodeIDColumn, typeof(Guid), true);
		}
		private void SetSdcCodeIDImpl(Guid? value) {
			this.SetColumnValue(SdcCodeIDColumn, value);
		}
		#endregion
		#region InventoryStatusIDColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn InventoryStatusIDColumn {
			get {
				return this.TypedTable.InventoryStatusIDColumn;
			}
		}
		[DBDataType(typeof(Guid))]
		public virtual Guid? InventoryStatusID {
			get {
				Guid? retVal;
				if (this.GetInterceptor<Guid?>("InventoryStatusID",
					GetInventoryStatusIDImpl,
					out retVal)) return retVal;
				return this.GetInventoryStatusIDImpl();
			}			
			set {
				if (!this.SetInterceptor("InventoryStatusID", 
					value,
					SetInventoryStatusIDImpl))
				{
				 	this.SetInventoryStatusIDImpl(value);
				}
			}
		}		
		/// <summary>
		/// Reads the key behind the InventoryStatus relation. CustomsStatusID below is a separate
		/// column for a separate relation.
		/// </summary>
		private Guid? GetInventoryStatusIDImpl() {
			return (Guid?)this.GetColumnValue(InventoryStatusIDColumn, typeof(Guid), true);
		}
		private void SetInventoryStatusIDImpl(Guid? value) {
			this.SetColumnValue(InventoryStatusIDColumn, value);
		}
		#endregion
		#region CustomsStatusIDColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CustomsStatusIDColumn {
			get {
				return this.TypedTable.CustomsStatusIDColumn;
			}
		}
		[DBDataType(typeof(Guid))]
		public virtual Guid? CustomsStatusID {
			get {
				Guid? retVal;
				if (this.GetInterceptor<Guid?>("CustomsStatusID",
					GetCustomsStatusIDImpl,
					out retVal)) return retVal;
				return this.GetCustomsStatusIDImpl();
			}			
			set {
				if (!this.SetInterceptor("CustomsStatusID", 
					value,
					SetCustomsStatusIDImpl))
				{
				 	this.SetCustomsStatusIDImpl(value);
				}
			}
		}		
		/// <summary>
		/// Reads the key behind CustomsStatus; a null here means the CustomsStatus getter has no
		/// key to resolve.
		/// </summary>
		private Guid? GetCustomsStatusIDImpl() {
			return (Guid?)this.GetColumnValue(CustomsStatusIDColumn, typeof(Guid), true);
		}
		private void SetCustomsStatusIDImpl(Guid? value) {
			this.SetColumnValue(CustomsStatusIDColumn, value);
		}
		#endregion
		#region RenominateToAgentIDColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RenominateToAgentIDColumn {
			get {
				return this.TypedTable.RenominateToAgentIDColumn;
			}
		}
		[DBDataType(typeof(Guid))]
		public virtual Guid? RenominateToAgentID {
			get {
				Guid? retVal;
				if (this.GetInterceptor<Guid?>("RenominateToAgentID",
					GetRenominateToAgentIDImpl,
					out retVal)) return retVal;
				return this.GetRenominateToAgentIDImpl();
			}			
			set {
				if (!this.SetInterceptor("RenominateToAgentID", 
					value,
					SetRenominateToAgentIDImpl))
				{
				 	this.SetRenominateToAgentIDImpl(value);
				}
			}
		}		
		/// <summary>
		/// Reads the key behind RenominateToAgent. Unlike NominatedAgentID, it is nullable and is
		/// read with the flag true.
		/// </summary>
		private Guid? GetRenominateToAgentIDImpl() {
			return (Guid?)this.GetColumnValue(RenominateToAgentIDColumn, typeof(Guid), true);
		}
		private void SetRenominateToAgentIDImpl(Guid? value) {
			this.SetColumnValue(RenominateToAgentIDColumn, value);
		}
		#endregion
		#region AirWaybillPrefixColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AirWaybillPrefixColumn {
			get {
				return this.TypedTable.AirWaybillPrefixColumn;
			}
		}
		/// <summary>
		/// House waybill prefix
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(3)]
		public virtual string AirWaybillPrefix {
			get {
				string retVal;
				if (this.GetInterceptor<string>("AirWaybillPrefix",
					GetAirWaybillPrefixImpl,
					out retVal)) return retVal;
				return this.GetAirWaybillPrefixImpl();
			}			
			set {
				if (!this.SetInterceptor("AirWaybillPrefix", 
					value,
					SetAirWaybillPrefixImpl))
				{
				 	this.SetAirWaybillPrefixImpl(value);
				}
			}
		}		
		/// <summary>
		/// String reads pass the nullable flag true and cast with (string), which yields null for a
		/// null result, so callers must allow for a null prefix.
		/// </summary>
		private string GetAirWaybillPrefixImpl() {
			return (string)this.GetColumnValue(AirWaybillPrefixColumn, typeof(string), true);
		}
		/// <summary>
		/// Passes the value on as given: this setter checks neither the MaxTextLength of 3 nor
		/// null, so a four-character prefix such as 1234 still reaches SetColumnValue.
		/// </summary>
		private void SetAirWaybillPrefixImpl(string value) {
			this.SetColumnValue(AirWaybillPrefixColumn, value);
		}
		#endregion
		#region AirWaybillMasterColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AirWaybillMasterColumn {
			get {
				return this.TypedTable.AirWaybillMasterColumn;
			}
		}
		/// <summary>
		/// Master number after the dash.
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(8)]
		public virtual string AirWaybillMaster {
			get {
				string retVal;
				if (this.GetInterceptor<string>("AirWaybillMaster",
					GetAirWaybillMasterImpl,
					out retVal)) return retVal;
				return this.GetAirWaybillMasterImpl();
			}			
			set {
				if (!this.SetInterceptor("AirWaybillMaster", 
					value,
					SetAirWaybillMasterImpl))
				{
				 	this.SetAirWaybillMasterImpl(value);
				}
			}
		}		
		private string GetAirWaybillMasterImpl() {
			return (string)this.GetColumnValue(AirWaybillMasterColumn, typeof(string), true);
		}
		/// <summary>
		/// MaxTextLength is 8: a value such as 12345678 is at the limit, and 123456789 is one over.
		/// This setter forwards either one unchanged.
		/// </summary>
		private void SetAirWaybillMasterImpl(string value) {
			this.SetColumnValue(AirWaybillMasterColumn, value);
		}
		#endregion
		#region AirWaybillHouseColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AirWaybillHouseColumn {
			get {
				return this.TypedTable.AirWaybillHouseColumn;
			}
		}
		/// <summary>
		/// House number after the dash.
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(8)]
		public virtual string AirWaybillHouse {
			get {
				string retVal;
				if (this.GetInterceptor<string>("AirWaybillHouse",
					GetAirWaybillHouseImpl,
					out retVal)) return retVal;
				return this.GetAirWaybillHouseImpl();
			}			
			set {
				if (!this.SetInterceptor("AirWaybillHouse", 
					value,
					SetAirWaybillHouseImpl))
				{
				 	this.SetAirWaybillHouseImpl(value);
				}
			}
		}		
		private string GetAirWaybillHouseImpl() {
			return (string)this.GetColumnValue(AirWaybillHouseColumn, typeof(string), true);
		}
		/// <summary>
		/// Same 8-character limit as AirWaybillMaster, and likewise not checked in this setter.
		/// </summary>
		private void SetAirWaybillHouseImpl(string value) {
			this.SetColumnValue(AirWaybillHouseColumn, value);
		}
		#endregion
		#region AirWaybillSplitReferenceColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AirWaybillSplitReferenceColumn {
			get {
				return this.TypedTable.AirWaybillSplitReferenceColumn;
			}
		}
		/// <summary>
		/// for future use
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(2)]
		public virtual string AirWaybillSplitReference {
			get {
				string retVal;
				if (this.GetInterceptor<string>("AirWaybillSplitReference",
					GetAirWaybillSplitReferenceImpl,
					out retVal)) return retVal;
				return this.GetAirWaybillSplitReferenceImpl();
			}			
			set {
				if (!this.SetInterceptor("AirWaybillSplitReference", 
					value,
					SetAirWaybillSplitReferenceImpl))
				{
				 	this.SetAirWaybillSplitReferenceImpl(value);
				}
			}
		}		
		private string GetAirWaybillSplitReferenceImpl() {
			return (string)this.GetColumnValue(AirWaybillSplitReferenceColumn, typeof(string), true);
		}
		/// <summary>
		/// MaxTextLength is 2, the shortest limit in the class; the setter forwards the value
		/// without checking it.
		/// </summary>
		private void SetAirWaybillSplitReferenceImpl(string value) {
			this.SetColumnValue(AirWaybillSplitReferenceColumn, value);
		}
		#endregion
		#region FlightNumberColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn FlightNumberColumn {
			get {
				return this.TypedTable.FlightNumberColumn;
			}
		}
		/// <summary>
		/// Flight Number
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(5)]
		public virtual string FlightNumber {
			get {
				string retVal;
				if (this.GetInterceptor<string>("FlightNumber",
					GetFlightNumberImpl,
					out retVal)) return retVal;
				return this.GetFlightNumberImpl();
			}			
			set {
				if (!this.SetInterceptor("FlightNumber", 
					value,
					SetFlightNumberImpl))
				{
				 	this.SetFlightNumberImpl(value);
				}
			}
		}		
		private string GetFlightNumberImpl() {
			return (string)this.GetColumnValue(FlightNumberColumn, typeof(string), true);
		}
		/// <summary>
		/// MaxTextLength is 5. FlightDate below is a separate nullable column, so the two are set
		/// independently.
		/// </summary>
		private void SetFlightNumberImpl(string value) {
			this.SetColumnValue(FlightNumberColumn, value);
		}
		#endregion
		#region FlightDateColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn FlightDateColumn {
			get {
				return this.TypedTable.FlightDateColumn;
			}
		}
		/// <summary>
		/// Date of the flight
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? FlightDate {
			get {
				DateTime? retVal;
				if (this.GetInterceptor<DateTime?>("FlightDate",
					GetFlightDateImpl,
					out retVal)) return retVal;
				return this.GetFlightDateImpl();
			}			
			set {
				if (!this.SetInterceptor("FlightDate", 
					value,
					SetFlightDateImpl))
				{
				 	this.SetFlightDateImpl(value);
				}
			}
		}		
		private DateTime? GetFlightDateImpl() {
			// The type argument is the underlying DateTime while the cast goes to DateTime?, so a
			// null result becomes a DateTime? without a value instead of throwing.
			return (DateTime?)this.GetColumnValue(FlightDateColumn, typeof(DateTime), true);
		}
		private void SetFlightDateImpl(DateTime? value) {
			this.SetColumnValue(FlightDateColumn, value);
		}
		#endregion
		#region IsMasterColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn IsMasterColumn {
			get {
				return this.TypedTable.IsMasterColumn;
			}
		}
		/// <summary>
		/// Are we sending either MAWB or HAWB?
		/// </summary>
		[DBDataType(typeof(bool))]
		public virtual bool? IsMaster {
			// Three-valued: true, false or null. C# will not accept row.IsMaster alone as an if
			// condition, so callers write IsMaster == true or GetValueOrDefault(), which turns
			// null into false.
			get {
				bool? retVal;
				if (this.GetInterceptor<bool?>("IsMaster",
					GetIsMasterImpl,
					out retVal)) return retVal;
				return this.GetIsMasterImpl();
			}			
			set {
				if (!this.SetInterceptor("IsMaster", 
					value,
					SetIsMasterImpl))
				{
				 	this.SetIsMasterImpl(value);
				}
			}
		}		
		private bool? GetIsMasterImpl() {
			return (bool?)this.GetColumnValue(IsMasterColumn, typeof(bool), true);
		}
		private void SetIsMasterImpl(bool? value) {
			this.SetColumnValue(IsMasterColumn, value);
		}
		#endregion
		#region PiecesExpectedColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PiecesExpectedColumn {
			get {
				return this.TypedTable.PiecesExpectedColumn;
			}
		}
		/// <summary>
		/// Number of Parcels as declared by the Agent
		/// </summary>
		[DBDataType(typeof(int))]
		public virtual int? PiecesExpected {
			get {
				int? retVal;
				if (this.GetInterceptor<int?>("PiecesExpected",
					GetPiecesExpectedImpl,
					out retVal)) return retVal;
				return this.GetPiecesExpectedImpl();
			}			
			set {
				if (!this.SetInterceptor("PiecesExpected", 
					value,
					SetPiecesExpectedImpl))
				{
				 	this.SetPiecesExpectedImpl(value);
				}
			}
		}		
		/// <summary>
		/// Nullable int, read with the flag true; PiecesRecieved below is a separate, non-nullable
		/// column.
		/// </summary>
		private int? GetPiecesExpectedImpl() {
			return (int?)this.GetColumnValue(PiecesExpectedColumn, typeof(int), true);
		}
		private void SetPiecesExpectedImpl(int? value) {
			this.SetColumnValue(PiecesExpectedColumn, value);
		}
		#endregion
		#region PiecesRecievedColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PiecesRecievedColumn {
			get {
				return this.TypedTable.PiecesRecievedColumn;
			}
		}
		/// <summary>
		/// Number of Parcels Recieved (Actual)
		/// </summary>
		[DBDataType(typeof(int))]
		public virtual int PiecesRecieved {
			get {
				int retVal;
				if (this.GetInterceptor<int>("PiecesRecieved",
					GetPiecesRecievedImpl,
					out retVal)) return retVal;
				return this.GetPiecesRecievedImpl();
			}			
			set {
				if (!this.SetInterceptor("PiecesRecieved", 
					value,
					SetPiecesRecievedImpl))
				{
				 	this.SetPiecesRecievedImpl(value);
				}
			}
		}		
		/// <summary>
		/// Non-nullable int, read with the flag false. Nothing in this class compares it with
		/// PiecesExpected, so values such as 5 expected and 7 received are both kept as given.
		/// </summary>
		private int GetPiecesRecievedImpl() {
			return (int)this.GetColumnValue(PiecesRecievedColumn, typeof(int), false);
		}
		private void SetPiecesRecievedImpl(int value) {
			this.SetColumnValue(PiecesRecievedColumn, value);
		}
		#endregion
		#region GrossWeightColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn GrossWeightColumn {
			get {
				return this.TypedTable.GrossWeightColumn;
			}
		}
		/// <summary>
		/// Declared Gross Weight
		/// </summary>
		[DBDataType(typeof(decimal))]
		public virtual decimal? GrossWeight {
			get {
				decimal? retVal;
				if (this.GetInterceptor<decimal?>("GrossWeight",
					GetGrossWeightImpl,
					out retVal)) return retVal;
				return this.GetGrossWeightImpl();
			}			
			set {
				if (!this.SetInterceptor("GrossWeight", 
					value,
					SetGrossWeightImpl))
				{
				 	this.SetGrossWeightImpl(value);
				}
			}
		}		
		private decimal? GetGrossWeightImpl() {
			// decimal?, read with the flag true; no rounding or unit conversion happens in this
			// class.
			return (decimal?)this.GetColumnValue(GrossWeightColumn, typeof(decimal), true);
		}
		private void SetGrossWeightImpl(decimal? value) {
			this.SetColumnValue(GrossWeightColumn, value);
		}
		#endregion
		#region GoodsDescriptionColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn GoodsDescriptionColumn {
			get {
				return this.TypedTable.GoodsDescriptionColumn;
			}
		}
		[DBDataType(typeof(string))]
		[MaxTextLength(20)]
		public virtual string GoodsDescription {
			get {
				string retVal;
				if (this.GetInterceptor<string>("GoodsDescription",
					GetGoodsDescriptionImpl,
					out retVal)) return retVal;
				return this.GetGoodsDescriptionImpl();
			}			
			set {
				if (!this.SetInterceptor("GoodsDescription", 
					value,
					SetGoodsDescriptionImpl))
				{
				 	this.SetGoodsDescriptionImpl(value);
				}
			}
		}		
		private string GetGoodsDescriptionImpl() {
			return (string)this.GetColumnValue(GoodsDescriptionColumn, typeof(string), true);
		}
		private void SetGoodsDescriptionImpl(string value) {
			// MaxTextLength is 20, the same as CustomsSummaryText; this setter does not check it.
			this.SetColumnValue(GoodsDescriptionColumn, value);
		}
		#endregion
		#region Status1SetColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn Status1SetColumn {
			get {
				return this.TypedTable.Status1SetColumn;
			}
		}
		/// <summary>
		/// Indicates when access to the shipment was gained
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? Status1Set {
			get {
				DateTime? retVal;
				if (this.GetInterceptor<DateTime?>("Status1Set",
					GetStatus1SetImpl,
					out retVal)) return retVal;
				return this.GetStatus1SetImpl();
			}			
			set {
				if (!this.SetInterceptor("Status1Set", 
					value,
					SetStatus1SetImpl))
				{
				 	this.SetStatus1SetImpl(value);
				}
			}
		}		
		/// <summary>
		/// Typed DateTime?, while Status2Set below is bool?, so the two similarly named columns
		/// hold different kinds of value.
		/// </summary>
		private DateTime? GetStatus1SetImpl() {
			return (DateTime?)this.GetColumnValue(Status1SetColumn, typeof(DateTime), true);
		}
		private void SetStatus1SetImpl(DateTime? value) {
			this.SetColumnValue(Status1SetColumn, value);
		}
		#endregion
		#region Status2SetColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn Status2SetColumn {
			get {
				return this.TypedTable.Status2SetColumn;
			}
		}
		/// <summary>
		/// For future use
		/// </summary>
		[DBDataType(typeof(bool))]
		public virtual bool? Status2Set {
			get {
				bool? retVal;
				if (this.GetInterceptor<bool?>("Status2Set",
					GetStatus2SetImpl,
					out retVal)) return retVal;
				return this.GetStatus2SetImpl();
			}			
			set {
				if (!this.SetInterceptor("Status2Set", 
					value,
					SetStatus2SetImpl))
				{
				 	this.SetStatus2SetImpl(value);
				}
			}
		}		
		/// <summary>
		/// bool?, read with the flag true, so it has three states, like IsMaster.
		/// </summary>
		private bool? GetStatus2SetImpl() {
			return (bool?)this.GetColumnValue(Status2SetColumn, typeof(bool), true);
		}
		private void SetStatus2SetImpl(bool? value) {
			this.SetColumnValue(Status2SetColumn, value);
		}
		#endregion
		#region CcsCreationTimeColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CcsCreationTimeColumn {
			get {
				return this.TypedTable.CcsCreationTimeColumn;
			}
		}
		/// <summary>
		/// Time the CCS message was deemed to be been created.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? CcsCreationTime {
			get {
				DateTime? retVal;
				if (this.GetInterceptor<DateTime?>("CcsCreationTime",
					GetCcsCreationTimeImpl,
					out retVal)) return retVal;
				return this.GetCcsCreationTimeImpl();
			}			
			set {
				if (!this.SetInterceptor("CcsCreationTime", 
					value,
					SetCcsCreationTimeImpl))
				{
				 	this.SetCcsCreationTimeImpl(value);
				}
			}
		}		
		/// <summary>
		/// DateTime?, read with the flag true. This class never derives it; it only passes values
		/// through.
		/// </summary>
		private DateTime? GetCcsCreationTimeImpl() {
			return (DateTime?)this.GetColumnValue(CcsCreationTimeColumn, typeof(DateTime), true);
		}
		private void SetCcsCreationTimeImpl(DateTime? value) {
			this.SetColumnValue(CcsCreationTimeColumn, value);
		}
		#endregion
		#region CustomsSummaryTextColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CustomsSummaryTextColumn {
			get {
				return this.TypedTable.CustomsSummaryTextColumn;
			}
		}
		/// <summary>
		/// Customs Summary Text
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(20)]
		public virtual string CustomsSummaryText {
			get {
				string retVal;
				if (this.GetInterceptor<string>("CustomsSummaryText",
					GetCustomsSummaryTextImpl,
					out retVal)) return retVal;
				return this.GetCustomsSummaryTextImpl();
			}			
			set {
				if (!this.SetInterceptor("CustomsSummaryText", 
					value,
					SetCustomsSummaryTextImpl))
				{
				 	this.SetCustomsSummaryTextImpl(value);
				}
			}
		}		
		/// <summary>
		/// Nullable string limited to 20 characters by MaxTextLength. CustomsSummaryTime below is a
		/// separate column, and neither setter touches the other.
		/// </summary>
		private string GetCustomsSummaryTextImpl() {
			return (string)this.GetColumnValue(CustomsSummaryTextColumn, typeof(string), true);
		}
		private void SetCustomsSummaryTextImpl(string value) {
			this.SetColumnValue(CustomsSummaryTextColumn, value);
		}
		#endregion
		#region CustomsSummaryTimeColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CustomsSummaryTimeColumn {
			get {
				return this.TypedTable.CustomsSummaryTimeColumn;
			}
		}
		/// <summary>
		/// Datetime when customs summary declaration has been recieved by Customs. Set by Monitor
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? CustomsSummaryTime {
			get {
				DateTime? retVal;
				if (this.GetInterceptor<DateTime?>("CustomsSummaryTime",
					GetCustomsSummaryTimeImpl,
					out retVal)) return retVal;
				return this.GetCustomsSummaryTimeImpl();
			}			
			set {
				if (!this.SetInterceptor("CustomsSummaryTime", 
					value,
					SetCustomsSummaryTimeImpl))
				{
				 	this.SetCustomsSummaryTimeImpl(value);
				}
			}
		}		
		/// <summary>
		/// Plain nullable DateTime read; nothing in this class assigns it automatically.
		/// </summary>
		private DateTime? GetCustomsSummaryTimeImpl() {
			return (DateTime?)this.GetColumnValue(CustomsSummaryTimeColumn, typeof(DateTime), true);
		}
		private void SetCustomsSummaryTimeImpl(DateTime? value) {
			this.SetColumnValue(CustomsSummaryTimeColumn, value);
		}
		#endregion
		#region AgentReferenceColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AgentReferenceColumn {
			get {
				return this.TypedTable.AgentReferenceColumn;
			}
		}
		/// <summary>
		/// Client reference used for query requests
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(8)]
		public virtual string AgentReference {
			get {
				string retVal;
				if (this.GetInterceptor<string>("AgentReference",
					GetAgentReferenceImpl,
					out retVal)) return retVal;
				return this.GetAgentReferenceImpl();
			}			
			set {
				if (!this.SetInterceptor("AgentReference", 
					value,
					SetAgentReferenceImpl))
				{
				 	this.SetAgentReferenceImpl(value);
				}
			}
		}		
		/// <summary>
		/// MaxTextLength is 8, the same as AirWaybillMaster and AirWaybillHouse, and it is not
		/// checked here.
		/// </summary>
		private string GetAgentReferenceImpl() {
			return (string)this.GetColumnValue(AgentReferenceColumn, typeof(string), true);
		}
		private void SetAgentReferenceImpl(string value) {
			this.SetColumnValue(AgentReferenceColumn, value);
		}
		#endregion
		#region StatusTimeColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn StatusTimeColumn {
			get {
				return this.TypedTable.StatusTimeColumn;
			}
		}
		/// <summary>
		/// Declaration date and time defined by the parent Air WayBill
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? StatusTime {
			get {
				DateTime? retVal;
				if (this.GetInterceptor<DateTime?>("StatusTime",
					GetStatusTimeImpl,
					out retVal)) return retVal;
				return this.GetStatusTimeImpl();
			}			
			set {
				if (!this.SetInterceptor("StatusTime", 
					value,
					SetStatusTimeImpl))
				{
				 	this.SetStatusTimeImpl(value);
				}
			}
		}		
		private DateTime? GetStatusTimeImpl() {
			// Returns whatever is stored on this row; this class does no lookup to another row for
			// it.
			return (DateTime?)this.GetColumnValue(StatusTimeColumn, typeof(DateTime), true);
		}
		private void SetStatusTimeImpl(DateTime? value) {
			this.SetColumnValue(StatusTimeColumn, value);
		}
		#endregion
		#region IsPreArrivalColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn IsPreArrivalColumn {
			get {
				return this.TypedTable.IsPreArrivalColumn;
			}
		}
		/// <summary>
		/// Determines whether the declaration has been marked as a Pre-Arrival declaration.
		/// </summary>
		[DBDataType(typeof(bool))]
		public virtual bool? IsPreArrival {
			get {
				bool? retVal;
				if (this.GetInterceptor<bool?>("IsPreArrival",
					GetIsPreArrivalImpl,
					out retVal)) return retVal;
				return this.GetIsPreArrivalImpl();
			}			
			set {
				if (!this.SetInterceptor("IsPreArrival", 
					value,
					SetIsPreArrivalImpl))
				{
				 	this.SetIsPreArrivalImpl(value);
				}
			}
		}		
		/// <summary>
		/// IsPreArrival is bool?, while IsAgentPrearrival below is plain bool, so only this one can
		/// be null.
		/// </summary>
		private bool? GetIsPreArrivalImpl() {
			return (bool?)this.GetColumnValue(IsPreArrivalColumn, typeof(bool), true);
		}
		private void SetIsPreArrivalImpl(bool? value) {
			this.SetColumnValue(IsPreArrivalColumn, value);
		}
		#endregion
		#region IsAgentPrearrivalColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn IsAgentPrearrivalColumn {
			get {
				return this.TypedTable.IsAgentPrearrivalColumn;
			}
		}
		/// <summary>
		/// Indicates whether the declaration is a standard or prearrival declaration
		/// </summary>
		[DBDataType(typeof(bool))]
		public virtual bool IsAgentPrearrival {
			get {
				bool retVal;
				if (this.GetInterceptor<bool>("IsAgentPrearrival",
					GetIsAgentPrearrivalImpl,
					out retVal)) return retVal;
				return this.GetIsAgentPrearrivalImpl();
			}			
			set {
				if (!this.SetInterceptor("IsAgentPrearrival", 
					value,
					SetIsAgentPrearrivalImpl))
				{
				 	this.SetIsAgentPrearrivalImpl(value);
				}
			}
		}		
		private bool GetIsAgentPrearrivalImpl() {
			// Plain bool with the flag false: the unboxing cast to bool throws if the result is
			// null, so this read expects the column to be filled.
			return (bool)this.GetColumnValue(IsAgentPrearrivalColumn, typeof(bool), false);
		}
		private void SetIsAgentPrearrivalImpl(bool value) {
			this.SetColumnValue(IsAgentPrearrivalColumn, value);
		}
		#endregion
		#region IsDeletedColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn IsDeletedColumn {
			get {
				return this.TypedTable.IsDeletedColumn;
			}
		}
		/// <summary>
		/// Denotes whether the record relates to a deleted entry
		/// </summary>
		[DBDataType(typeof(bool))]
		public virtual bool IsDeleted {
			get {
				bool retVal;
				if (this.GetInterceptor<bool>("IsDeleted",
					GetIsDeletedImpl,
					out retVal)) return retVal;
				return this.GetIsDeletedImpl();
			}			
			set {
				if (!this.SetInterceptor("IsDeleted", 
					value,
					SetIsDeletedImpl))
				{
				 	this.SetIsDeletedImpl(value);
				}
			}
		}		
		/// <summary>
		/// Plain bool. Setting it only writes the column, and nothing in this class excludes rows
		/// where it is true.
		/// </summary>
		private bool GetIsDeletedImpl() {
			return (bool)this.GetColumnValue(IsDeletedColumn, typeof(bool), false);
		}
		private void SetIsDeletedImpl(bool value) {
			this.SetColumnValue(IsDeletedColumn, value);
		}
		#endregion
		#region FinalisedColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn FinalisedColumn {
			get {
				return this.TypedTable.FinalisedColumn;
			}
		}
		/// <summary>
		/// Demonstrates whether a declaration has been finalised.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? Finalised {
			get {
				DateTime? retVal;
				if (this.GetInterceptor<DateTime?>("Finalised",
					GetFinalisedImpl,
					out retVal)) return retVal;
				return this.GetFinalisedImpl();
			}			
			set {
				if (!this.SetInterceptor("Finalised", 
					value,
					SetFinalisedImpl))
				{
				 	this.SetFinalisedImpl(value);
				}
			}
		}		
		/// <summary>
		/// Typed DateTime?, not bool, so callers test it with HasValue or compare the timestamp
		/// instead of treating it as a flag.
		/// </summary>
		private DateTime? GetFinalisedImpl() {
			return (DateTime?)this.GetColumnValue(FinalisedColumn, typeof(DateTime), true);
		}
		private void SetFinalisedImpl(DateTime? value) {
			this.SetColumnValue(FinalisedColumn, value);
		}
		#endregion
		#region CreatedOnColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CreatedOnColumn {
			get {
				return this.TypedTable.CreatedOnColumn;
			}
		}
		[DBDataType(typeof(DateTime))]
		public virtual DateTime CreatedOn {
			get {
				DateTime retVal;
				if (this.GetInterceptor<DateTime>("CreatedOn",
					GetCreatedOnImpl,
					out retVal)) return retVal;
				return this.GetCreatedOnImpl();
			}			
			set {
				if (!this.SetInterceptor("CreatedOn", 
					value,
					SetCreatedOnImpl))
				{
				 	this.SetCreatedOnImpl(value);
				}
			}
		}		
		/// <summary>
		/// Non-nullable DateTime with the flag false, like CreatedBy; ModifiedOn and ModifiedBy
		/// below are their nullable counterparts.
		/// </summary>
		private DateTime GetCreatedOnImpl() {
			return (DateTime)this.GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
		}
		private void SetCreatedOnImpl(DateTime value) {
			this.SetColumnValue(CreatedOnColumn, value);
		}
		#endregion
		#region CreatedByColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CreatedByColumn {
			get {
				return this.TypedTable.CreatedByColumn;
			}
		}
		[DBDataType(typeof(Guid))]
		public virtual Guid CreatedBy {
			get {
				Guid retVal;
				if (this.GetInterceptor<Guid>("CreatedBy",
					GetCreatedByImpl,
					out retVal)) return retVal;
				return this.GetCreatedByImpl();
			}			
			set {
				if (!this.SetInterceptor("CreatedBy", 
					value,
					SetCreatedByImpl))
				{
				 	this.SetCreatedByImpl(value);
				}
			}
		}		
		private Guid GetCreatedByImpl() {
			// Plain Guid with the flag false; no member here assigns it automatically.
			return (Guid)this.GetColumnValue(CreatedByColumn, typeof(Guid), false);
		}
		private void SetCreatedByImpl(Guid value) {
			this.SetColumnValue(CreatedByColumn, value);
		}
		#endregion
		#region ModifiedOnColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ModifiedOnColumn {
			get {
				return this.TypedTable.ModifiedOnColumn;
			}
		}
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? ModifiedOn {
			get {
				DateTime? retVal;
				if (this.GetInterceptor<DateTime?>("ModifiedOn",
					GetModifiedOnImpl,
					out retVal)) return retVal;
				return this.GetModifiedOnImpl();
			}			
			set {
				if (!this.SetInterceptor("ModifiedOn", 
					value,
					SetModifiedOnImpl))
				{
				 	this.SetModifiedOnImpl(value);
				}
			}
		}		
		private DateTime? GetModifiedOnImpl() {
			// Nullable. Nothing in this class sets it from CreatedOn or from the clock.
			return (DateTime?)this.GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
		}
		private void SetModifiedOnImpl(DateTime? value) {
			this.SetColumnValue(ModifiedOnColumn, value);
		}
		#endregion
		#region ModifiedByColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ModifiedByColumn {
			get {
				return this.TypedTable.ModifiedByColumn;
			}
		}
		[DBDataType(typeof(Guid))]
		public virtual Guid? ModifiedBy {
			get {
				Guid? retVal;
				if (this.GetInterceptor<Guid?>("ModifiedBy",
					GetModifiedByImpl,
					out retVal)) return retVal;
				return this.GetModifiedByImpl();
			}			
			set {
				if (!this.SetInterceptor("ModifiedBy", 
					value,
					SetModifiedByImpl))
				{
				 	this.SetModifiedByImpl(value);
				}
			}
		}		
		private Guid? GetModifiedByImpl() {
			return (Guid?)this.GetColumnValue(ModifiedByColumn, typeof(Guid), true);
		}
		private void SetModifiedByImpl(Guid? value) {
			this.SetColumnValue(ModifiedByColumn, value);
		}
		#endregion
		#region RowVersionColumn
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn {
			get {
				return this.TypedTable.RowVersionColumn;
			}
		}
		/// <summary>
		/// Contains the record version used for optimistic concurrency checks.
		/// </summary>
		[DBDataType(typeof(int))]
		public virtual int? RowVersion {
			get {
				int? retVal;
				if (this.GetInterceptor<int?>("RowVersion",
					GetRowVersionImpl,
					out retVal)) return retVal;
				return this.GetRowVersionImpl();
			}			
			set {
				if (!this.SetInterceptor("RowVersion", 
					value,
					SetRowVersionImpl))
				{
				 	this.SetRowVersionImpl(value);
				}
			}
		}		
		private int? GetRowVersionImpl() {
			// int?, read and written like any other column; this class does no version comparison
			// of its own.
			return (int?)this.GetColumnValue(RowVersionColumn, typeof(int), true);
		}
		private void SetRowVersionImpl(int? value) {
			this.SetColumnValue(RowVersionColumn, value);
		}
		#endregion
		#region TemporaryStorageEndDateColumn
		/// <summary>
		/// Last mapped column in the class; its EntityColumn is also the last entry in the metadata
		/// below.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn TemporaryStorageEndDateColumn {
			get {
				return this.TypedTable.TemporaryStorageEndDateColumn;
			}
		}
		/// <summary>
		/// Contains the nominated end date of temporary storage.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? TemporaryStorageEndDate {
			get {
				DateTime? retVal;
				if (this.GetInterceptor<DateTime?>("TemporaryStorageEndDate",
					GetTemporaryStorageEndDateImpl,
					out retVal)) return retVal;
				return this.GetTemporaryStorageEndDateImpl();
			}			
			set {
				if (!this.SetInterceptor("TemporaryStorageEndDate", 
					value,
					SetTemporaryStorageEndDateImpl))
				{
				 	this.SetTemporaryStorageEndDateImpl(value);
				}
			}
		}		
		private DateTime? GetTemporaryStorageEndDateImpl() {
			return (DateTime?)this.GetColumnValue(TemporaryStorageEndDateColumn, typeof(DateTime), true);
		}
		private void SetTemporaryStorageEndDateImpl(DateTime? value) {
			this.SetColumnValue(TemporaryStorageEndDateColumn, value);
		}
		#endregion
		#endregion

		#region column metadata
       
		/// <summary>
		/// Static per-column descriptors that exist without any row. Each one names the entity
		/// type, the column name, its CLR type and three flags. The first flag is true exactly
		/// where the matching property is nullable and its Impl passes true to GetColumnValue. The
		/// second is true only here, on the key. The third is false throughout, and every entry is
		/// ReadWrite.
		/// </summary>
		public static readonly EntityColumn AgentInventoryIDEntityColumn          = new EntityColumn(typeof(AgentInventory), "AgentInventoryID"        , typeof(System.Guid)     , false, true , false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ErtsInventoryIDEntityColumn          = new EntityColumn(typeof(AgentInventory), "ErtsInventoryID"         , typeof(System.Guid)     , true , false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// NominatedAgentID is the only foreign key whose first flag is false, matching its
		/// non-nullable Guid property.
		/// </summary>
		public static readonly EntityColumn NominatedAgentIDEntityColumn         = new EntityColumn(typeof(AgentInventory), "NominatedAgentID"        , typeof(System.Guid)     , false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ParentAirWaybillIdEntityColumn       = new EntityColumn(typeof(AgentInventory), "ParentAirWaybillId"      , typeof(System.Guid)     , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn OriginLocationIDEntityColumn         = new EntityColumn(typeof(AgentInventory), "OriginLocationID"        , typeof(System.Guid)     , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DestinationLocationIDEntityColumn    = new EntityColumn(typeof(AgentInventory), "DestinationLocationID"   , typeof(System.Guid)     , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ReceiptLocationIDEntityColumn        = new EntityColumn(typeof(AgentInventory), "ReceiptLocationID"       , typeof(System.Guid)     , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ShedIDEntityColumn                   = new EntityColumn(typeof(AgentInventory), "ShedID"                  , typeof(System.Guid)     , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CarrierIDEntityColumn                = new EntityColumn(typeof(AgentInventory), "CarrierID"               , typeof(System.Guid)     , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn SdcCodeIDEntityColumn                = new EntityColumn(typeof(AgentInventory), "SdcCodeID"               , typeof(System.Guid)     , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn InventoryStatusIDEntityColumn        = new EntityColumn(typeof(AgentInventory), "InventoryStatusID"       , typeof(System.Guid)     , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CustomsStatusIDEntityColumn          = new EntityColumn(typeof(AgentInventory), "CustomsStatusID"         , typeof(System.Guid)     , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn RenominateToAgentIDEntityColumn      = new EntityColumn(typeof(AgentInventory), "RenominateToAgentID"     , typeof(System.Guid)     , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn AirWaybillPrefixEntityColumn         = new EntityColumn(typeof(AgentInventory), "AirWaybillPrefix"        , typeof(System.String)   , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn AirWaybillMasterEntityColumn         = new EntityColumn(typeof(AgentInventory), "AirWaybillMaster"        , typeof(System.String)   , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn AirWaybillHouseEntityColumn          = new EntityColumn(typeof(AgentInventory), "AirWaybillHouse"         , typeof(System.String)   , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn AirWaybillSplitReferenceEntityColumn = new EntityColumn(typeof(AgentInventory), "AirWaybillSplitReference", typeof(System.String)   , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn FlightNumberEntityColumn             = new EntityColumn(typeof(AgentInventory), "FlightNumber"            , typeof(System.String)   , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn FlightDateEntityColumn               = new EntityColumn(typeof(AgentInventory), "FlightDate"              , typeof(System.DateTime) , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn IsMasterEntityColumn                 = new EntityColumn(typeof(AgentInventory), "IsMaster"                , typeof(System.Boolean)  , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn PiecesExpectedEntityColumn           = new EntityColumn(typeof(AgentInventory), "PiecesExpected"          , typeof(System.Int32)    , true , false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// False in the first flag, matching PiecesRecieved's plain int, while PiecesExpected just
		/// above carries true.
		/// </summary>
		public static readonly EntityColumn PiecesRecievedEntityColumn           = new EntityColumn(typeof(AgentInventory), "PiecesRecieved"          , typeof(System.Int32)    , false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn GrossWeightEntityColumn              = new EntityColumn(typeof(AgentInventory), "GrossWeight"             , typeof(System.Decimal)  , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn GoodsDescriptionEntityColumn         = new EntityColumn(typeof(AgentInventory), "GoodsDescription"        , typeof(System.String)   , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn Status1SetEntityColumn               = new EntityColumn(typeof(AgentInventory), "Status1Set"              , typeof(System.DateTime) , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn Status2SetEntityColumn               = new EntityColumn(typeof(AgentInventory), "Status2Set"              , typeof(System.Boolean)  , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CcsCreationTimeEntityColumn          = new EntityColumn(typeof(AgentInventory), "CcsCreationTime"         , typeof(System.DateTime) , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CustomsSummaryTextEntityColumn       = new EntityColumn(typeof(AgentInventory), "CustomsSummaryText"      , typeof(System.String)   , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CustomsSummaryTimeEntityColumn       = new EntityColumn(typeof(AgentInventory), "CustomsSummaryTime"      , typeof(System.DateTime) , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn AgentReferenceEntityColumn           = new EntityColumn(typeof(AgentInventory), "AgentReference"          , typeof(System.String)   , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn StatusTimeEntityColumn               = new EntityColumn(typeof(AgentInventory), "StatusTime"              , typeof(System.DateTime) , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn IsPreArrivalEntityColumn             = new EntityColumn(typeof(AgentInventory), "IsPreArrival"            , typeof(System.Boolean)  , true , false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// IsAgentPrearrival and IsDeleted carry false, matching their plain bool properties, while
		/// IsPreArrival above carries true for its bool?.
		/// </summary>
		public static readonly EntityColumn IsAgentPrearrivalEntityColumn        = new EntityColumn(typeof(AgentInventory), "IsAgentPrearrival"       , typeof(System.Boolean)  , false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn IsDeletedEntityColumn                = new EntityColumn(typeof(AgentInventory), "IsDeleted"               , typeof(System.Boolean)  , false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn FinalisedEntityColumn                = new EntityColumn(typeof(AgentInventory), "Finalised"               , typeof(System.DateTime) , true , false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// CreatedOn and CreatedBy carry false, and ModifiedOn and ModifiedBy carry true, mirroring
		/// the types of their properties.
		/// </summary>
		public static readonly EntityColumn CreatedOnEntityColumn                = new EntityColumn(typeof(AgentInventory), "CreatedOn"               , typeof(System.DateTime) , false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CreatedByEntityColumn                = new EntityColumn(typeof(AgentInventory), "CreatedBy"               , typeof(System.Guid)     , false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ModifiedOnEntityColumn               = new EntityColumn(typeof(AgentInventory), "ModifiedOn"              , typeof(System.DateTime) , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ModifiedByEntityColumn               = new EntityColumn(typeof(AgentInventory), "ModifiedBy"              , typeof(System.Guid)     , true , false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn RowVersionEntityColumn               = new EntityColumn(typeof(AgentInventory), "RowVersion"              , typeof(System.Int32)    , true , false, false, DataSourceAccessType.ReadWrite);
		/// <summary>
		/// This closes the list. Each of the 41 descriptors names a column that has a same-named
		/// property above, in the same order, so a renamed property needs its string here changed
		/// too.
		/// </summary>
		public static readonly EntityColumn TemporaryStorageEndDateEntityColumn  = new EntityColumn(typeof(AgentInventory), "TemporaryStorageEndDate" , typeof(System.DateTime) , true , false, false, DataSourceAccessType.ReadWrite);
		#endregion	
	}
}
