using System;
using System.ComponentModel;
using System.Data;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;


namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce {
  /// <summary>
  /// Lookup domain representing available statuses that an inventory item can have.
  ///
  /// Reference Name: IE.V4.ErtsInventoryStatus
  /// </summary>
  [Serializable]
  public abstract class ErtsInventoryStatusDataRow : QuanebexBusinessObjectBase, IRdbEntity, IEntityEnum {

    /// <summary>
    /// Constructor called for new row creation
    /// </summary>
    /// <param name="pRowBuilder">
    /// </param>
    protected ErtsInventoryStatusDataRow(DataRowBuilder pRowBuilder): base(pRowBuilder) { }

    #region TypedTable Property
    /// <summary>
    /// Property containing this object's typed DataTable
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new ErtsInventoryStatusDataTable TypedTable {
      get { return (ErtsInventoryStatusDataTable) Table; }
    }

    #endregion

    #region GetTableType Method
    /// <summary>
    /// Returns the type of this object's DataTable
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(ErtsInventoryStatusDataTable);
    }
    #endregion

    #region SqlWhereClause Property

    /// <summary>
    /// Property used to extend the "WHERE" clause in the SQL SELECT created for this object. 
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { return ""; }
    }
    #endregion


    #region ForceSqlDistinct Property
    /// <summary>
    /// Property forces SQL SELECT created to be SELECT DISTINCT
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }
    #endregion

    #region Static Accessors

    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing PartiallyDelivered: GoodsPartiallyDelivered
    /// </summary>
    public static ErtsInventoryStatus GoodsPartiallyDelivered() {
      return GoodsPartiallyDelivered(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing PartiallyDelivered: GoodsPartiallyDelivered
    /// </summary>
    public static ErtsInventoryStatus GoodsPartiallyDelivered(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"25ce1182-a758-461a-91e8-9b2a00988aad", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing Delivered: GoodsDelivered
    /// </summary>
    public static ErtsInventoryStatus GoodsDelivered() {
      return GoodsDelivered(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing Delivered: GoodsDelivered
    /// </summary>
    public static ErtsInventoryStatus GoodsDelivered(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"c37da06e-1453-4f5f-8328-9b2a0098a2f4", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing GoodsDiscrepancy: GoodsDiscrepancy
    /// </summary>
    public static ErtsInventoryStatus GoodsDiscrepancy() {
      return GoodsDiscrepancy(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing GoodsDiscrepancy: GoodsDiscrepancy
    /// </summary>
    public static ErtsInventoryStatus GoodsDiscrepancy(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"0a8a2c5f-b239-4cae-bced-9b2a0098b3aa", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing ConsignmentReleaseAndPartialGoodsDelivery: ConsignmentReleased
    /// </summary>
    public static ErtsInventoryStatus ConsignmentReleased() {
      return ConsignmentReleased(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing ConsignmentReleaseAndPartialGoodsDelivery: ConsignmentReleased
    /// </summary>
    public static ErtsInventoryStatus ConsignmentReleased(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"e88e6350-071c-4506-9730-9b2a0098c76d", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing ConsignmentSeizedByCustoms: ConsignmentSeizedDestroyedOrRetainedByCustoms
    /// </summary>
    public static ErtsInventoryStatus ConsignmentSeizedDestroyedOrRetainedByCustoms() {
      return ConsignmentSeizedDestroyedOrRetainedByCustoms(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing ConsignmentSeizedByCustoms: ConsignmentSeizedDestroyedOrRetainedByCustoms
    /// </summary>
    public static ErtsInventoryStatus ConsignmentSeizedDestroyedOrRetainedByCustoms(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"c843a64d-9c4c-41b9-8d1a-9b2a0098ea6f", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing ConsignmentQueriedDetained: ConsignmentQueriedDetained
    /// </summary>
    public static ErtsInventoryStatus ConsignmentQueriedDetained() {
      return ConsignmentQueriedDetained(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing ConsignmentQueriedDetained: ConsignmentQueriedDetained
    /// </summary>
    public static ErtsInventoryStatus ConsignmentQueriedDetained(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"f16a177d-74f9-408b-ab77-9b2a009914c6", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing ConsignmentAwaitingRelease: ConsignmentAwaitingRelease
    /// </summary>
    public static ErtsInventoryStatus ConsignmentAwaitingRelease() {
      return ConsignmentAwaitingRelease(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing ConsignmentAwaitingRelease: ConsignmentAwaitingRelease
    /// </summary>
    public static ErtsInventoryStatus ConsignmentAwaitingRelease(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"8d87b9a9-4b61-43ee-af68-9beec7941560", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing AwaitingRenomination: AwaitingRenomination
    /// </summary>
    public static ErtsInventoryStatus AwaitingRenomination() {
      return AwaitingRenomination(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing AwaitingRenomination: AwaitingRenomination
    /// </summary>
    public static ErtsInventoryStatus AwaitingRenomination(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"0c43fbbd-db28-42b0-9b1b-9ca800fd7ac2", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing AwaitingSplit: AwaitingSplit
    /// </summary>
    public static ErtsInventoryStatus AwaitingSplit() {
      return AwaitingSplit(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing AwaitingSplit: AwaitingSplit
    /// </summary>
    public static ErtsInventoryStatus AwaitingSplit(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"ebadb96a-1c33-4390-b1e2-9ca800fdc188", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing ConsignmentAwaitingRelease: ConsignmentAwaitingGoodsInspection
    /// </summary>
    public static ErtsInventoryStatus ConsignmentAwaitingGoodsInspection() {
      return ConsignmentAwaitingGoodsInspection(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing ConsignmentAwaitingRelease: ConsignmentAwaitingGoodsInspection
    /// </summary>
    public static ErtsInventoryStatus ConsignmentAwaitingGoodsInspection(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"5a95324b-b93a-4db4-91b7-9ca800fe3753", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing InventoryError: InventoryError
    /// </summary>
    public static ErtsInventoryStatus InventoryError() {
      return InventoryError(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing InventoryError: InventoryError
    /// </summary>
    public static ErtsInventoryStatus InventoryError(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"cdcec09a-0078-4022-9688-9ca800fe77e4", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing TransmissionFailed: TransmissionFailed
    /// </summary>
    public static ErtsInventoryStatus TransmissionFailed() {
      return TransmissionFailed(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing TransmissionFailed: TransmissionFailed
    /// </summary>
    public static ErtsInventoryStatus TransmissionFailed(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"54935c72-239c-4eb1-867e-9ca800fe8d95", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing PLACEHOLDER: AwaitingCreation
    /// </summary>
    public static ErtsInventoryStatus AwaitingCreation() {
      return AwaitingCreation(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing PLACEHOLDER: AwaitingCreation
    /// </summary>
    public static ErtsInventoryStatus AwaitingCreation(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"a44326e1-a4e7-46ec-b227-9cb500bf8976", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing PLACEHOLDER: AwaitingAmendment
    /// </summary>
    public static ErtsInventoryStatus AwaitingAmendment() {
      return AwaitingAmendment(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing PLACEHOLDER: AwaitingAmendment
    /// </summary>
    public static ErtsInventoryStatus AwaitingAmendment(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"14dcd793-9f55-4a16-a27f-9cb500c01357", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing PLACEHOLDER: AwaitingDeletion
    /// </summary>
    public static ErtsInventoryStatus AwaitingDeletion() {
      return AwaitingDeletion(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing PLACEHOLDER: AwaitingDeletion
    /// </summary>
    public static ErtsInventoryStatus AwaitingDeletion(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"2cc0e4e5-a50e-4c1b-b188-9cb500c01acc", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing PLACEHOLDER: ConsignmentCreated
    /// </summary>
    public static ErtsInventoryStatus ConsignmentCreated() {
      return ConsignmentCreated(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing PLACEHOLDER: ConsignmentCreated
    /// </summary>
    public static ErtsInventoryStatus ConsignmentCreated(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"d2137eb1-d5c0-447a-87d1-9cb500df7458", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing PLACEHOLDER: ConsignmentSplit
    /// </summary>
    public static ErtsInventoryStatus ConsignmentSplit() {
      return ConsignmentSplit(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing PLACEHOLDER: ConsignmentSplit
    /// </summary>
    public static ErtsInventoryStatus ConsignmentSplit(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"f73888b6-4bec-4ff9-8875-9cb900edb84e", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing PLACEHOLDER: SplitConsignmentCreated
    /// </summary>
    public static ErtsInventoryStatus SplitConsignmentCreated() {
      return SplitConsignmentCreated(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing PLACEHOLDER: SplitConsignmentCreated
    /// </summary>
    public static ErtsInventoryStatus SplitConsignmentCreated(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"883ecb37-3d0f-45a9-8b14-9cb900ee68bd", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing PLACEHOLDER: AwaitingCreationAndSplit
    /// </summary>
    public static ErtsInventoryStatus AwaitingCreationAndSplit() {
      return AwaitingCreationAndSplit(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing PLACEHOLDER: AwaitingCreationAndSplit
    /// </summary>
    public static ErtsInventoryStatus AwaitingCreationAndSplit(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"afac7ae4-b6b1-4401-b22b-9cc400aa143e", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing PLACEHOLDER: AwaitingSplitDeletion
    /// </summary>
    public static ErtsInventoryStatus AwaitingSplitDeletion() {
      return AwaitingSplitDeletion(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing PLACEHOLDER: AwaitingSplitDeletion
    /// </summary>
    public static ErtsInventoryStatus AwaitingSplitDeletion(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"c67d19d1-a405-43ef-b68c-9cca008b5bfe", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing PLACEHOLDER: GoodsPartiallyDeliveredAwaitingFurtherDelivery
    /// </summary>
    public static ErtsInventoryStatus GoodsPartiallyDeliveredAwaitingFurtherDelivery() {
      return GoodsPartiallyDeliveredAwaitingFurtherDelivery(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing PLACEHOLDER: GoodsPartiallyDeliveredAwaitingFurtherDelivery
    /// </summary>
    public static ErtsInventoryStatus GoodsPartiallyDeliveredAwaitingFurtherDelivery(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"998777c4-dbd2-4bc4-886e-9d28008eb868", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing PLACEHOLDER: ConsignmentReleaseAndAwaitingPartDelivery
    /// </summary>
    public static ErtsInventoryStatus ConsignmentReleaseAndAwaitingPartDelivery() {
      return ConsignmentReleaseAndAwaitingPartDelivery(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing PLACEHOLDER: ConsignmentReleaseAndAwaitingPartDelivery
    /// </summary>
    public static ErtsInventoryStatus ConsignmentReleaseAndAwaitingPartDelivery(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"fddc32c7-df58-4911-a12e-9d28008ef910", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing PLACEHOLDER: ConsignmentReleasedAndAwaitingDelivery
    /// </summary>
    public static ErtsInventoryStatus ConsignmentReleasedAndAwaitingDelivery() {
      return ConsignmentReleasedAndAwaitingDelivery(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing PLACEHOLDER: ConsignmentReleasedAndAwaitingDelivery
    /// </summary>
    public static ErtsInventoryStatus ConsignmentReleasedAndAwaitingDelivery(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"ed5e2347-74f9-43a7-954e-9d28008f3dcd", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing Consignment Awaiting Removal Request: ConsignmentAwaitingRemovalRequest
    /// </summary>
    public static ErtsInventoryStatus ConsignmentAwaitingRemovalRequest() {
      return ConsignmentAwaitingRemovalRequest(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing Consignment Awaiting Removal Request: ConsignmentAwaitingRemovalRequest
    /// </summary>
    public static ErtsInventoryStatus ConsignmentAwaitingRemovalRequest(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"212cb264-9d9c-4295-8703-9d2e00d77e86", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing Removal Request Sent: RemovalRequestSent
    /// </summary>
    public static ErtsInventoryStatus RemovalRequestSent() {
      return RemovalRequestSent(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing Removal Request Sent: RemovalRequestSent
    /// </summary>
    public static ErtsInventoryStatus RemovalRequestSent(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"36eb3e38-2945-42c5-86e2-9d2e00d79e3a", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing Pre-arrival Created: PrearrivalCreated
    /// </summary>
    public static ErtsInventoryStatus PrearrivalCreated() {
      return PrearrivalCreated(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing Pre-arrival Created: PrearrivalCreated
    /// </summary>
    public static ErtsInventoryStatus PrearrivalCreated(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"b50bd23f-a48d-40de-bda5-9d3e00e448d2", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing Unidentified Freight: UnidentifiedFreight
    /// </summary>
    public static ErtsInventoryStatus UnidentifiedFreight() {
      return UnidentifiedFreight(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing Unidentified Freight: UnidentifiedFreight
    /// </summary>
    public static ErtsInventoryStatus UnidentifiedFreight(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"4fb53eda-b189-43c3-935c-9d4000a4f428", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing Unidentified Freight Awaiting Creation: UnidentifiedFreightAwaitingCreation
    /// </summary>
    public static ErtsInventoryStatus UnidentifiedFreightAwaitingCreation() {
      return UnidentifiedFreightAwaitingCreation(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing Unidentified Freight Awaiting Creation: UnidentifiedFreightAwaitingCreation
    /// </summary>
    public static ErtsInventoryStatus UnidentifiedFreightAwaitingCreation(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"2e341656-17eb-458d-91f4-9d4100b1ac93", true));
    }
      
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing Intershed Transfer (Transfer Goods BI Intershed Transfer): IntershedTransferBI
    /// </summary>
    public static ErtsInventoryStatus IntershedTransferBI() {
      return IntershedTransferBI(PersistenceManager.DefaultManager);
    }
    /// <summary>
    /// Static accessor for the ErtsInventoryStatus instance representing Intershed Transfer (Transfer Goods BI Intershed Transfer): IntershedTransferBI
    /// </summary>
    public static ErtsInventoryStatus IntershedTransferBI(PersistenceManager pManager) {
      return (ErtsInventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(ErtsInventoryStatus),"e83d004c-9a54-4db4-8d80-9e150090fbfa", true));
    }

    #endregion


    #region QuanebexInventory Relation

    /// <summary>
    /// Parent of type QuanebexInventory identified by relation IE.V4.QuanebexInventory.ErtsInventoryStatus_FK
    /// </summary>
    [RelationProperty("QuanebexInventory_ErtsInventoryStatus", QueryDirection.ToParent)]
    public virtual QuanebexInventory QuanebexInventory {
      get {
        QuanebexInventory result;
        if (GetInterceptor<QuanebexInventory>("QuanebexInventory", getQuanebexInventoryImpl, out result))
          return result;
        return getQuanebexInventoryImpl();
      }
      set {
        if (!SetInterceptor("QuanebexInventory", value, setQuanebexInventoryImpl))
          setQuanebexInventoryImpl(value);
      }
    }

    /// <summary>
    /// The "getter" implementation for <see cref="QuanebexInventory"/>,
    /// which may have an interceptor (see <see cref="ErtsInventoryStatusDataRow.QuanebexInventory"/>).
    /// </summary>
    private QuanebexInventory getQuanebexInventoryImpl () {

      return GetParent<QuanebexInventory>(EntityRelations.QuanebexInventory_ErtsInventoryStatus, PersistenceManager.DefaultQueryStrategy);
    }


    /// <summary>
    /// The "setter" implementation for <see cref="QuanebexInventory"/>,
    /// which may have an interceptor (see <see cref="ErtsInventoryStatusDataRow.QuanebexInventory"/>).
    /// </summary>
    private void setQuanebexInventoryImpl (QuanebexInventory value) {
      if (value == null) {
        SetNull(ErtsInventoryStatusIDColumn);
      } else {
        SetColumnValue(ErtsInventoryStatusIDColumn, value, value.QuanebexInventoryStatusIDColumn);
      }
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("QuanebexInventory"));
    }

    #endregion

    #region QuanebexInventories Relation

    /// <summary>
    /// Children of type QuanebexInventory identified by relation IE.V4.QuanebexInventory.ErtsInventoryStatus_FK
    /// </summary>
    [RelationProperty("ErtsInventoryStatus_QuanebexInventory", QueryDirection.ToChildren)]
    public virtual ReadOnlyEntityList<QuanebexInventory> QuanebexInventories {
      get {
        ReadOnlyEntityList<QuanebexInventory> result;
        if (GetInterceptor<ReadOnlyEntityList<QuanebexInventory>>("QuanebexInventories", getQuanebexInventoriesImpl, out result))
          return result;
        return getQuanebexInventoriesImpl();
      }
    }

    /// <summary>
    /// The "getter" implementation for <see cref="QuanebexInventories"/>,
    /// which may have an interceptor (see <see cref="ErtsInventoryStatusDataRow.QuanebexInventories"/>).
    /// </summary>
    private ReadOnlyEntityList<QuanebexInventory> getQuanebexInventoriesImpl () {
      return GetManagedChildren<QuanebexInventory>(EntityRelations.ErtsInventoryStatus_QuanebexInventory);
    }

    #endregion

    #region ErtsInventoryStatusIDColumn Property

    /// <summary>
    /// The metadata for the ErtsInventoryStatusIDColumn column.
    /// </summary>
    public static readonly EntityColumn ErtsInventoryStatusIDEntityColumn = new EntityColumn(typeof(ErtsInventoryStatus), "ErtsInventoryStatusID", typeof(Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for this row's <see cref="ErtsInventoryStatusID"/> property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn ErtsInventoryStatusIDColumn {
      get { return TypedTable.ErtsInventoryStatusIDColumn; }
    }
    /// <summary>
    /// Unique ID for the status.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid ErtsInventoryStatusID {
      get {
        Guid result;
        if (GetInterceptor<Guid>("ErtsInventoryStatusID", getErtsInventoryStatusIDImpl, out result))
          return result;
        return getErtsInventoryStatusIDImpl();
      }
    }

    /// <summary>
    /// The "getter" implementation for <see cref="ErtsInventoryStatusID"/>,
    /// which may have an interceptor (see <see cref="ErtsInventoryStatusDataRow.ErtsInventoryStatusID"/>).
    /// </summary>
    private Guid getErtsInventoryStatusIDImpl () {
      return (Guid) GetColumnValue(ErtsInventoryStatusIDColumn, typeof(Guid), false);
    }

    #endregion

    #region DescriptionColumn Property

    /// <summary>
    /// The metadata for the DescriptionColumn column.
    /// </summary>
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(ErtsInventoryStatus), "Description", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for this row's <see cref="Description"/> property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn DescriptionColumn {
      get { return TypedTable.DescriptionColumn; }
    }

    /// <summary>
    /// Description of the status
    /// </summary>
    [MaxTextLength(75)]
    [DBDataType(typeof(string))]
    public virtual string Description {
      get {
        string result;
        if (GetInterceptor<string>("Description", getDescriptionImpl, out result))
          return result;
        return getDescriptionImpl();
      }
      set {
        if (!SetInterceptor("Description", value, setDescriptionImpl))
          setDescriptionImpl(value);
      }
    }

    /// <summary>
    /// The "getter" implementation for <see cref="Description"/>,
    /// which may have an interceptor (see <see cref="ErtsInventoryStatusDataRow.Description"/>).
    /// </summary>
    private string getDescriptionImpl () {
      return (string) GetColumnValue(DescriptionColumn, typeof(string), false);
    }
    /// <summary>
    /// The "setter" implementation for <see cref="Description"/>,
    /// which may have an interceptor (see <see cref="ErtsInventoryStatusDataRow.Description"/>).
    /// </summary>
    /// <param name="value">new property value</param>
    private void setDescriptionImpl (string value) {
      SetColumnValue(DescriptionColumn, value);
    }
    #endregion

    #region ModifiedOnColumn Property

    /// <summary>
    /// The metadata for the ModifiedOnColumn column.
    /// </summary>
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(ErtsInventoryStatus), "ModifiedOn", typeof(DateTime), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

    /// <summary>
    /// The <see cref="System.Data.DataColumn"/> for this row's <see cref="ModifiedOn"/> property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn ModifiedOnColumn {
      get { return TypedTable.ModifiedOnColumn; }
    }

    /// <summary>
    /// Audit modified on date
    /// </summary>
    [DBDataType(typeof(DateTime))]
    public virtual Nullable<DateTime> ModifiedOn {
      get {
        Nullable<DateTime> result;
        if (GetInterceptor<Nullable<DateTime>>("ModifiedOn", getModifiedOnImpl, out result))
          return result;
        return getModifiedOnImpl();
      }
      set {
        if (!SetInterceptor("ModifiedOn", value, setModifiedOnImpl))
          setModifiedOnImpl(value);
      }
    }

    /// <summary>
    /// The "getter" implementation for <see cref="ModifiedOn"/>,
    /// which may have an interceptor (see <see cref="ErtsInventoryStatusDataRow.ModifiedOn"/>).
    /// </summary>
    private Nullable<DateTime> getModifiedOnImpl () {
      return (Nullable<DateTime>) GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
    }
    /// <summary>
    /// The "setter" implementation for <see cref="ModifiedOn"/>,
    /// which may have an interceptor (see <see cref="ErtsInventoryStatusDataRow.ModifiedOn"/>).
    /// </summary>
    /// <param name="value">new property value</param>
    private void setModifiedOnImpl (Nullable<DateTime> value) {
      SetColumnValue(ModifiedOnColumn, value);
    }
    #endregion

  }
}
