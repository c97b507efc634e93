/*
 * Maps one row of the typed ErtsInventoryDataTable onto typed properties for its columns and onto
 * its related entities, reached through named relations. Each column-value and relation property
 * first offers the read or write to GetInterceptor or SetInterceptor under the property's own
 * name. If the interceptor does not take the call, the property falls back to a private ...Impl
 * method, which works through a ...Column accessor that comes from TypedTable. Parent relation
 * setters write the related entity's key into a key column of this row and then raise
 * PropertyChanged with the relation's name. Child relations are read-only, and one static
 * EntityColumn field per column property records that column's name, type and flags for the
 * concrete ErtsInventory type.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
 
namespace CYRETIX.Sequoia.BusinessObjectModel {
  #region ErtsInventoryDataRow

  /// <summary>
  /// Represents a row in the 'Ibl.BOM.ErtsInventory' DataTable.
  /// </summary>
  /// <remarks>
  /// To create an instance of this class, use <see cref="ErtsInventoryDataTable.NewErtsInventoryRow"/>.
  /// </remarks>
  [System.SerializableAttribute()]
  public abstract class ErtsInventoryDataRow : CYRETIXBusinessObject, IRdbEntity {
    #region Creation

    /// <summary>
    /// Initializes a new instance of the ErtsInventoryDataRow class with the specified row builder.
    /// </summary>
    /// <param name="pRowBuilder">The object used to build this row.</param>
    protected ErtsInventoryDataRow (DataRowBuilder pRowBuilder)  : base(pRowBuilder) {
    }
    #endregion

    #region EntityModel

    /// <summary>
    /// Gets the <c>ErtsInventoryDataTable</c> that contains this row.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    new public ErtsInventoryDataTable TypedTable {
      // The cast throws InvalidCastException when Table holds a table of another type, and gives
      // null when Table is null. Every ...Column accessor in this class reads through this
      // property, so either case breaks them all at once: with a null table, each accessor then
      // fails with NullReferenceException.
      get {return (ErtsInventoryDataTable) Table;}
    }
    
    //Get the table type
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() {
      // Static and declared new, so a call compiled against a base-class type binds to the base
      // version instead of this one. The answer is fixed to ErtsInventoryDataTable and does not
      // depend on any row instance.
      return typeof(ErtsInventoryDataTable); 
    }

    /// <summary>
    /// Gets the sql where clause used to fetch this type
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      // Virtual, so a subclass supplies its own text by overriding the getter. This base class
      // returns an empty string, and nothing else in the class reads the property.
      get { return "";}
    }
    
    /// <summary>
    /// Virtual flag whose base value is false; a subclass turns it on by overriding the getter. It
    /// carries the same browsing attributes as SqlWhereClause but has no doc comment of its own.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }
    #endregion
    #region SdcCode_ErtsInventory: many-to-one SdcCode Entity

    /// <summary>
    /// Returns parent <see cref="SdcCode"/> SdcCode via the SdcCode_ErtsInventory relation.
    /// </summary>
    [RelationProperty("SdcCode_ErtsInventory", QueryDirection.ParentQuery)]
    public virtual SdcCode SdcCode {
      // Offers the read to GetInterceptor under the name "SdcCode" and passes GetSdcCodeImpl as
      // the default lookup delegate. When GetInterceptor returns true, its out value is returned
      // as it is. Otherwise the getter calls GetSdcCodeImpl itself. The string must stay equal to
      // the property name, because the setter below and the PropertyChanged event in
      // SetSdcCodeImpl use the same text.
      get {
        SdcCode result;
        if (GetInterceptor<SdcCode>("SdcCode", GetSdcCodeImpl, out result)) return result;
        return GetSdcCodeImpl();
      }
      // Mirrors the getter: SetSdcCodeImpl runs on this line only when SetInterceptor returns
      // false. When SetInterceptor returns true, this line makes no column write and raises no
      // PropertyChanged event.
      set { if (!SetInterceptor<SdcCode>("SdcCode", value, SetSdcCodeImpl)) SetSdcCodeImpl(value); }
    }

    private SdcCode GetSdcCodeImpl() {
      // Resolves the parent through the SdcCode_ErtsInventory relation using
      // PersistenceManager.DefaultQueryStrategy. Every GetParent call in this class passes that
      // same strategy, while the child-list getters pass none.
      return GetParent<SdcCode>(EntityRelations.SdcCode_ErtsInventory, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetSdcCodeImpl(SdcCode value) {
      // A null value clears the link with SetNull. Otherwise SetColumnValue receives three things:
      // the target column SdcCodeIDColumn, the SdcCode itself, and that entity's SdcCodeIDColumn
      // as the source of the key. For example, assigning an SdcCode whose SdcCodeID is G directs G
      // into this row's SdcCodeID column, the column that the SdcCodeID property reads back.
      if (value == null) SetNull(SdcCodeIDColumn);
      else SetColumnValue(SdcCodeIDColumn, value, value.SdcCodeIDColumn);
      // Raised after the column write, and named "SdcCode" rather than "SdcCodeID". Listeners
      // therefore hear about the change only once the key has been set, and a handler watching
      // "SdcCodeID" gets nothing from this line.
      OnPropertyChanged(new PropertyChangedEventArgs("SdcCode"));
    }
    #endregion

    #region Agent_ErtsInventory: many-to-one Agent Entity
    /// <summary>
    /// Returns parent <see cref="Agent"/> Agent via the Agent_ErtsInventory relation.
    /// </summary>
    [RelationProperty("Agent_ErtsInventory", QueryDirection.ParentQuery)]
    public virtual Agent Agent {
      // Same interception pattern as SdcCode, keyed by the string "Agent". A rename of the
      // property needs the same rename in this string, in the setter and in the event name.
      get {
        Agent result;
        if (GetInterceptor<Agent>("Agent", GetAgentImpl, out result)) return result;
        return GetAgentImpl();
      }
      set { if (!SetInterceptor<Agent>("Agent", value, SetAgentImpl)) SetAgentImpl(value); }
    }

    private Agent GetAgentImpl() {
      // The parent is fetched through Agent_ErtsInventory. The setter below keeps the link in
      // NominatedAgentIDColumn, so the property name Agent and the column name differ, and
      // NominatedAgentID exposes the same key as a Guid.
      return GetParent<Agent>(EntityRelations.Agent_ErtsInventory, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetAgentImpl(Agent value) {
      // A null Agent clears NominatedAgentID. Otherwise the Agent's AgentIDColumn is named as the
      // source and NominatedAgentIDColumn as the target, so an Agent with AgentID A aims A at
      // NominatedAgentID. The event that follows is named "Agent", not "NominatedAgentID".
      if (value == null) SetNull(NominatedAgentIDColumn);
      else SetColumnValue(NominatedAgentIDColumn, value, value.AgentIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("Agent"));
    }
    #endregion

    #region UnLocation_ErtsInventory_1: many-to-one UnLocation Entity
    /// <summary>
    /// Returns parent <see cref="UnLocation"/> DestinationUnLocation via the UnLocation_ErtsInventory_1 relation.
    /// </summary>
    [RelationProperty("UnLocation_ErtsInventory_1", QueryDirection.ParentQuery)]
    public virtual UnLocation DestinationUnLocation {
      // The interceptor key is "DestinationUnLocation", not the type name UnLocation. This row has
      // two UnLocation parents, and each needs its own key to be told apart.
      get {
        UnLocation result;
        if (GetInterceptor<UnLocation>("DestinationUnLocation", GetDestinationUnLocationImpl, out result)) return result;
        return GetDestinationUnLocationImpl();
      }
      set { if (!SetInterceptor<UnLocation>("DestinationUnLocation", value, SetDestinationUnLocationImpl)) SetDestinationUnLocationImpl(value); }
    }

    private UnLocation GetDestinationUnLocationImpl() {
      // Destination and origin differ only in relation name and target column. Keep relation
      // UnLocation_ErtsInventory_1 paired with DestinationUnLocationIDColumn, and
      // UnLocation_ErtsInventory paired with OriginUnLocationIDColumn.
      return GetParent<UnLocation>(EntityRelations.UnLocation_ErtsInventory_1, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetDestinationUnLocationImpl(UnLocation value) {
      // Takes the key from the UnLocation's UnLocationIDColumn and targets
      // DestinationUnLocationIDColumn, or nulls that column. OriginUnLocation takes its key from
      // the same UnLocation column but stores it in OriginUnLocationIDColumn.
      if (value == null) SetNull(DestinationUnLocationIDColumn);
      else SetColumnValue(DestinationUnLocationIDColumn, value, value.UnLocationIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("DestinationUnLocation"));
    }
    #endregion

    #region ErtsInventoryStatus_ErtsInventory: many-to-one ErtsInventoryStatus Entity
    /// <summary>
    /// Returns parent <see cref="ErtsInventoryStatus"/> ErtsInventoryStatus via the ErtsInventoryStatus_ErtsInventory relation.
    /// </summary>
    [RelationProperty("ErtsInventoryStatus_ErtsInventory", QueryDirection.ParentQuery)]
    public virtual ErtsInventoryStatus ErtsInventoryStatus {
      // Interception keyed by "ErtsInventoryStatus", following the same get-then-fallback order as
      // the other parent relations.
      get {
        ErtsInventoryStatus result;
        if (GetInterceptor<ErtsInventoryStatus>("ErtsInventoryStatus", GetErtsInventoryStatusImpl, out result)) return result;
        return GetErtsInventoryStatusImpl();
      }
      set { if (!SetInterceptor<ErtsInventoryStatus>("ErtsInventoryStatus", value, SetErtsInventoryStatusImpl)) SetErtsInventoryStatusImpl(value); }
    }

    private ErtsInventoryStatus GetErtsInventoryStatusImpl() {
      // Looks the status up through ErtsInventoryStatus_ErtsInventory with the default query
      // strategy; the row's current ErtsInventoryStatusID is also available directly through the
      // scalar property.
      return GetParent<ErtsInventoryStatus>(EntityRelations.ErtsInventoryStatus_ErtsInventory, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetErtsInventoryStatusImpl(ErtsInventoryStatus value) {
      // Both sides use a column named ErtsInventoryStatusIDColumn: the first argument is this
      // row's column, the third is the status entity's. Swapping them would name the source as the
      // target.
      if (value == null) SetNull(ErtsInventoryStatusIDColumn);
      else SetColumnValue(ErtsInventoryStatusIDColumn, value, value.ErtsInventoryStatusIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("ErtsInventoryStatus"));
    }
    #endregion

    #region Badge_ErtsInventory: many-to-one Badge Entity
    /// <summary>
    /// Returns parent <see cref="Badge"/> Badge via the Badge_ErtsInventory relation.
    /// </summary>
    [RelationProperty("Badge_ErtsInventory", QueryDirection.ParentQuery)]
    public virtual Badge Badge {
      // Interception keyed by "Badge"; the getter and setter share this key string.
      get {
        Badge result;
        if (GetInterceptor<Badge>("Badge", GetBadgeImpl, out result)) return result;
        return GetBadgeImpl();
      }
      set { if (!SetInterceptor<Badge>("Badge", value, SetBadgeImpl)) SetBadgeImpl(value); }
    }

    /// <summary>
    /// Resolves the Badge parent through Badge_ErtsInventory with the default query strategy.
    /// </summary>
    private Badge GetBadgeImpl() {
      return GetParent<Badge>(EntityRelations.Badge_ErtsInventory, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetBadgeImpl(Badge value) {
      // A null Badge clears BadgeIDColumn; otherwise the Badge's BadgeIDColumn is the key source.
      // The "Badge" event is raised afterwards in both cases.
      if (value == null) SetNull(BadgeIDColumn);
      else SetColumnValue(BadgeIDColumn, value, value.BadgeIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("Badge"));
    }
    #endregion

    #region CustomsStatus_ErtsInventory: many-to-one CustomsStatus Entity
    /// <summary>
    /// Returns parent <see cref="CustomsStatus"/> CustomsStatus via the CustomsStatus_ErtsInventory relation.
    /// </summary>
    [RelationProperty("CustomsStatus_ErtsInventory", QueryDirection.ParentQuery)]
    public virtual CustomsStatus CustomsStatus {
      // Interception keyed by "CustomsStatus"; the fallback reads through GetCustomsStatusImpl.
      get {
        CustomsStatus result;
        if (GetInterceptor<CustomsStatus>("CustomsStatus", GetCustomsStatusImpl, out result)) return result;
        return GetCustomsStatusImpl();
      }
      set { if (!SetInterceptor<CustomsStatus>("CustomsStatus", value, SetCustomsStatusImpl)) SetCustomsStatusImpl(value); }
    }

    private CustomsStatus GetCustomsStatusImpl() {
      // Parent lookup through CustomsStatus_ErtsInventory with the default query strategy.
      return GetParent<CustomsStatus>(EntityRelations.CustomsStatus_ErtsInventory, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetCustomsStatusImpl(CustomsStatus value) {
      // Clears or sets CustomsStatusIDColumn from the CustomsStatus's own CustomsStatusIDColumn,
      // then raises "CustomsStatus" whichever branch ran.
      if (value == null) SetNull(CustomsStatusIDColumn);
      else SetColumnValue(CustomsStatusIDColumn, value, value.CustomsStatusIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("CustomsStatus"));
    }
    #endregion

    #region UnLocation_ErtsInventory: many-to-one UnLocation Entity
    /// <summary>
    /// Returns parent <see cref="UnLocation"/> OriginUnLocation via the UnLocation_ErtsInventory relation.
    /// </summary>
    [RelationProperty("UnLocation_ErtsInventory", QueryDirection.ParentQuery)]
    public virtual UnLocation OriginUnLocation {
      // Interception keyed by "OriginUnLocation", distinct from the "DestinationUnLocation" key
      // used by the other UnLocation parent.
      get {
        UnLocation result;
        if (GetInterceptor<UnLocation>("OriginUnLocation", GetOriginUnLocationImpl, out result)) return result;
        return GetOriginUnLocationImpl();
      }
      set { if (!SetInterceptor<UnLocation>("OriginUnLocation", value, SetOriginUnLocationImpl)) SetOriginUnLocationImpl(value); }
    }

    private UnLocation GetOriginUnLocationImpl() {
      // Uses UnLocation_ErtsInventory, the relation name without the _1 suffix that
      // DestinationUnLocation uses.
      return GetParent<UnLocation>(EntityRelations.UnLocation_ErtsInventory, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetOriginUnLocationImpl(UnLocation value) {
      // Writes into OriginUnLocationIDColumn; the key source is the same UnLocationIDColumn used
      // by the destination setter.
      if (value == null) SetNull(OriginUnLocationIDColumn);
      else SetColumnValue(OriginUnLocationIDColumn, value, value.UnLocationIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("OriginUnLocation"));
    }
    #endregion

    #region ConsignmentCategory_ErtsInventory: many-to-one ConsignmentCategory Entity
    /// <summary>
    /// Returns parent <see cref="ConsignmentCategory"/> ConsignmentCategory via the ConsignmentCategory_ErtsInventory relation.
    /// </summary>
    [RelationProperty("ConsignmentCategory_ErtsInventory", QueryDirection.ParentQuery)]
    public virtual ConsignmentCategory ConsignmentCategory {
      // Interception keyed by "ConsignmentCategory".
      get {
        ConsignmentCategory result;
        if (GetInterceptor<ConsignmentCategory>("ConsignmentCategory", GetConsignmentCategoryImpl, out result)) return result;
        return GetConsignmentCategoryImpl();
      }
      set { if (!SetInterceptor<ConsignmentCategory>("ConsignmentCategory", value, SetConsignmentCategoryImpl)) SetConsignmentCategoryImpl(value); }
    }

    private ConsignmentCategory GetConsignmentCategoryImpl() {
      // Parent lookup through ConsignmentCategory_ErtsInventory with the default query strategy.
      return GetParent<ConsignmentCategory>(EntityRelations.ConsignmentCategory_ErtsInventory, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetConsignmentCategoryImpl(ConsignmentCategory value) {
      // This method is the only code in the class that writes ConsignmentCategoryIDColumn, because
      // the ConsignmentCategoryID property has a getter and no setter. Changing the category of a
      // row therefore goes through the ConsignmentCategory property.
      if (value == null) SetNull(ConsignmentCategoryIDColumn);
      else SetColumnValue(ConsignmentCategoryIDColumn, value, value.ConsignmentCategoryIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("ConsignmentCategory"));
    }
    #endregion

    #region ErtsInventory_ErtsInventory: many-to-one ErtsInventory Entity
    /// <summary>
    /// Returns parent <see cref="ErtsInventory"/> ParentErtsInventory via the ErtsInventory_ErtsInventory relation.
    /// </summary>
    [RelationProperty("ErtsInventory_ErtsInventory", QueryDirection.ParentQuery)]
    public virtual ErtsInventory ParentErtsInventory {
      // Interception keyed by "ParentErtsInventory". The self-relation ErtsInventory_ErtsInventory
      // serves this parent side and also the ChildErtsInventories list.
      get {
        ErtsInventory result;
        if (GetInterceptor<ErtsInventory>("ParentErtsInventory", GetParentErtsInventoryImpl, out result)) return result;
        return GetParentErtsInventoryImpl();
      }
      set { if (!SetInterceptor<ErtsInventory>("ParentErtsInventory", value, SetParentErtsInventoryImpl)) SetParentErtsInventoryImpl(value); }
    }

    private ErtsInventory GetParentErtsInventoryImpl() {
      // Queries the self-relation in the parent direction with the default strategy. The result is
      // another ErtsInventory row, whose own ParentErtsInventory can be read in turn to walk up
      // the hierarchy.
      return GetParent<ErtsInventory>(EntityRelations.ErtsInventory_ErtsInventory, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetParentErtsInventoryImpl(ErtsInventory value) {
      // Setting parent P sends P's ErtsInventoryIDColumn value into this row's
      // ParentErtsInventoryIDColumn, and null clears it. The event that follows names
      // "ParentErtsInventory".
      if (value == null) SetNull(ParentErtsInventoryIDColumn);
      else SetColumnValue(ParentErtsInventoryIDColumn, value, value.ErtsInventoryIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("ParentErtsInventory"));
    }
    #endregion

    #region ErtsInventory_ErtsInventory: one-to-many ErtsInventory Entity

    /// <summary>
    /// Returns child <see cref="ErtsInventory"/> ChildErtsInventories via the ErtsInventory_ErtsInventory relation.
    /// </summary>
    [RelationProperty("ErtsInventory_ErtsInventory", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ErtsInventory> ChildErtsInventories {
      // Read-only: there is no setter, and the type is ReadOnlyEntityList. To attach child C to
      // this row, set C.ParentErtsInventory to this row, which writes C's ParentErtsInventoryID.
      get {
        ReadOnlyEntityList<ErtsInventory> result;
        if (GetInterceptor<ReadOnlyEntityList<ErtsInventory>>("ChildErtsInventories", GetChildErtsInventoriesImpl, out result)) return result;
        return GetChildErtsInventoriesImpl();
      }
    }

    private ReadOnlyEntityList<ErtsInventory> GetChildErtsInventoriesImpl() {
      // GetManagedChildren takes only the relation. It gets no query strategy, unlike the
      // GetParent and GetChild calls elsewhere in this class.
      return GetManagedChildren<ErtsInventory>(EntityRelations.ErtsInventory_ErtsInventory);
    }

    #endregion
    #region ConsignmentState_ErtsInventory: many-to-one ConsignmentState Entity
    /// <summary>
    /// Returns parent <see cref="ConsignmentState"/> ConsignmentState via the ConsignmentState_ErtsInventory relation.
    /// </summary>
    [RelationProperty("ConsignmentState_ErtsInventory", QueryDirection.ParentQuery)]
    public virtual ConsignmentState ConsignmentState {
      // Interception keyed by "ConsignmentState".
      get {
        ConsignmentState result;
        if (GetInterceptor<ConsignmentState>("ConsignmentState", GetConsignmentStateImpl, out result)) return result;
        return GetConsignmentStateImpl();
      }
      set { if (!SetInterceptor<ConsignmentState>("ConsignmentState", value, SetConsignmentStateImpl)) SetConsignmentStateImpl(value); }
    }

    private ConsignmentState GetConsignmentStateImpl() {
      // Parent lookup through ConsignmentState_ErtsInventory with the default query strategy.
      return GetParent<ConsignmentState>(EntityRelations.ConsignmentState_ErtsInventory, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetConsignmentStateImpl(ConsignmentState value) {
      // Clears or sets ConsignmentStateIDColumn from the state entity's ConsignmentStateIDColumn,
      // then raises "ConsignmentState".
      if (value == null) SetNull(ConsignmentStateIDColumn);
      else SetColumnValue(ConsignmentStateIDColumn, value, value.ConsignmentStateIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("ConsignmentState"));
    }
    #endregion

    #region ErtsInventory_ErtsInventoryReceipt: one-to-many ErtsInventoryReceipt Entity

    /// <summary>
    /// Returns child <see cref="ErtsInventoryReceipt"/> ErtsInventoryReceipts via the ErtsInventory_ErtsInventoryReceipt relation.
    /// </summary>
    [RelationProperty("ErtsInventory_ErtsInventoryReceipt", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ErtsInventoryReceipt> ErtsInventoryReceipts {
      // Read-only list of receipts under the interceptor key "ErtsInventoryReceipts"; receipts are
      // not added through this property.
      get {
        ReadOnlyEntityList<ErtsInventoryReceipt> result;
        if (GetInterceptor<ReadOnlyEntityList<ErtsInventoryReceipt>>("ErtsInventoryReceipts", GetErtsInventoryReceiptsImpl, out result)) return result;
        return GetErtsInventoryReceiptsImpl();
      }
    }

    private ReadOnlyEntityList<ErtsInventoryReceipt> GetErtsInventoryReceiptsImpl() {
      // Fetched with GetManagedChildren over ErtsInventory_ErtsInventoryReceipt, with no query
      // strategy argument.
      return GetManagedChildren<ErtsInventoryReceipt>(EntityRelations.ErtsInventory_ErtsInventoryReceipt);
    }

    #endregion
    #region ErtsInventory_InterShedRemoval: one-to-one InterShedRemoval Entity

    /// <summary>
    /// Returns child <see cref="InterShedRemoval"/> InterShedRemoval via the ErtsInventory_InterShedRemoval relation.
    /// </summary>
    [RelationProperty("ErtsInventory_InterShedRemoval", QueryDirection.ParentQuery)]
    public virtual InterShedRemoval InterShedRemoval {
      // A single related entity rather than a list, with no setter. The attribute marks it
      // ParentQuery, yet the fallback below fetches it with GetChild.
      get {
        InterShedRemoval result;
        if (GetInterceptor<InterShedRemoval>("InterShedRemoval", GetInterShedRemovalImpl, out result)) return result;
        return GetInterShedRemovalImpl();
      }
    }

    private InterShedRemoval GetInterShedRemovalImpl() {
      // GetChild over ErtsInventory_InterShedRemoval with the default query strategy returns at
      // most one InterShedRemoval object, typed as the entity itself.
      return GetChild<InterShedRemoval>(EntityRelations.ErtsInventory_InterShedRemoval, PersistenceManager.DefaultQueryStrategy);
    }

    #endregion
    #region ErtsInventory_ErtsReleaseNote: one-to-many ErtsReleaseNote Entity

    /// <summary>
    /// Returns child <see cref="ErtsReleaseNote"/> ErtsReleaseNotes via the ErtsInventory_ErtsReleaseNote relation.
    /// </summary>
    [RelationProperty("ErtsInventory_ErtsReleaseNote", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ErtsReleaseNote> ErtsReleaseNotes {
      // Read-only list of release notes under the interceptor key "ErtsReleaseNotes".
      get {
        ReadOnlyEntityList<ErtsReleaseNote> result;
        if (GetInterceptor<ReadOnlyEntityList<ErtsReleaseNote>>("ErtsReleaseNotes", GetErtsReleaseNotesImpl, out result)) return result;
        return GetErtsReleaseNotesImpl();
      }
    }

    private ReadOnlyEntityList<ErtsReleaseNote> GetErtsReleaseNotesImpl() {
      // Built by GetManagedChildren over ErtsInventory_ErtsReleaseNote, in the same way as the
      // receipt and handling-code lists.
      return GetManagedChildren<ErtsReleaseNote>(EntityRelations.ErtsInventory_ErtsReleaseNote);
    }

    #endregion
    #region ErtsGoodsOnHand_ErtsInventory: many-to-one ErtsGoodsOnHand Entity
    /// <summary>
    /// Returns parent <see cref="ErtsGoodsOnHand"/> ErtsGoodsOnHand via the ErtsGoodsOnHand_ErtsInventory relation.
    /// </summary>
    [RelationProperty("ErtsGoodsOnHand_ErtsInventory", QueryDirection.ParentQuery)]
    public virtual ErtsGoodsOnHand ErtsGoodsOnHand {
      // Interception keyed by "ErtsGoodsOnHand".
      get {
        ErtsGoodsOnHand result;
        if (GetInterceptor<ErtsGoodsOnHand>("ErtsGoodsOnHand", GetErtsGoodsOnHandImpl, out result)) return result;
        return GetErtsGoodsOnHandImpl();
      }
      set { if (!SetInterceptor<ErtsGoodsOnHand>("ErtsGoodsOnHand", value, SetErtsGoodsOnHandImpl)) SetErtsGoodsOnHandImpl(value); }
    }

    private ErtsGoodsOnHand GetErtsGoodsOnHandImpl() {
      // Parent lookup through ErtsGoodsOnHand_ErtsInventory with the default query strategy.
      return GetParent<ErtsGoodsOnHand>(EntityRelations.ErtsGoodsOnHand_ErtsInventory, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Null takes the SetNull branch; otherwise the key source is the goods-on-hand entity's
    /// ErtsInventoryIDColumn. Either way the "ErtsGoodsOnHand" event follows.
    /// </summary>
    private void SetErtsGoodsOnHandImpl(ErtsGoodsOnHand value) {
      if (value == null) SetNull(ErtsInventoryIDColumn);
      else SetColumnValue(ErtsInventoryIDColumn, value, value.ErtsInventoryIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("ErtsGoodsOnHand"));
    }
    #endregion

    #region ErtsInventory_AgentInventory: one-to-one AgentInventory Entity

    /// <summary>
    /// Returns child <see cref="AgentInventory"/> AgentInventory via the ErtsInventory_AgentInventory relation.
    /// </summary>
    [RelationProperty("ErtsInventory_AgentInventory", QueryDirection.ParentQuery)]
    public virtual AgentInventory AgentInventory {
      // A single-entity child with no setter, under the interceptor key "AgentInventory".
      get {
        AgentInventory result;
        if (GetInterceptor<AgentInventory>("AgentInventory", GetAgentInventoryImpl, out result)) return result;
        return GetAgentInventoryImpl();
      }
    }

    private AgentInventory GetAgentInventoryImpl() {
      // GetChild over ErtsInventory_AgentInventory with the default query strategy, following the
      // same pattern as InterShedRemoval.
      return GetChild<AgentInventory>(EntityRelations.ErtsInventory_AgentInventory, PersistenceManager.DefaultQueryStrategy);
    }
    #endregion

    #region TransportMode_ErtsInventory: many-to-one TransportMode Entity
    /// <summary>
    /// Returns parent <see cref="TransportMode"/> TransportMode via the TransportMode_ErtsInventory relation.
    /// </summary>
    [RelationProperty("TransportMode_ErtsInventory", QueryDirection.ParentQuery)]
    public virtual TransportMode TransportMode {
      // Interception keyed by "TransportMode". The scalar key behind this property is named
      // BorderTransportModeID.
      get {
        TransportMode result;
        if (GetInterceptor<TransportMode>("TransportMode", GetTransportModeImpl, out result)) return result;
        return GetTransportModeImpl();
      }
      set { if (!SetInterceptor<TransportMode>("TransportMode", value, SetTransportModeImpl)) SetTransportModeImpl(value); }
    }

    private TransportMode GetTransportModeImpl() {
      // Parent lookup through TransportMode_ErtsInventory with the default query strategy.
      return GetParent<TransportMode>(EntityRelations.TransportMode_ErtsInventory, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetTransportModeImpl(TransportMode value) {
      // Stores the TransportMode's TransportModeIDColumn value in BorderTransportModeIDColumn. So
      // assigning a mode with ID M is aimed at BorderTransportModeID, and null clears it.
      if (value == null) SetNull(BorderTransportModeIDColumn);
      else SetColumnValue(BorderTransportModeIDColumn, value, value.TransportModeIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("TransportMode"));
    }
    #endregion
    #region AirCarrier_ErtsInventory: many-to-one AirCarrier Entity
    /// <summary>
    /// Returns parent <see cref="AirCarrier"/> AirCarrier via the AirCarrier_ErtsInventory relation.
    /// </summary>
    [RelationProperty("AirCarrier_ErtsInventory", QueryDirection.ParentQuery)]
    public virtual AirCarrier AirCarrier {
      // Interception keyed by "AirCarrier"; the matching scalar on this row is CarrierID.
      get {
        AirCarrier result;
        if (GetInterceptor<AirCarrier>("AirCarrier", GetAirCarrierImpl, out result)) return result;
        return GetAirCarrierImpl();
      }
      set { if (!SetInterceptor<AirCarrier>("AirCarrier", value, SetAirCarrierImpl)) SetAirCarrierImpl(value); }
    }

    private AirCarrier GetAirCarrierImpl() {
      // Parent lookup through AirCarrier_ErtsInventory with the default query strategy.
      return GetParent<AirCarrier>(EntityRelations.AirCarrier_ErtsInventory, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetAirCarrierImpl(AirCarrier value) {
      // Maps AirCarrier.AirCarrierIDColumn onto this row's CarrierIDColumn; the column names
      // differ on the two sides, as they do for Agent and TransportMode.
      if (value == null) SetNull(CarrierIDColumn);
      else SetColumnValue(CarrierIDColumn, value, value.AirCarrierIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("AirCarrier"));
    }
    #endregion

    #region Shed_ErtsInventory: many-to-one Shed Entity
    /// <summary>
    /// Returns parent <see cref="Shed"/> PreviousShed via the Shed_ErtsInventory relation.
    /// </summary>
    [RelationProperty("Shed_ErtsInventory", QueryDirection.ParentQuery)]
    public virtual Shed PreviousShed {
      // Interception keyed by "PreviousShed", one of the parents whose property name differs from
      // its entity type, Shed.
      get {
        Shed result;
        if (GetInterceptor<Shed>("PreviousShed", GetPreviousShedImpl, out result)) return result;
        return GetPreviousShedImpl();
      }
      set { if (!SetInterceptor<Shed>("PreviousShed", value, SetPreviousShedImpl)) SetPreviousShedImpl(value); }
    }

    private Shed GetPreviousShedImpl() {
      // Parent lookup through Shed_ErtsInventory with the default query strategy.
      return GetParent<Shed>(EntityRelations.Shed_ErtsInventory, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetPreviousShedImpl(Shed value) {
      // Targets PreviousShedIdColumn, spelled with a lower-case d, and takes the key from the
      // Shed's ShedIDColumn. Null clears it, and the event named "PreviousShed" follows.
      if (value == null) SetNull(PreviousShedIdColumn);
      else SetColumnValue(PreviousShedIdColumn, value, value.ShedIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("PreviousShed"));
    }
    #endregion

    #region ErtsInventory_QuanebexCommunityHandlingCode: one-to-many QuanebexCommunityHandlingCode Entity

    /// <summary>
    /// Returns child <see cref="QuanebexCommunityHandlingCode"/> QuanebexCommunityHandlingCodes via the ErtsInventory_QuanebexCommunityHandlingCode relation.
    /// </summary>
    [RelationProperty("ErtsInventory_QuanebexCommunityHandlingCode", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<QuanebexCommunityHandlingCode> QuanebexCommunityHandlingCodes {
      // Read-only list under the interceptor key "QuanebexCommunityHandlingCodes".
      get {
        ReadOnlyEntityList<QuanebexCommunityHandlingCode> result;
        if (GetInterceptor<ReadOnlyEntityList<QuanebexCommunityHandlingCode>>("QuanebexCommunityHandlingCodes", GetQuanebexCommunityHandlingCodesImpl, out result)) return result;
        return GetQuanebexCommunityHandlingCodesImpl();
      }
    }

    private ReadOnlyEntityList<QuanebexCommunityHandlingCode> GetQuanebexCommunityHandlingCodesImpl() {
      // GetManagedChildren over ErtsInventory_QuanebexCommunityHandlingCode, with no query
      // strategy, like the other list-valued children.
      return GetManagedChildren<QuanebexCommunityHandlingCode>(EntityRelations.ErtsInventory_QuanebexCommunityHandlingCode);
    }

    #endregion

    #endregion
    #region Column accessors and property getters/setters

    #region ErtsInventoryIDColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ErtsInventoryIDColumn {
      // Passes straight through to TypedTable, with no interceptor. Accessors like this one supply
      // the DataColumn objects that GetColumnValue, SetColumnValue and SetNull receive throughout
      // the class, so they need the TypedTable cast to succeed.
      get { return TypedTable.ErtsInventoryIDColumn; }
    }

    /// <summary>
    /// Gets or sets the Ert
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ErtsInventoryID {
      // A non-nullable Guid. This agrees with ErtsInventoryIDEntityColumn, whose fourth argument
      // is false and which is the only EntityColumn here with true in the fifth argument.
      get {
        System.Guid result;
        if (GetInterceptor<System.Guid>("ErtsInventoryID", GetErtsInventoryIDImpl, out result)) return result;
        return GetErtsInventoryIDImpl();
      }
      set {
        if (!SetInterceptor<System.Guid>("ErtsInventoryID", value, SetErtsInventoryIDImpl))
          SetErtsInventoryIDImpl(value);
      }
    }

    private System.Guid GetErtsInventoryIDImpl() {
      // Passes false as the third argument, as every non-Nullable value-type property in this
      // class does, then unboxes to Guid. If GetColumnValue returned null, this cast would throw
      // NullReferenceException; a boxed value of another type would throw InvalidCastException.
      return (System.Guid) GetColumnValue(ErtsInventoryIDColumn, typeof(System.Guid), false);
    }
    private void SetErtsInventoryIDImpl(System.Guid value){
      // Writes the key as given. Rows that hold this value elsewhere, for example in their
      // ParentErtsInventoryID, are not touched by this line.
      SetColumnValue(ErtsInventoryIDColumn, value);
    }
    #endregion
    #region ParentErtsInventoryIDColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ParentErtsInventoryIDColumn {
      // Accessor for the self-reference key, written by the ParentErtsInventory setter through
      // SetParentErtsInventoryImpl.
      get { return TypedTable.ParentErtsInventoryIDColumn; }
    }

    /// <summary>
    /// Gets or sets the Parent Ert
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> ParentErtsInventoryID {
      get {
        System.Nullable<System.Guid> result;
        if (GetInterceptor<System.Nullable<System.Guid>>("ParentErtsInventoryID", GetParentErtsInventoryIDImpl, out result)) return result;
        return GetParentErtsInventoryIDImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.Guid>>("ParentErtsInventoryID", value, SetParentErtsInventoryIDImpl))
          SetParentErtsInventoryIDImpl(value);
      }
    }

    private System.Nullable<System.Guid> GetParentErtsInventoryIDImpl() {
      // Passes true and casts to Guid?, so a null result becomes an empty Nullable<Guid> rather
      // than an exception. The type argument is still typeof(Guid), not the Nullable type.
      return (System.Nullable<System.Guid>) GetColumnValue(ParentErtsInventoryIDColumn, typeof(System.Guid), true);
    }
    private void SetParentErtsInventoryIDImpl(System.Nullable<System.Guid> value){
      // Writing the key here bypasses SetParentErtsInventoryImpl, so this method itself raises no
      // "ParentErtsInventory" PropertyChanged event.
      SetColumnValue(ParentErtsInventoryIDColumn, value);
    }
    #endregion
    #region OriginUnLocationIDColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OriginUnLocationIDColumn {
      get { return TypedTable.OriginUnLocationIDColumn; }
    }

    /// <summary>
    /// Gets or sets the Origin DataWarehouse
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> OriginUnLocationID {
      // Interception keyed by "OriginUnLocationID", separate from the "OriginUnLocation" key of
      // the relation property.
      get {
        System.Nullable<System.Guid> result;
        if (GetInterceptor<System.Nullable<System.Guid>>("OriginUnLocationID", GetOriginUnLocationIDImpl, out result)) return result;
        return GetOriginUnLocationIDImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.Guid>>("OriginUnLocationID", value, SetOriginUnLocationIDImpl))
          SetOriginUnLocationIDImpl(value);
      }
    }

    private System.Nullable<System.Guid> GetOriginUnLocationIDImpl() {
      // Nullable read with flag true, matching the true nullable flag in
      // OriginUnLocationIDEntityColumn.
      return (System.Nullable<System.Guid>) GetColumnValue(OriginUnLocationIDColumn, typeof(System.Guid), true);
    }
    private void SetOriginUnLocationIDImpl(System.Nullable<System.Guid> value){
      // A direct write of the origin key. The OriginUnLocation property reaches the same column
      // but also raises its own change event.
      SetColumnValue(OriginUnLocationIDColumn, value);
    }
    #endregion
    #region DestinationUnLocationIDColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DestinationUnLocationIDColumn {
      get { return TypedTable.DestinationUnLocationIDColumn; }
    }

    /// <summary>
    /// Gets or sets the Destination DataWarehouse
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> DestinationUnLocationID {
      // Interception keyed by "DestinationUnLocationID".
      get {
        System.Nullable<System.Guid> result;
        if (GetInterceptor<System.Nullable<System.Guid>>("DestinationUnLocationID", GetDestinationUnLocationIDImpl, out result)) return result;
        return GetDestinationUnLocationIDImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.Guid>>("DestinationUnLocationID", value, SetDestinationUnLocationIDImpl))
          SetDestinationUnLocationIDImpl(value);
      }
    }

    private System.Nullable<System.Guid> GetDestinationUnLocationIDImpl() {
      // Nullable Guid read with flag true; a row with no destination yields an empty Guid? as long
      // as GetColumnValue returns null for it.
      return (System.Nullable<System.Guid>) GetColumnValue(DestinationUnLocationIDColumn, typeof(System.Guid), true);
    }
    private void SetDestinationUnLocationIDImpl(System.Nullable<System.Guid> value){
      // Direct write to DestinationUnLocationIDColumn, with no "DestinationUnLocation" event
      // raised from this method.
      SetColumnValue(DestinationUnLocationIDColumn, value);
    }
    #endregion
    #region BadgeIDColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn BadgeIDColumn {
      get { return TypedTable.BadgeIDColumn; }
    }

    /// <summary>
    /// Gets or sets the Initial Operative
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> BadgeID {
      // Interception keyed by "BadgeID".
      get {
        System.Nullable<System.Guid> result;
        if (GetInterceptor<System.Nullable<System.Guid>>("BadgeID", GetBadgeIDImpl, out result)) return result;
        return GetBadgeIDImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.Guid>>("BadgeID", value, SetBadgeIDImpl))
          SetBadgeIDImpl(value);
      }
    }

    private System.Nullable<System.Guid> GetBadgeIDImpl() {
      // Nullable Guid read with flag true, consistent with BadgeIDEntityColumn.
      return (System.Nullable<System.Guid>) GetColumnValue(BadgeIDColumn, typeof(System.Guid), true);
    }
    private void SetBadgeIDImpl(System.Nullable<System.Guid> value){
      // Direct key write; it pairs with the Badge relation setter, which writes the same column
      // and raises "Badge" afterwards.
      SetColumnValue(BadgeIDColumn, value);
    }
    #endregion
    #region SdcCodeIDColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SdcCodeIDColumn {
      get { return TypedTable.SdcCodeIDColumn; }
    }

    /// <summary>
    /// Gets or sets the SDC Code
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> SdcCodeID {
      // Interception keyed by "SdcCodeID".
      get {
        System.Nullable<System.Guid> result;
        if (GetInterceptor<System.Nullable<System.Guid>>("SdcCodeID", GetSdcCodeIDImpl, out result)) return result;
        return GetSdcCodeIDImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.Guid>>("SdcCodeID", value, SetSdcCodeIDImpl))
          SetSdcCodeIDImpl(value);
      }
    }

    private System.Nullable<System.Guid> GetSdcCodeIDImpl() {
      // Nullable Guid read with flag true; this is the key the SdcCode relation setter writes.
      return (System.Nullable<System.Guid>) GetColumnValue(SdcCodeIDColumn, typeof(System.Guid), true);
    }
    private void SetSdcCodeIDImpl(System.Nullable<System.Guid> value){
      // Raw write of the SdcCode key, bypassing SetSdcCodeImpl and its event.
      SetColumnValue(SdcCodeIDColumn, value);
    }
    #endregion
    #region CarrierIDColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CarrierIDColumn {
      get { return TypedTable.CarrierIDColumn; }
    }

    /// <summary>
    /// Gets or sets the Carrier
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> CarrierID {
      // Interception keyed by "CarrierID"; the relation property for the same column is
      // AirCarrier.
      get {
        System.Nullable<System.Guid> result;
        if (GetInterceptor<System.Nullable<System.Guid>>("CarrierID", GetCarrierIDImpl, out result)) return result;
        return GetCarrierIDImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.Guid>>("CarrierID", value, SetCarrierIDImpl))
          SetCarrierIDImpl(value);
      }
    }

    private System.Nullable<System.Guid> GetCarrierIDImpl() {
      // Nullable Guid read with flag true, matching CarrierIDEntityColumn.
      return (System.Nullable<System.Guid>) GetColumnValue(CarrierIDColumn, typeof(System.Guid), true);
    }
    private void SetCarrierIDImpl(System.Nullable<System.Guid> value){
      // Direct write to CarrierIDColumn; the AirCarrier setter writes the same column from an
      // AirCarrier's AirCarrierIDColumn.
      SetColumnValue(CarrierIDColumn, value);
    }
    #endregion
    #region NominatedAgentIDColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NominatedAgentIDColumn {
      get { return TypedTable.NominatedAgentIDColumn; }
    }

    /// <summary>
    /// Gets or sets the Destination Operator
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> NominatedAgentID {
      // Interception keyed by "NominatedAgentID"; the relation property writing this column is
      // Agent.
      get {
        System.Nullable<System.Guid> result;
        if (GetInterceptor<System.Nullable<System.Guid>>("NominatedAgentID", GetNominatedAgentIDImpl, out result)) return result;
        return GetNominatedAgentIDImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.Guid>>("NominatedAgentID", value, SetNominatedAgentIDImpl))
          SetNominatedAgentIDImpl(value);
      }
    }

    private System.Nullable<System.Guid> GetNominatedAgentIDImpl() {
      // Nullable Guid read with flag true. NominatedAgentSet, further down, is a separate
      // DateTime? column, and nothing in this class updates it when this key changes.
      return (System.Nullable<System.Guid>) GetColumnValue(NominatedAgentIDColumn, typeof(System.Guid), true);
    }
    private void SetNominatedAgentIDImpl(System.Nullable<System.Guid> value){
      // Direct write to NominatedAgentIDColumn with no "Agent" event from this method.
      SetColumnValue(NominatedAgentIDColumn, value);
    }
    #endregion
    #region CustomsStatusIDColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CustomsStatusIDColumn {
      get { return TypedTable.CustomsStatusIDColumn; }
    }

    /// <summary>
    /// Gets or sets the Customs Status
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> CustomsStatusID {
      // Interception keyed by "CustomsStatusID".
      get {
        System.Nullable<System.Guid> result;
        if (GetInterceptor<System.Nullable<System.Guid>>("CustomsStatusID", GetCustomsStatusIDImpl, out result)) return result;
        return GetCustomsStatusIDImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.Guid>>("CustomsStatusID", value, SetCustomsStatusIDImpl))
          SetCustomsStatusIDImpl(value);
      }
    }

    private System.Nullable<System.Guid> GetCustomsStatusIDImpl() {
      // Nullable Guid read with flag true, consistent with CustomsStatusIDEntityColumn.
      return (System.Nullable<System.Guid>) GetColumnValue(CustomsStatusIDColumn, typeof(System.Guid), true);
    }
    private void SetCustomsStatusIDImpl(System.Nullable<System.Guid> value){
      // Raw write; the CustomsStatus relation setter covers the same column and adds the change
      // event.
      SetColumnValue(CustomsStatusIDColumn, value);
    }
    #endregion
    #region ErtsInventoryStatusIDColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ErtsInventoryStatusIDColumn {
      get { return TypedTable.ErtsInventoryStatusIDColumn; }
    }

    /// <summary>
    /// Gets or sets the Ert
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> ErtsInventoryStatusID {
      // Interception keyed by "ErtsInventoryStatusID".
      get {
        System.Nullable<System.Guid> result;
        if (GetInterceptor<System.Nullable<System.Guid>>("ErtsInventoryStatusID", GetErtsInventoryStatusIDImpl, out result)) return result;
        return GetErtsInventoryStatusIDImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.Guid>>("ErtsInventoryStatusID", value, SetErtsInventoryStatusIDImpl))
          SetErtsInventoryStatusIDImpl(value);
      }
    }

    private System.Nullable<System.Guid> GetErtsInventoryStatusIDImpl() {
      // Nullable Guid read with flag true.
      return (System.Nullable<System.Guid>) GetColumnValue(ErtsInventoryStatusIDColumn, typeof(System.Guid), true);
    }
    private void SetErtsInventoryStatusIDImpl(System.Nullable<System.Guid> value){
      // Direct write to ErtsInventoryStatusIDColumn; the ErtsInventoryStatus relation setter is
      // the path that also raises "ErtsInventoryStatus".
      SetColumnValue(ErtsInventoryStatusIDColumn, value);
    }
    #endregion
    #region BorderTransportModeIDColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn BorderTransportModeIDColumn {
      get { return TypedTable.BorderTransportModeIDColumn; }
    }

    /// <summary>
    /// Gets or sets the Border Transport Mode
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> BorderTransportModeID {
      // Interception keyed by "BorderTransportModeID"; the TransportMode relation setter writes
      // this same column.
      get {
        System.Nullable<System.Guid> result;
        if (GetInterceptor<System.Nullable<System.Guid>>("BorderTransportModeID", GetBorderTransportModeIDImpl, out result)) return result;
        return GetBorderTransportModeIDImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.Guid>>("BorderTransportModeID", value, SetBorderTransportModeIDImpl))
          SetBorderTransportModeIDImpl(value);
      }
    }

    private System.Nullable<System.Guid> GetBorderTransportModeIDImpl() {
      // Nullable Guid read with flag true, matching BorderTransportModeIDEntityColumn.
      return (System.Nullable<System.Guid>) GetColumnValue(BorderTransportModeIDColumn, typeof(System.Guid), true);
    }
    private void SetBorderTransportModeIDImpl(System.Nullable<System.Guid> value){
      // Raw write, bypassing SetTransportModeImpl and its "TransportMode" event.
      SetColumnValue(BorderTransportModeIDColumn, value);
    }
    #endregion
    #region ConsignmentCategoryIDColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsignmentCategoryIDColumn {
      get { return TypedTable.ConsignmentCategoryIDColumn; }
    }

    /// <summary>
    /// Gets the Type of consignment 'IN'=Import, 'TR'=Transhipment, 'IT'=Inbound Transit, 'HM'=Military, 'OH'=On-Hand, 'OT'=Outbound Transit
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ConsignmentCategoryID {
      // Getter only, so the category key can be changed only through the ConsignmentCategory
      // relation property.
      get {
        System.Guid result;
        if (GetInterceptor<System.Guid>("ConsignmentCategoryID", GetConsignmentCategoryIDImpl, out result)) return result;
        return GetConsignmentCategoryIDImpl();
      }
    }

    private System.Guid GetConsignmentCategoryIDImpl() {
      // Non-nullable read with flag false, matching the false nullable flag in
      // ConsignmentCategoryIDEntityColumn; the cast to Guid throws if GetColumnValue returns null.
      return (System.Guid) GetColumnValue(ConsignmentCategoryIDColumn, typeof(System.Guid), false);
    }
    #endregion
    #region ConsignmentStateIDColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsignmentStateIDColumn {
      get { return TypedTable.ConsignmentStateIDColumn; }
    }

    /// <summary>
    /// Gets or sets the Consignment State
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> ConsignmentStateID {
      // Interception keyed by "ConsignmentStateID".
      get {
        System.Nullable<System.Guid> result;
        if (GetInterceptor<System.Nullable<System.Guid>>("ConsignmentStateID", GetConsignmentStateIDImpl, out result)) return result;
        return GetConsignmentStateIDImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.Guid>>("ConsignmentStateID", value, SetConsignmentStateIDImpl))
          SetConsignmentStateIDImpl(value);
      }
    }

    private System.Nullable<System.Guid> GetConsignmentStateIDImpl() {
      // Nullable Guid read with flag true.
      return (System.Nullable<System.Guid>) GetColumnValue(ConsignmentStateIDColumn, typeof(System.Guid), true);
    }
    private void SetConsignmentStateIDImpl(System.Nullable<System.Guid> value){
      // Direct write to ConsignmentStateIDColumn, with no "ConsignmentState" event from this
      // method.
      SetColumnValue(ConsignmentStateIDColumn, value);
    }
    #endregion
    #region PreviousShedIdColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PreviousShedIdColumn {
      get { return TypedTable.PreviousShedIdColumn; }
    }

    /// <summary>
    /// Gets or sets the Logical link between an ERT and PreShed records that it was previously
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> PreviousShedId {
      // Interception keyed by "PreviousShedId" with a lower-case d, matching the property name
      // exactly; a lookup keyed "PreviousShedID" would not match this string.
      get {
        System.Nullable<System.Guid> result;
        if (GetInterceptor<System.Nullable<System.Guid>>("PreviousShedId", GetPreviousShedIdImpl, out result)) return result;
        return GetPreviousShedIdImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.Guid>>("PreviousShedId", value, SetPreviousShedIdImpl))
          SetPreviousShedIdImpl(value);
      }
    }

    private System.Nullable<System.Guid> GetPreviousShedIdImpl() {
      // Nullable Guid read with flag true, consistent with PreviousShedIdEntityColumn.
      return (System.Nullable<System.Guid>) GetColumnValue(PreviousShedIdColumn, typeof(System.Guid), true);
    }
    private void SetPreviousShedIdImpl(System.Nullable<System.Guid> value){
      // Raw write; the PreviousShed relation setter writes the same column and raises
      // "PreviousShed".
      SetColumnValue(PreviousShedIdColumn, value);
    }
    #endregion
    #region AirWaybillPrefixColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AirWaybillPrefixColumn {
      // Accessor for the three-character prefix column.
      get { return TypedTable.AirWaybillPrefixColumn; }
    }

    /// <summary>
    /// AWB Prefix code.
    /// </summary>
    [DBDataType(typeof(System.String))]
    [MaxTextLength(3)]
    public virtual System.String AirWaybillPrefix {
      get {
        System.String result;
        if (GetInterceptor<System.String>("AirWaybillPrefix", GetAirWaybillPrefixImpl, out result)) return result;
        return GetAirWaybillPrefixImpl();
      }
      set {
        if (!SetInterceptor<System.String>("AirWaybillPrefix", value, SetAirWaybillPrefixImpl))
          SetAirWaybillPrefixImpl(value);
      }
    }

    private System.String GetAirWaybillPrefixImpl() {
      // Passes false although the type is string, matching the false nullable flag of
      // AirWaybillPrefixEntityColumn. Casting a null object to string yields null, so this getter
      // does not throw on a null result.
      return (System.String) GetColumnValue(AirWaybillPrefixColumn, typeof(System.String), false);
    }
    private void SetAirWaybillPrefixImpl(System.String value){
      // Nothing in this setter compares the value with MaxTextLength(3); a four-character prefix
      // reaches SetColumnValue unchanged.
      SetColumnValue(AirWaybillPrefixColumn, value);
    }
    #endregion
    #region AirWaybillMasterColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AirWaybillMasterColumn {
      get { return TypedTable.AirWaybillMasterColumn; }
    }

    /// <summary>
    /// AWB Number (not including the prefix).  If this record was created by the staff/agent consolidation process in Global, then this field will match the reference of the consol that fed it.
    /// </summary>
    [DBDataType(typeof(System.String))]
    [MaxTextLength(8)]
    public virtual System.String AirWaybillMaster {
      // Interception keyed by "AirWaybillMaster".
      get {
        System.String result;
        if (GetInterceptor<System.String>("AirWaybillMaster", GetAirWaybillMasterImpl, out result)) return result;
        return GetAirWaybillMasterImpl();
      }
      set {
        if (!SetInterceptor<System.String>("AirWaybillMaster", value, SetAirWaybillMasterImpl))
          SetAirWaybillMasterImpl(value);
      }
    }

    private System.String GetAirWaybillMasterImpl() {
      // Read with flag false, like AirWaybillPrefix, and matching AirWaybillMasterEntityColumn.
      return (System.String) GetColumnValue(AirWaybillMasterColumn, typeof(System.String), false);
    }
    private void SetAirWaybillMasterImpl(System.String value){
      // No length check here against MaxTextLength(8); the value goes straight to SetColumnValue.
      SetColumnValue(AirWaybillMasterColumn, value);
    }
    #endregion
    #region AirWaybillHouseColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AirWaybillHouseColumn {
      get { return TypedTable.AirWaybillHouseColumn; }
    }

    /// <summary>
    /// Null for a master record.
    /// </summary>
    [DBDataType(typeof(System.String))]
    [MaxTextLength(8)]
    public virtual System.String AirWaybillHouse {
      // Interception keyed by "AirWaybillHouse".
      get {
        System.String result;
        if (GetInterceptor<System.String>("AirWaybillHouse", GetAirWaybillHouseImpl, out result)) return result;
        return GetAirWaybillHouseImpl();
      }
      set {
        if (!SetInterceptor<System.String>("AirWaybillHouse", value, SetAirWaybillHouseImpl))
          SetAirWaybillHouseImpl(value);
      }
    }

    private System.String GetAirWaybillHouseImpl() {
      // Read with flag true, unlike Master and Prefix, matching the true nullable flag on
      // AirWaybillHouseEntityColumn.
      return (System.String) GetColumnValue(AirWaybillHouseColumn, typeof(System.String), true);
    }
    private void SetAirWaybillHouseImpl(System.String value){
      // Direct write; a null string is passed on to SetColumnValue as is.
      SetColumnValue(AirWaybillHouseColumn, value);
    }
    #endregion
    #region AirWaybillSplitReferenceColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AirWaybillSplitReferenceColumn {
      get { return TypedTable.AirWaybillSplitReferenceColumn; }
    }

    /// <summary>
    /// If the distribution operator licence allows for the splitting of consignments between agents, then the value in this field will represent the reference of partial waybill.
    /// </summary>
    [DBDataType(typeof(System.String))]
    [MaxTextLength(2)]
    public virtual System.String AirWaybillSplitReference {
      // Interception keyed by "AirWaybillSplitReference".
      get {
        System.String result;
        if (GetInterceptor<System.String>("AirWaybillSplitReference", GetAirWaybillSplitReferenceImpl, out result)) return result;
        return GetAirWaybillSplitReferenceImpl();
      }
      set {
        if (!SetInterceptor<System.String>("AirWaybillSplitReference", value, SetAirWaybillSplitReferenceImpl))
          SetAirWaybillSplitReferenceImpl(value);
      }
    }

    private System.String GetAirWaybillSplitReferenceImpl() {
      // Nullable string read with flag true; the declared maximum is two characters.
      return (System.String) GetColumnValue(AirWaybillSplitReferenceColumn, typeof(System.String), true);
    }
    private void SetAirWaybillSplitReferenceImpl(System.String value){
      // No comparison with MaxTextLength(2) happens here before SetColumnValue.
      SetColumnValue(AirWaybillSplitReferenceColumn, value);
    }
    #endregion
    #region PiecesExpectedColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PiecesExpectedColumn {
      get { return TypedTable.PiecesExpectedColumn; }
    }

    /// <summary>
    /// Staff input - number of pieces expected to be received.
    /// </summary>
    [DBDataType(typeof(System.Int32))]
    public virtual System.Nullable<System.Int32> PiecesExpected {
      // Interception keyed by "PiecesExpected".
      get {
        System.Nullable<System.Int32> result;
        if (GetInterceptor<System.Nullable<System.Int32>>("PiecesExpected", GetPiecesExpectedImpl, out result)) return result;
        return GetPiecesExpectedImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.Int32>>("PiecesExpected", value, SetPiecesExpectedImpl))
          SetPiecesExpectedImpl(value);
      }
    }

    private System.Nullable<System.Int32> GetPiecesExpectedImpl() {
      // Casts to int? with flag true, so an unset expected count reads as an empty Nullable<int>,
      // while PiecesReceived below is a plain int.
      return (System.Nullable<System.Int32>) GetColumnValue(PiecesExpectedColumn, typeof(System.Int32), true);
    }
    private void SetPiecesExpectedImpl(System.Nullable<System.Int32> value){
      // Direct write of the expected count; nothing here compares it with PiecesReceived.
      SetColumnValue(PiecesExpectedColumn, value);
    }
    #endregion
    #region PiecesReceivedColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PiecesReceivedColumn {
      get { return TypedTable.PiecesReceivedColumn; }
    }

    /// <summary>
    /// Count of pieces received by the DO and placed in place.
    /// </summary>
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 PiecesReceived {
      // Interception keyed by "PiecesReceived".
      get {
        System.Int32 result;
        if (GetInterceptor<System.Int32>("PiecesReceived", GetPiecesReceivedImpl, out result)) return result;
        return GetPiecesReceivedImpl();
      }
      set {
        if (!SetInterceptor<System.Int32>("PiecesReceived", value, SetPiecesReceivedImpl))
          SetPiecesReceivedImpl(value);
      }
    }

    private System.Int32 GetPiecesReceivedImpl() {
      // Non-nullable int read with flag false; unboxing a boxed long or short here would throw
      // InvalidCastException, since the cast expects an exact boxed Int32.
      return (System.Int32) GetColumnValue(PiecesReceivedColumn, typeof(System.Int32), false);
    }
    private void SetPiecesReceivedImpl(System.Int32 value){
      // Direct write of the received count with no range check, so a negative number is passed
      // through unchanged.
      SetColumnValue(PiecesReceivedColumn, value);
    }
    #endregion
    #region GrossWeightColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GrossWeightColumn {
      get { return TypedTable.GrossWeightColumn; }
    }

    /// <summary>
    /// Staff input - Gross Weight of the waybill.
    /// </summary>
    [DBDataType(typeof(System.Decimal))]
    public virtual System.Nullable<System.Decimal> GrossWeight {
      // Interception keyed by "GrossWeight".
      get {
        System.Nullable<System.Decimal> result;
        if (GetInterceptor<System.Nullable<System.Decimal>>("GrossWeight", GetGrossWeightImpl, out result)) return result;
        return GetGrossWeightImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.Decimal>>("GrossWeight", value, SetGrossWeightImpl))
          SetGrossWeightImpl(value);
      }
    }

    private System.Nullable<System.Decimal> GetGrossWeightImpl() {
      // Casts to decimal? with flag true, so a missing weight reads as an empty Nullable<decimal>.
      return (System.Nullable<System.Decimal>) GetColumnValue(GrossWeightColumn, typeof(System.Decimal), true);
    }
    private void SetGrossWeightImpl(System.Nullable<System.Decimal> value){
      // Direct write of the weight; no unit conversion or rounding takes place in this method.
      SetColumnValue(GrossWeightColumn, value);
    }
    #endregion
    #region FlightNumberColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FlightNumberColumn {
      get { return TypedTable.FlightNumberColumn; }
    }

    /// <summary>
    /// Only used when an agent manifest is entered.
    /// </summary>
    [DBDataType(typeof(System.String))]
    [MaxTextLength(5)]
    public virtual System.String FlightNumber {
      // Interception keyed by "FlightNumber".
      get {
        System.String result;
        if (GetInterceptor<System.String>("FlightNumber", GetFlightNumberImpl, out result)) return result;
        return GetFlightNumberImpl();
      }
      set {
        if (!SetInterceptor<System.String>("FlightNumber", value, SetFlightNumberImpl))
          SetFlightNumberImpl(value);
      }
    }

    private System.String GetFlightNumberImpl() {
      // Nullable string read with flag true, limited to five characters by its attribute.
      return (System.String) GetColumnValue(FlightNumberColumn, typeof(System.String), true);
    }
    private void SetFlightNumberImpl(System.String value){
      // No length check against MaxTextLength(5) in this setter.
      SetColumnValue(FlightNumberColumn, value);
    }
    #endregion
    #region FlightDateColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FlightDateColumn {
      get { return TypedTable.FlightDateColumn; }
    }

    /// <summary>
    /// Only used when an agent manifest is entered.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.Nullable<System.DateTime> FlightDate {
      // Interception keyed by "FlightDate".
      get {
        System.Nullable<System.DateTime> result;
        if (GetInterceptor<System.Nullable<System.DateTime>>("FlightDate", GetFlightDateImpl, out result)) return result;
        return GetFlightDateImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.DateTime>>("FlightDate", value, SetFlightDateImpl))
          SetFlightDateImpl(value);
      }
    }

    private System.Nullable<System.DateTime> GetFlightDateImpl() {
      // Casts to DateTime? with flag true, matching FlightDateEntityColumn.
      return (System.Nullable<System.DateTime>) GetColumnValue(FlightDateColumn, typeof(System.DateTime), true);
    }
    private void SetFlightDateImpl(System.Nullable<System.DateTime> value){
      // Stores the date as given; no time-of-day is stripped here.
      SetColumnValue(FlightDateColumn, value);
    }
    #endregion
    #region GoodsDescriptionColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn GoodsDescriptionColumn {
      get { return TypedTable.GoodsDescriptionColumn; }
    }

    /// <summary>
    /// Description of goods - only required if the State which Licenced the DO requires this.
    /// </summary>
    [DBDataType(typeof(System.String))]
    [MaxTextLength(15)]
    public virtual System.String GoodsDescription {
      // Interception keyed by "GoodsDescription".
      get {
        System.String result;
        if (GetInterceptor<System.String>("GoodsDescription", GetGoodsDescriptionImpl, out result)) return result;
        return GetGoodsDescriptionImpl();
      }
      set {
        if (!SetInterceptor<System.String>("GoodsDescription", value, SetGoodsDescriptionImpl))
          SetGoodsDescriptionImpl(value);
      }
    }

    private System.String GetGoodsDescriptionImpl() {
      // Nullable string read with flag true; the attribute allows 15 characters.
      return (System.String) GetColumnValue(GoodsDescriptionColumn, typeof(System.String), true);
    }
    private void SetGoodsDescriptionImpl(System.String value){
      // No check against MaxTextLength(15) before SetColumnValue.
      SetColumnValue(GoodsDescriptionColumn, value);
    }
    #endregion
    #region ConsolReferenceColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsolReferenceColumn {
      get { return TypedTable.ConsolReferenceColumn; }
    }

    /// <summary>
    /// A reference of the manifest is this is goods on hand from an Agent.
    /// </summary>
    [DBDataType(typeof(System.String))]
    [MaxTextLength(20)]
    public virtual System.String ConsolReference {
      // Interception keyed by "ConsolReference".
      get {
        System.String result;
        if (GetInterceptor<System.String>("ConsolReference", GetConsolReferenceImpl, out result)) return result;
        return GetConsolReferenceImpl();
      }
      set {
        if (!SetInterceptor<System.String>("ConsolReference", value, SetConsolReferenceImpl))
          SetConsolReferenceImpl(value);
      }
    }

    private System.String GetConsolReferenceImpl() {
      // Nullable string read with flag true, up to 20 characters.
      return (System.String) GetColumnValue(ConsolReferenceColumn, typeof(System.String), true);
    }
    private void SetConsolReferenceImpl(System.String value){
      // Direct write with no length check against the limit of 20.
      SetColumnValue(ConsolReferenceColumn, value);
    }
    #endregion
    #region ReleaseNoteCommentsColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ReleaseNoteCommentsColumn {
      get { return TypedTable.ReleaseNoteCommentsColumn; }
    }

    /// <summary>
    /// Staff input - Eg. 'Pallet', 'Bags' etc
    /// </summary>
    [DBDataType(typeof(System.String))]
    [MaxTextLength(100)]
    public virtual System.String ReleaseNoteComments {
      // Interception keyed by "ReleaseNoteComments".
      get {
        System.String result;
        if (GetInterceptor<System.String>("ReleaseNoteComments", GetReleaseNoteCommentsImpl, out result)) return result;
        return GetReleaseNoteCommentsImpl();
      }
      set {
        if (!SetInterceptor<System.String>("ReleaseNoteComments", value, SetReleaseNoteCommentsImpl))
          SetReleaseNoteCommentsImpl(value);
      }
    }

    private System.String GetReleaseNoteCommentsImpl() {
      // Nullable string read with flag true, limited to 100 characters by its attribute.
      return (System.String) GetColumnValue(ReleaseNoteCommentsColumn, typeof(System.String), true);
    }
    private void SetReleaseNoteCommentsImpl(System.String value){
      // Direct write, with no comparison against MaxTextLength(100).
      SetColumnValue(ReleaseNoteCommentsColumn, value);
    }
    #endregion
    #region PackagesAndMarksColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PackagesAndMarksColumn {
      get { return TypedTable.PackagesAndMarksColumn; }
    }

    /// <summary>
    /// Staff input - Packages or other delivery details that is used on the Express Release Note.
    /// </summary>
    [DBDataType(typeof(System.String))]
    [MaxTextLength(100)]
    public virtual System.String PackagesAndMarks {
      // Interception keyed by "PackagesAndMarks".
      get {
        System.String result;
        if (GetInterceptor<System.String>("PackagesAndMarks", GetPackagesAndMarksImpl, out result)) return result;
        return GetPackagesAndMarksImpl();
      }
      set {
        if (!SetInterceptor<System.String>("PackagesAndMarks", value, SetPackagesAndMarksImpl))
          SetPackagesAndMarksImpl(value);
      }
    }

    private System.String GetPackagesAndMarksImpl() {
      // Nullable string read with flag true, the same 100-character limit as ReleaseNoteComments.
      return (System.String) GetColumnValue(PackagesAndMarksColumn, typeof(System.String), true);
    }
    private void SetPackagesAndMarksImpl(System.String value){
      // Direct write; nothing here trims or checks the 100-character limit.
      SetColumnValue(PackagesAndMarksColumn, value);
    }
    #endregion
    #region Status1SetColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn Status1SetColumn {
      get { return TypedTable.Status1SetColumn; }
    }

    /// <summary>
    /// Date and time that the consignment was assigned its current status.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.Nullable<System.DateTime> Status1Set {
      // Interception keyed by "Status1Set".
      get {
        System.Nullable<System.DateTime> result;
        if (GetInterceptor<System.Nullable<System.DateTime>>("Status1Set", GetStatus1SetImpl, out result)) return result;
        return GetStatus1SetImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.DateTime>>("Status1Set", value, SetStatus1SetImpl))
          SetStatus1SetImpl(value);
      }
    }

    private System.Nullable<System.DateTime> GetStatus1SetImpl() {
      // Casts to DateTime? with flag true. Nothing in this class copies the value into
      // OldStatus1Set when it changes.
      return (System.Nullable<System.DateTime>) GetColumnValue(Status1SetColumn, typeof(System.DateTime), true);
    }
    private void SetStatus1SetImpl(System.Nullable<System.DateTime> value){
      // Direct write of the timestamp; any update to OldStatus1Set has to be done separately.
      SetColumnValue(Status1SetColumn, value);
    }
    #endregion
    #region OldStatus1SetColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OldStatus1SetColumn {
      get { return TypedTable.OldStatus1SetColumn; }
    }
    
    /// <summary>
    /// Nullable DateTime column with no doc comment, stored separately from Status1Set and read
    /// with flag true in its ...Impl getter.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.Nullable<System.DateTime> OldStatus1Set {
      get {
        System.Nullable<System.DateTime> result;
        if (GetInterceptor<System.Nullable<System.DateTime>>("OldStatus1Set", GetOldStatus1SetImpl, out result)) return result;
        return GetOldStatus1SetImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.DateTime>>("OldStatus1Set", value, SetOldStatus1SetImpl))
          SetOldStatus1SetImpl(value);
      }
    }

    private System.Nullable<System.DateTime> GetOldStatus1SetImpl() {
      // Casts to DateTime? with the nullable flag true, matching OldStatus1SetEntityColumn.
      return (System.Nullable<System.DateTime>) GetColumnValue(OldStatus1SetColumn, typeof(System.DateTime), true);
    }
    private void SetOldStatus1SetImpl(System.Nullable<System.DateTime> value){
      SetColumnValue(OldStatus1SetColumn, value);
    }
    #endregion
    #region Status2SetColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn Status2SetColumn {
      get { return TypedTable.Status2SetColumn; }
    }
    
    /// <summary>
    /// Despite the name pattern it shares with Status1Set, this column is a Nullable&lt;bool&gt;,
    /// so it has three states: true, false and no value.
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Nullable<System.Boolean> Status2Set {
      get {
        System.Nullable<System.Boolean> result;
        if (GetInterceptor<System.Nullable<System.Boolean>>("Status2Set", GetStatus2SetImpl, out result)) return result;
        return GetStatus2SetImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.Boolean>>("Status2Set", value, SetStatus2SetImpl))
          SetStatus2SetImpl(value);
      }
    }

    private System.Nullable<System.Boolean> GetStatus2SetImpl() {
      // Casts to bool? with flag true; the type argument is typeof(Boolean), the underlying type.
      return (System.Nullable<System.Boolean>) GetColumnValue(Status2SetColumn, typeof(System.Boolean), true);
    }
    private void SetStatus2SetImpl(System.Nullable<System.Boolean> value){
      SetColumnValue(Status2SetColumn, value);
    }
    #endregion
    #region IsPreArrivalColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsPreArrivalColumn {
      get { return TypedTable.IsPreArrivalColumn; }
    }
    
    /// <summary>
    /// Non-nullable bool column with no doc comment; its entity column's nullable flag is false.
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsPreArrival {
      get {
        System.Boolean result;
        if (GetInterceptor<System.Boolean>("IsPreArrival", GetIsPreArrivalImpl, out result)) return result;
        return GetIsPreArrivalImpl();
      }
      set {
        if (!SetInterceptor<System.Boolean>("IsPreArrival", value, SetIsPreArrivalImpl))
          SetIsPreArrivalImpl(value);
      }
    }

    private System.Boolean GetIsPreArrivalImpl() {
      // Unboxes to bool with flag false, so a null result would throw NullReferenceException.
      return (System.Boolean) GetColumnValue(IsPreArrivalColumn, typeof(System.Boolean), false);
    }
    private void SetIsPreArrivalImpl(System.Boolean value){
      SetColumnValue(IsPreArrivalColumn, value);
    }
    #endregion
    #region CustomsSummaryTextColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CustomsSummaryTextColumn {
      get { return TypedTable.CustomsSummaryTextColumn; }
    }
    
    /// <summary>
    /// Nullable string column, limited to 20 characters, with no doc comment; CustomsSummaryTime
    /// below is a separate column.
    /// </summary>
    [DBDataType(typeof(System.String))]
    [MaxTextLength(20)]
    public virtual System.String CustomsSummaryText {
      get {
        System.String result;
        if (GetInterceptor<System.String>("CustomsSummaryText", GetCustomsSummaryTextImpl, out result)) return result;
        return GetCustomsSummaryTextImpl();
      }
      set {
        if (!SetInterceptor<System.String>("CustomsSummaryText", value, SetCustomsSummaryTextImpl))
          SetCustomsSummaryTextImpl(value);
      }
    }

    private System.String GetCustomsSummaryTextImpl() {
      // Read with flag true; nothing here ties this value to CustomsSummaryTime.
      return (System.String) GetColumnValue(CustomsSummaryTextColumn, typeof(System.String), true);
    }
    private void SetCustomsSummaryTextImpl(System.String value){
      SetColumnValue(CustomsSummaryTextColumn, value);
    }
    #endregion
    #region CustomsSummaryTimeColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CustomsSummaryTimeColumn {
      get { return TypedTable.CustomsSummaryTimeColumn; }
    }
    
    /// <summary>
    /// Nullable DateTime column with no doc comment, read with flag true.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.Nullable<System.DateTime> CustomsSummaryTime {
      get {
        System.Nullable<System.DateTime> result;
        if (GetInterceptor<System.Nullable<System.DateTime>>("CustomsSummaryTime", GetCustomsSummaryTimeImpl, out result)) return result;
        return GetCustomsSummaryTimeImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.DateTime>>("CustomsSummaryTime", value, SetCustomsSummaryTimeImpl))
          SetCustomsSummaryTimeImpl(value);
      }
    }

    private System.Nullable<System.DateTime> GetCustomsSummaryTimeImpl() {
      // Casts to DateTime? and passes typeof(DateTime) as the underlying type.
      return (System.Nullable<System.DateTime>) GetColumnValue(CustomsSummaryTimeColumn, typeof(System.DateTime), true);
    }
    private void SetCustomsSummaryTimeImpl(System.Nullable<System.DateTime> value){
      SetColumnValue(CustomsSummaryTimeColumn, value);
    }
    #endregion
    #region AgentReferenceColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AgentReferenceColumn {
      get { return TypedTable.AgentReferenceColumn; }
    }
    
    /// <summary>
    /// Nullable string column limited to 8 characters, with no doc comment.
    /// </summary>
    [DBDataType(typeof(System.String))]
    [MaxTextLength(8)]
    public virtual System.String AgentReference {
      get {
        System.String result;
        if (GetInterceptor<System.String>("AgentReference", GetAgentReferenceImpl, out result)) return result;
        return GetAgentReferenceImpl();
      }
      set {
        if (!SetInterceptor<System.String>("AgentReference", value, SetAgentReferenceImpl))
          SetAgentReferenceImpl(value);
      }
    }

    private System.String GetAgentReferenceImpl() {
      // Read with flag true, consistent with AgentReferenceEntityColumn.
      return (System.String) GetColumnValue(AgentReferenceColumn, typeof(System.String), true);
    }
    private void SetAgentReferenceImpl(System.String value){
      SetColumnValue(AgentReferenceColumn, value);
    }
    #endregion
    #region NominatedAgentSetColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NominatedAgentSetColumn {
      get { return TypedTable.NominatedAgentSetColumn; }
    }
    
    /// <summary>
    /// Nullable DateTime column, separate from NominatedAgentID; neither setter in this class
    /// updates the other.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.Nullable<System.DateTime> NominatedAgentSet {
      get {
        System.Nullable<System.DateTime> result;
        if (GetInterceptor<System.Nullable<System.DateTime>>("NominatedAgentSet", GetNominatedAgentSetImpl, out result)) return result;
        return GetNominatedAgentSetImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.DateTime>>("NominatedAgentSet", value, SetNominatedAgentSetImpl))
          SetNominatedAgentSetImpl(value);
      }
    }

    private System.Nullable<System.DateTime> GetNominatedAgentSetImpl() {
      // Casts to DateTime? with flag true.
      return (System.Nullable<System.DateTime>) GetColumnValue(NominatedAgentSetColumn, typeof(System.DateTime), true);
    }
    private void SetNominatedAgentSetImpl(System.Nullable<System.DateTime> value){
      SetColumnValue(NominatedAgentSetColumn, value);
    }
    #endregion
    #region LastSplitReferenceColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn LastSplitReferenceColumn {
      get { return TypedTable.LastSplitReferenceColumn; }
    }
    
    /// <summary>
    /// Nullable int column with no doc comment. AirWaybillSplitReference, by contrast, is a
    /// two-character string.
    /// </summary>
    [DBDataType(typeof(System.Int32))]
    public virtual System.Nullable<System.Int32> LastSplitReference {
      get {
        System.Nullable<System.Int32> result;
        if (GetInterceptor<System.Nullable<System.Int32>>("LastSplitReference", GetLastSplitReferenceImpl, out result)) return result;
        return GetLastSplitReferenceImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.Int32>>("LastSplitReference", value, SetLastSplitReferenceImpl))
          SetLastSplitReferenceImpl(value);
      }
    }

    private System.Nullable<System.Int32> GetLastSplitReferenceImpl() {
      // Casts to int? with flag true; an unset value reads as an empty Nullable<int>.
      return (System.Nullable<System.Int32>) GetColumnValue(LastSplitReferenceColumn, typeof(System.Int32), true);
    }
    private void SetLastSplitReferenceImpl(System.Nullable<System.Int32> value){
      SetColumnValue(LastSplitReferenceColumn, value);
    }
    #endregion
    #region FrcTransmissionRequiredColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FrcTransmissionRequiredColumn {
      get { return TypedTable.FrcTransmissionRequiredColumn; }
    }
    
    /// <summary>
    /// Non-nullable bool column with no doc comment.
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean FrcTransmissionRequired {
      get {
        System.Boolean result;
        if (GetInterceptor<System.Boolean>("FrcTransmissionRequired", GetFrcTransmissionRequiredImpl, out result)) return result;
        return GetFrcTransmissionRequiredImpl();
      }
      set {
        if (!SetInterceptor<System.Boolean>("FrcTransmissionRequired", value, SetFrcTransmissionRequiredImpl))
          SetFrcTransmissionRequiredImpl(value);
      }
    }

    private System.Boolean GetFrcTransmissionRequiredImpl() {
      // Unboxes to bool with flag false, matching FrcTransmissionRequiredEntityColumn.
      return (System.Boolean) GetColumnValue(FrcTransmissionRequiredColumn, typeof(System.Boolean), false);
    }
    private void SetFrcTransmissionRequiredImpl(System.Boolean value){
      SetColumnValue(FrcTransmissionRequiredColumn, value);
    }
    #endregion
    #region DataModifiedColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DataModifiedColumn {
      get { return TypedTable.DataModifiedColumn; }
    }

    /// <summary>
    /// Used by the off-peak process to determine if the record has been modified since the last FRC.
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean DataModified {
      // Interception keyed by "DataModified". No setter in this class changes this flag as a side
      // effect, so it changes only when assigned.
      get {
        System.Boolean result;
        if (GetInterceptor<System.Boolean>("DataModified", GetDataModifiedImpl, out result)) return result;
        return GetDataModifiedImpl();
      }
      set {
        if (!SetInterceptor<System.Boolean>("DataModified", value, SetDataModifiedImpl))
          SetDataModifiedImpl(value);
      }
    }

    private System.Boolean GetDataModifiedImpl() {
      // Non-nullable bool read with flag false.
      return (System.Boolean) GetColumnValue(DataModifiedColumn, typeof(System.Boolean), false);
    }
    private void SetDataModifiedImpl(System.Boolean value){
      SetColumnValue(DataModifiedColumn, value);
    }
    #endregion
    #region PiecesDeliveredColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PiecesDeliveredColumn {
      get { return TypedTable.PiecesDeliveredColumn; }
    }
    
    /// <summary>
    /// Non-nullable int column. PiecesDeliveredEntityColumn is the only entity column here that
    /// adds DataSourceAccessType.ReadOnly.
    /// </summary>
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 PiecesDelivered {
      get {
        System.Int32 result;
        if (GetInterceptor<System.Int32>("PiecesDelivered", GetPiecesDeliveredImpl, out result)) return result;
        return GetPiecesDeliveredImpl();
      }
      set {
        if (!SetInterceptor<System.Int32>("PiecesDelivered", value, SetPiecesDeliveredImpl))
          SetPiecesDeliveredImpl(value);
      }
    }

    private System.Int32 GetPiecesDeliveredImpl() {
      // Unboxes to int with flag false, so the cast needs a boxed Int32.
      return (System.Int32) GetColumnValue(PiecesDeliveredColumn, typeof(System.Int32), false);
    }
    private void SetPiecesDeliveredImpl(System.Int32 value){
      SetColumnValue(PiecesDeliveredColumn, value);
    }
    #endregion
    #region FinalisedColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FinalisedColumn {
      get { return TypedTable.FinalisedColumn; }
    }
    
    /// <summary>
    /// Nullable DateTime column with no doc comment, read with flag true.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.Nullable<System.DateTime> Finalised {
      get {
        System.Nullable<System.DateTime> result;
        if (GetInterceptor<System.Nullable<System.DateTime>>("Finalised", GetFinalisedImpl, out result)) return result;
        return GetFinalisedImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.DateTime>>("Finalised", value, SetFinalisedImpl))
          SetFinalisedImpl(value);
      }
    }

    private System.Nullable<System.DateTime> GetFinalisedImpl() {
      // Casts to DateTime?; FinalisationNotes is written independently, and this getter reads only
      // its own column.
      return (System.Nullable<System.DateTime>) GetColumnValue(FinalisedColumn, typeof(System.DateTime), true);
    }
    private void SetFinalisedImpl(System.Nullable<System.DateTime> value){
      SetColumnValue(FinalisedColumn, value);
    }
    #endregion
    #region FinalisationNotesColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FinalisationNotesColumn {
      get { return TypedTable.FinalisationNotesColumn; }
    }
    
    /// <summary>
    /// Nullable string column with no doc comment. Its declared maximum length is far larger than
    /// that of the other text columns here.
    /// </summary>
    [DBDataType(typeof(System.String))]
    [MaxTextLength(1073741823)]
    public virtual System.String FinalisationNotes {
      get {
        System.String result;
        if (GetInterceptor<System.String>("FinalisationNotes", GetFinalisationNotesImpl, out result)) return result;
        return GetFinalisationNotesImpl();
      }
      set {
        if (!SetInterceptor<System.String>("FinalisationNotes", value, SetFinalisationNotesImpl))
          SetFinalisationNotesImpl(value);
      }
    }

    private System.String GetFinalisationNotesImpl() {
      // Read with flag true, matching FinalisationNotesEntityColumn.
      return (System.String) GetColumnValue(FinalisationNotesColumn, typeof(System.String), true);
    }
    private void SetFinalisationNotesImpl(System.String value){
      SetColumnValue(FinalisationNotesColumn, value);
    }
    #endregion
    #region P5ArrivalDateColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn P5ArrivalDateColumn {
      get { return TypedTable.P5ArrivalDateColumn; }
    }

    /// <summary>
    /// An optional additional date that an agreement between the DO and a particular agent can be used for.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.Nullable<System.DateTime> P5ArrivalDate {
      // Interception keyed by "P5ArrivalDate".
      get {
        System.Nullable<System.DateTime> result;
        if (GetInterceptor<System.Nullable<System.DateTime>>("P5ArrivalDate", GetP5ArrivalDateImpl, out result)) return result;
        return GetP5ArrivalDateImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.DateTime>>("P5ArrivalDate", value, SetP5ArrivalDateImpl))
          SetP5ArrivalDateImpl(value);
      }
    }

    private System.Nullable<System.DateTime> GetP5ArrivalDateImpl() {
      // Casts to DateTime? with flag true.
      return (System.Nullable<System.DateTime>) GetColumnValue(P5ArrivalDateColumn, typeof(System.DateTime), true);
    }
    private void SetP5ArrivalDateImpl(System.Nullable<System.DateTime> value){
      SetColumnValue(P5ArrivalDateColumn, value);
    }
    #endregion
    #region IsRecordDeletedColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsRecordDeletedColumn {
      get { return TypedTable.IsRecordDeletedColumn; }
    }
    
    /// <summary>
    /// Non-nullable bool column with no doc comment. Setting it only writes the flag value; it does
    /// not call Delete on the DataRow or take the row out of its table.
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsRecordDeleted {
      get {
        System.Boolean result;
        if (GetInterceptor<System.Boolean>("IsRecordDeleted", GetIsRecordDeletedImpl, out result)) return result;
        return GetIsRecordDeletedImpl();
      }
      set {
        if (!SetInterceptor<System.Boolean>("IsRecordDeleted", value, SetIsRecordDeletedImpl))
          SetIsRecordDeletedImpl(value);
      }
    }

    private System.Boolean GetIsRecordDeletedImpl() {
      // Unboxes to bool with flag false.
      return (System.Boolean) GetColumnValue(IsRecordDeletedColumn, typeof(System.Boolean), false);
    }
    private void SetIsRecordDeletedImpl(System.Boolean value){
      SetColumnValue(IsRecordDeletedColumn, value);
    }
    #endregion
    #region CreatedOnColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn {
      get { return TypedTable.CreatedOnColumn; }
    }

    /// <summary>
    /// The date and time on which this record was created.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime CreatedOn {
      // Interception keyed by "CreatedOn".
      get {
        System.DateTime result;
        if (GetInterceptor<System.DateTime>("CreatedOn", GetCreatedOnImpl, out result)) return result;
        return GetCreatedOnImpl();
      }
      set {
        if (!SetInterceptor<System.DateTime>("CreatedOn", value, SetCreatedOnImpl))
          SetCreatedOnImpl(value);
      }
    }

    private System.DateTime GetCreatedOnImpl() {
      // Non-nullable DateTime read with flag false; the cast throws if GetColumnValue returns
      // null.
      return (System.DateTime) GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false);
    }
    private void SetCreatedOnImpl(System.DateTime value){
      // The value is written as given; nothing in this method fills in the current time.
      SetColumnValue(CreatedOnColumn, value);
    }
    #endregion
    #region CreatedByColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn {
      get { return TypedTable.CreatedByColumn; }
    }

    /// <summary>
    /// The ID of the user that created this record.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid CreatedBy {
      // Interception keyed by "CreatedBy".
      get {
        System.Guid result;
        if (GetInterceptor<System.Guid>("CreatedBy", GetCreatedByImpl, out result)) return result;
        return GetCreatedByImpl();
      }
      set {
        if (!SetInterceptor<System.Guid>("CreatedBy", value, SetCreatedByImpl))
          SetCreatedByImpl(value);
      }
    }

    private System.Guid GetCreatedByImpl() {
      // Non-nullable Guid read with flag false, matching CreatedByEntityColumn.
      return (System.Guid) GetColumnValue(CreatedByColumn, typeof(System.Guid), false);
    }
    private void SetCreatedByImpl(System.Guid value){
      SetColumnValue(CreatedByColumn, value);
    }
    #endregion
    #region ModifiedOnColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn {
      get { return TypedTable.ModifiedOnColumn; }
    }

    /// <summary>
    /// The date and time this record was modified.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.Nullable<System.DateTime> ModifiedOn {
      // Interception keyed by "ModifiedOn".
      get {
        System.Nullable<System.DateTime> result;
        if (GetInterceptor<System.Nullable<System.DateTime>>("ModifiedOn", GetModifiedOnImpl, out result)) return result;
        return GetModifiedOnImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.DateTime>>("ModifiedOn", value, SetModifiedOnImpl))
          SetModifiedOnImpl(value);
      }
    }

    private System.Nullable<System.DateTime> GetModifiedOnImpl() {
      // Casts to DateTime? with flag true, so a row never modified can read as an empty value,
      // unlike CreatedOn.
      return (System.Nullable<System.DateTime>) GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true);
    }
    private void SetModifiedOnImpl(System.Nullable<System.DateTime> value){
      // Stored as given; other setters in this class do not update ModifiedOn.
      SetColumnValue(ModifiedOnColumn, value);
    }
    #endregion
    #region ModifiedByColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn {
      get { return TypedTable.ModifiedByColumn; }
    }

    /// <summary>
    /// The ID of the user who last modified this record.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> ModifiedBy {
      // Interception keyed by "ModifiedBy".
      get {
        System.Nullable<System.Guid> result;
        if (GetInterceptor<System.Nullable<System.Guid>>("ModifiedBy", GetModifiedByImpl, out result)) return result;
        return GetModifiedByImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.Guid>>("ModifiedBy", value, SetModifiedByImpl))
          SetModifiedByImpl(value);
      }
    }

    private System.Nullable<System.Guid> GetModifiedByImpl() {
      // Casts to Guid? with flag true, pairing with the nullable ModifiedOn.
      return (System.Nullable<System.Guid>) GetColumnValue(ModifiedByColumn, typeof(System.Guid), true);
    }
    private void SetModifiedByImpl(System.Nullable<System.Guid> value){
      SetColumnValue(ModifiedByColumn, value);
    }
    #endregion
    #region RowVersionColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn {
      get { return TypedTable.RowVersionColumn; }
    }

    /// <summary>
    /// A counter incremented every time the record is updated.
    /// </summary>
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 RowVersion {
      // Interception keyed by "RowVersion".
      get {
        System.Int32 result;
        if (GetInterceptor<System.Int32>("RowVersion", GetRowVersionImpl, out result)) return result;
        return GetRowVersionImpl();
      }
      set {
        if (!SetInterceptor<System.Int32>("RowVersion", value, SetRowVersionImpl))
          SetRowVersionImpl(value);
      }
    }

    private System.Int32 GetRowVersionImpl() {
      // Non-nullable int read with flag false.
      return (System.Int32) GetColumnValue(RowVersionColumn, typeof(System.Int32), false);
    }
    private void SetRowVersionImpl(System.Int32 value){
      // Writes the value passed in; nothing in this class increments RowVersion.
      SetColumnValue(RowVersionColumn, value);
    }
    #endregion
    #region TemporaryStorageEndDateColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TemporaryStorageEndDateColumn {
      get { return TypedTable.TemporaryStorageEndDateColumn; }
    }
    
    /// <summary>
    /// Nullable DateTime column with no doc comment, read with flag true.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.Nullable<System.DateTime> TemporaryStorageEndDate {
      get {
        System.Nullable<System.DateTime> result;
        if (GetInterceptor<System.Nullable<System.DateTime>>("TemporaryStorageEndDate", GetTemporaryStorageEndDateImpl, out result)) return result;
        return GetTemporaryStorageEndDateImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.DateTime>>("TemporaryStorageEndDate", value, SetTemporaryStorageEndDateImpl))
          SetTemporaryStorageEndDateImpl(value);
      }
    }

    private System.Nullable<System.DateTime> GetTemporaryStorageEndDateImpl() {
      // Casts to DateTime?, with typeof(DateTime) as the underlying type.
      return (System.Nullable<System.DateTime>) GetColumnValue(TemporaryStorageEndDateColumn, typeof(System.DateTime), true);
    }
    private void SetTemporaryStorageEndDateImpl(System.Nullable<System.DateTime> value){
      SetColumnValue(TemporaryStorageEndDateColumn, value);
    }
    #endregion
    #region Status1EventPublishedColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn Status1EventPublishedColumn {
      get { return TypedTable.Status1EventPublishedColumn; }
    }

    /// <summary>
    /// Used by the trigger to process the MRN.
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean Status1EventPublished {
      // Interception keyed by "Status1EventPublished".
      get {
        System.Boolean result;
        if (GetInterceptor<System.Boolean>("Status1EventPublished", GetStatus1EventPublishedImpl, out result)) return result;
        return GetStatus1EventPublishedImpl();
      }
      set {
        if (!SetInterceptor<System.Boolean>("Status1EventPublished", value, SetStatus1EventPublishedImpl))
          SetStatus1EventPublishedImpl(value);
      }
    }

    private System.Boolean GetStatus1EventPublishedImpl() {
      // Non-nullable bool read with flag false; Status1Set changes do not reset this flag anywhere
      // in this class.
      return (System.Boolean) GetColumnValue(Status1EventPublishedColumn, typeof(System.Boolean), false);
    }
    private void SetStatus1EventPublishedImpl(System.Boolean value){
      SetColumnValue(Status1EventPublishedColumn, value);
    }
    #endregion
    #region MovementReferenceNumberColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn MovementReferenceNumberColumn {
      get { return TypedTable.MovementReferenceNumberColumn; }
    }

    /// <summary>
    /// Used for ICS Inwards
    /// </summary>
    [DBDataType(typeof(System.String))]
    [MaxTextLength(21)]
    public virtual System.String MovementReferenceNumber {
      // Interception keyed by "MovementReferenceNumber".
      get {
        System.String result;
        if (GetInterceptor<System.String>("MovementReferenceNumber", GetMovementReferenceNumberImpl, out result)) return result;
        return GetMovementReferenceNumberImpl();
      }
      set {
        if (!SetInterceptor<System.String>("MovementReferenceNumber", value, SetMovementReferenceNumberImpl))
          SetMovementReferenceNumberImpl(value);
      }
    }

    private System.String GetMovementReferenceNumberImpl() {
      // Nullable string read with flag true, declared for at most 21 characters.
      return (System.String) GetColumnValue(MovementReferenceNumberColumn, typeof(System.String), true);
    }
    private void SetMovementReferenceNumberImpl(System.String value){
      // No check against MaxTextLength(21) before SetColumnValue.
      SetColumnValue(MovementReferenceNumberColumn, value);
    }
    #endregion
    #region ExternalReferenceColumn
    //Expose the column so advanced users can access the Custom Property and other column metadata
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ExternalReferenceColumn {
      get { return TypedTable.ExternalReferenceColumn; }
    }
    
    /// <summary>
    /// Nullable string column limited to 35 characters, with no doc comment.
    /// </summary>
    [DBDataType(typeof(System.String))]
    [MaxTextLength(35)]
    public virtual System.String ExternalReference {
      get {
        System.String result;
        if (GetInterceptor<System.String>("ExternalReference", GetExternalReferenceImpl, out result)) return result;
        return GetExternalReferenceImpl();
      }
      set {
        if (!SetInterceptor<System.String>("ExternalReference", value, SetExternalReferenceImpl))
          SetExternalReferenceImpl(value);
      }
    }

    private System.String GetExternalReferenceImpl() {
      // Read with flag true, matching ExternalReferenceEntityColumn.
      return (System.String) GetColumnValue(ExternalReferenceColumn, typeof(System.String), true);
    }
    private void SetExternalReferenceImpl(System.String value){
      SetColumnValue(ExternalReferenceColumn, value);
    }
    #endregion
    #endregion
    #region entity columns
    /// <summary>
    /// Static readonly, so it is created once when the type is initialised and shared by all rows.
    /// The first argument is the concrete ErtsInventory type rather than this abstract row. The
    /// fourth argument agrees, field by field, with the nullable flag each ...Impl getter passes to
    /// GetColumnValue. This field is the only one with true in the fifth argument.
    /// </summary>
    public readonly static EntityColumn ErtsInventoryIDEntityColumn = new EntityColumn(typeof(ErtsInventory), "ErtsInventoryID", typeof(System.Guid), false, true, false);
    /// <summary>
    /// Nullable flag true, matching the Guid? type of ParentErtsInventoryID and the true passed in
    /// its getter.
    /// </summary>
    public readonly static EntityColumn ParentErtsInventoryIDEntityColumn = new EntityColumn(typeof(ErtsInventory), "ParentErtsInventoryID", typeof(System.Guid), true, false, false);
    public readonly static EntityColumn OriginUnLocationIDEntityColumn = new EntityColumn(typeof(ErtsInventory), "OriginUnLocationID", typeof(System.Guid), true, false, false);
    public readonly static EntityColumn DestinationUnLocationIDEntityColumn = new EntityColumn(typeof(ErtsInventory), "DestinationUnLocationID", typeof(System.Guid), true, false, false);
    public readonly static EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(ErtsInventory), "BadgeID", typeof(System.Guid), true, false, false);
    public readonly static EntityColumn SdcCodeIDEntityColumn = new EntityColumn(typeof(ErtsInventory), "SdcCodeID", typeof(System.Guid), true, false, false);
    public readonly static EntityColumn CarrierIDEntityColumn = new EntityColumn(typeof(ErtsInventory), "CarrierID", typeof(System.Guid), true, false, false);
    public readonly static EntityColumn NominatedAgentIDEntityColumn = new EntityColumn(typeof(ErtsInventory), "NominatedAgentID", typeof(System.Guid), true, false, false);
    public readonly static EntityColumn CustomsStatusIDEntityColumn = new EntityColumn(typeof(ErtsInventory), "CustomsStatusID", typeof(System.Guid), true, false, false);
    public readonly static EntityColumn ErtsInventoryStatusIDEntityColumn = new EntityColumn(typeof(ErtsInventory), "ErtsInventoryStatusID", typeof(System.Guid), true, false, false);
    public readonly static EntityColumn BorderTransportModeIDEntityColumn = new EntityColumn(typeof(ErtsInventory), "BorderTransportModeID", typeof(System.Guid), true, false, false);
    /// <summary>
    /// Nullable flag false here, in line with ConsignmentCategoryID being a plain Guid without a
    /// setter.
    /// </summary>
    public readonly static EntityColumn ConsignmentCategoryIDEntityColumn = new EntityColumn(typeof(ErtsInventory), "ConsignmentCategoryID", typeof(System.Guid), false, false, false);
    public readonly static EntityColumn ConsignmentStateIDEntityColumn = new EntityColumn(typeof(ErtsInventory), "ConsignmentStateID", typeof(System.Guid), true, false, false);
    public readonly static EntityColumn PreviousShedIdEntityColumn = new EntityColumn(typeof(ErtsInventory), "PreviousShedId", typeof(System.Guid), true, false, false);
    /// <summary>
    /// A string column with nullable flag false, which is why its getter passes false even though
    /// the property type is string.
    /// </summary>
    public readonly static EntityColumn AirWaybillPrefixEntityColumn = new EntityColumn(typeof(ErtsInventory), "AirWaybillPrefix", typeof(System.String), false, false, false);
    public readonly static EntityColumn AirWaybillMasterEntityColumn = new EntityColumn(typeof(ErtsInventory), "AirWaybillMaster", typeof(System.String), false, false, false);
    /// <summary>
    /// Nullable flag true, unlike Prefix and Master, matching the true passed by
    /// GetAirWaybillHouseImpl.
    /// </summary>
    public readonly static EntityColumn AirWaybillHouseEntityColumn = new EntityColumn(typeof(ErtsInventory), "AirWaybillHouse", typeof(System.String), true, false, false);
    public readonly static EntityColumn AirWaybillSplitReferenceEntityColumn = new EntityColumn(typeof(ErtsInventory), "AirWaybillSplitReference", typeof(System.String), true, false, false);
    public readonly static EntityColumn PiecesExpectedEntityColumn = new EntityColumn(typeof(ErtsInventory), "PiecesExpected", typeof(System.Int32), true, false, false);
    /// <summary>
    /// Non-nullable int, the counterpart of the nullable PiecesExpected declared just above it.
    /// </summary>
    public readonly static EntityColumn PiecesReceivedEntityColumn = new EntityColumn(typeof(ErtsInventory), "PiecesReceived", typeof(System.Int32), false, false, false);
    public readonly static EntityColumn GrossWeightEntityColumn = new EntityColumn(typeof(ErtsInventory), "GrossWeight", typeof(System.Decimal), true, false, false);
    public readonly static EntityColumn FlightNumberEntityColumn = new EntityColumn(typeof(ErtsInventory), "FlightNumber", typeof(System.String), true, false, false);
    public readonly static EntityColumn FlightDateEntityColumn = new EntityColumn(typeof(ErtsInventory), "FlightDate", typeof(System.DateTime), true, false, false);
    public readonly static EntityColumn GoodsDescriptionEntityColumn = new EntityColumn(typeof(ErtsInventory), "GoodsDescription", typeof(System.String), true, false, false);
    public readonly static EntityColumn ConsolReferenceEntityColumn = new EntityColumn(typeof(ErtsInventory), "ConsolReference", typeof(System.String), true, false, false);
    public readonly static EntityColumn ReleaseNoteCommentsEntityColumn = new EntityColumn(typeof(ErtsInventory), "ReleaseNoteComments", typeof(System.String), true, false, false);
    public readonly static EntityColumn PackagesAndMarksEntityColumn = new EntityColumn(typeof(ErtsInventory), "PackagesAndMarks", typeof(System.String), true, false, false);
    public readonly static EntityColumn Status1SetEntityColumn = new EntityColumn(typeof(ErtsInventory), "Status1Set", typeof(System.DateTime), true, false, false);
    public readonly static EntityColumn OldStatus1SetEntityColumn = new EntityColumn(typeof(ErtsInventory), "OldStatus1Set", typeof(System.DateTime), true, false, false);
    public readonly static EntityColumn Status2SetEntityColumn = new EntityColumn(typeof(ErtsInventory), "Status2Set", typeof(System.Boolean), true, false, false);
    /// <summary>
    /// Non-nullable bool, matching the false flag in GetIsPreArrivalImpl.
    /// </summary>
    public readonly static EntityColumn IsPreArrivalEntityColumn = new EntityColumn(typeof(ErtsInventory), "IsPreArrival", typeof(System.Boolean), false, false, false);
    public readonly static EntityColumn CustomsSummaryTextEntityColumn = new EntityColumn(typeof(ErtsInventory), "CustomsSummaryText", typeof(System.String), true, false, false);
    public readonly static EntityColumn CustomsSummaryTimeEntityColumn = new EntityColumn(typeof(ErtsInventory), "CustomsSummaryTime", typeof(System.DateTime), true, false, false);
    public readonly static EntityColumn AgentReferenceEntityColumn = new EntityColumn(typeof(ErtsInventory), "AgentReference", typeof(System.String), true, false, false);
    public readonly static EntityColumn NominatedAgentSetEntityColumn = new EntityColumn(typeof(ErtsInventory), "NominatedAgentSet", typeof(System.DateTime), true, false, false);
    public readonly static EntityColumn LastSplitReferenceEntityColumn = new EntityColumn(typeof(ErtsInventory), "LastSplitReference", typeof(System.Int32), true, false, false);
    public readonly static EntityColumn FrcTransmissionRequiredEntityColumn = new EntityColumn(typeof(ErtsInventory), "FrcTransmissionRequired", typeof(System.Boolean), false, false, false);
    public readonly static EntityColumn DataModifiedEntityColumn = new EntityColumn(typeof(ErtsInventory), "DataModified", typeof(System.Boolean), false, false, false);
    /// <summary>
    /// Declared with an extra DataSourceAccessType.ReadOnly argument, the only entity column here
    /// with that seventh argument, although PiecesDelivered still has a setter in this class.
    /// </summary>
    public readonly static EntityColumn PiecesDeliveredEntityColumn = new EntityColumn(typeof(ErtsInventory), "PiecesDelivered", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadOnly);
    public readonly static EntityColumn FinalisedEntityColumn = new EntityColumn(typeof(ErtsInventory), "Finalised", typeof(System.DateTime), true, false, false);
    public readonly static EntityColumn FinalisationNotesEntityColumn = new EntityColumn(typeof(ErtsInventory), "FinalisationNotes", typeof(System.String), true, false, false);
    public readonly static EntityColumn P5ArrivalDateEntityColumn = new EntityColumn(typeof(ErtsInventory), "P5ArrivalDate", typeof(System.DateTime), true, false, false);
    public readonly static EntityColumn IsRecordDeletedEntityColumn = new EntityColumn(typeof(ErtsInventory), "IsRecordDeleted", typeof(System.Boolean), false, false, false);
    /// <summary>
    /// Non-nullable DateTime, consistent with the plain DateTime type of CreatedOn.
    /// </summary>
    public readonly static EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ErtsInventory), "CreatedOn", typeof(System.DateTime), false, false, false);
    public readonly static EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ErtsInventory), "CreatedBy", typeof(System.Guid), false, false, false);
    /// <summary>
    /// Nullable flag true, matching ModifiedOn's DateTime? type.
    /// </summary>
    public readonly static EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(ErtsInventory), "ModifiedOn", typeof(System.DateTime), true, false, false);
    public readonly static EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(ErtsInventory), "ModifiedBy", typeof(System.Guid), true, false, false);
    /// <summary>
    /// Non-nullable int, matching the plain int RowVersion property.
    /// </summary>
    public readonly static EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ErtsInventory), "RowVersion", typeof(System.Int32), false, false, false);
    public readonly static EntityColumn TemporaryStorageEndDateEntityColumn = new EntityColumn(typeof(ErtsInventory), "TemporaryStorageEndDate", typeof(System.DateTime), true, false, false);
    public readonly static EntityColumn Status1EventPublishedEntityColumn = new EntityColumn(typeof(ErtsInventory), "Status1EventPublished", typeof(System.Boolean), false, false, false);
    public readonly static EntityColumn MovementReferenceNumberEntityColumn = new EntityColumn(typeof(ErtsInventory), "MovementReferenceNumber", typeof(System.String), true, false, false);
    /// <summary>
    /// Nullable string column, the last of the entity column fields, which follow the same order as
    /// the property regions above.
    /// </summary>
    public readonly static EntityColumn ExternalReferenceEntityColumn = new EntityColumn(typeof(ErtsInventory), "ExternalReference", typeof(System.String), true, false, false);
    #endregion
}


}
