namespace CYRETIX.Sequoia.BusinessObjectModel
{

  /// <summary>
  /// A "data row" class that you normally will not need to use directly. A data row is just a data container (it simply contains the data for a single row).
  /// Unlike entities, data row instances are <b>not cached</b> by the PersistenceManager, and they do not descend from Fensafen's <b>Entity</b> base class.
  /// Instead, they descend from .NET's <b>DataRow</d> class.
  /// Entity classes descend from these data row classes and they add all the relational properties, e.g., the collections of child entities.  
  /// These data row classes can be thought of as the "logical" equivalent of database tables, while the Entity classes wrap a single row in the data table, include an entity cache, and 
  /// provide some coordination behavior. 
  /// </summary>
  /// <remarks>
  /// Bypassing the caching features of the PersistenceManager can be useful in Client-Server situations when disconnected from a server, 
  /// as a way to save memory on the client. If a PersistenceManager is destroyed, using these classes rather than entities allows you keep a data row instances in a static
  /// or UI member variable, and have them contain all of the data from the previousPersistenceManager instance. 
  /// </remarks>
  [global::System.Serializable]
  public abstract class ErtsInventoryStatusDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity, FensaFen.Persistence.IEntityEnum  // EntityDataRow<Guid>
  {
    /// <summary>
    /// Instantiates an instance of this class given a .NET DataRowBuilder instance.
    /// </summary>
    /// <param name="pRowBuilder">A .NET instance of DataRowBuilder</param>
    protected ErtsInventoryStatusDataRow(global::System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Gets the strongly typed data table for this entity.
    /// </summary>
    [global::FensaFen.Util.BindingBrowsable(false), global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public ErtsInventoryStatusDataTable TypedTable
    {
      get { return (ErtsInventoryStatusDataTable) base.Table; }
    }

    #region Static Methods
    /// <summary>
    /// This method is for internal use only and is used internally by the FensaFen framework.
    /// </summary>    
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static System.Type GetTableType()
    {
      return typeof(ErtsInventoryStatusDataTable);
    }
    #endregion

    #region Overrides

    #region SqlWhereClause
    /// <summary>
    /// This property is for internal use and should not be used directly - it may be changed or removed in future versions.
    /// </summary>
    [global::FensaFen.Util.BindingBrowsable(false), global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause
    {
      get { return ""; }
    }
    #endregion

    #region ForceSqlDistinct
    /// <summary>
    /// This property is for internal use and should not be used directly - it may be changed or removed in future versions.
    /// </summary>
    [global::FensaFen.Util.BindingBrowsable(false), global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct
    {
      get { return false; }
    }
    #endregion

    #endregion

    #region CreateMethods

    #region GoodsPartiallyDelivered
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus GoodsPartiallyDelivered()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "25ce1182-a758-461a-91e8-9b2a00988aad", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus GoodsPartiallyDelivered(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "25ce1182-a758-461a-91e8-9b2a00988aad", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region GoodsDelivered
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus GoodsDelivered()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "c37da06e-1453-4f5f-8328-9b2a0098a2f4", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus GoodsDelivered(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "c37da06e-1453-4f5f-8328-9b2a0098a2f4", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region GoodsDiscrepancy
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus GoodsDiscrepancy()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "0a8a2c5f-b239-4cae-bced-9b2a0098b3aa", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus GoodsDiscrepancy(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "0a8a2c5f-b239-4cae-bced-9b2a0098b3aa", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region ConsignmentReleased
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus ConsignmentReleased()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "e88e6350-071c-4506-9730-9b2a0098c76d", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus ConsignmentReleased(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "e88e6350-071c-4506-9730-9b2a0098c76d", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region ConsignmentSeizedDestroyedOrRetainedByCustoms
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus ConsignmentSeizedDestroyedOrRetainedByCustoms()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "c843a64d-9c4c-41b9-8d1a-9b2a0098ea6f", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus ConsignmentSeizedDestroyedOrRetainedByCustoms(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "c843a64d-9c4c-41b9-8d1a-9b2a0098ea6f", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region ConsignmentQueriedOrDetained
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus ConsignmentQueriedOrDetained()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "f16a177d-74f9-408b-ab77-9b2a009914c6", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus ConsignmentQueriedOrDetained(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "f16a177d-74f9-408b-ab77-9b2a009914c6", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region ConsignmentAwaitingRelease
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus ConsignmentAwaitingRelease()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "8d87b9a9-4b61-43ee-af68-9beec7941560", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus ConsignmentAwaitingRelease(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "8d87b9a9-4b61-43ee-af68-9beec7941560", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region AwaitingRenomination
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus AwaitingRenomination()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "0c43fbbd-db28-42b0-9b1b-9ca800fd7ac2", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus AwaitingRenomination(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "0c43fbbd-db28-42b0-9b1b-9ca800fd7ac2", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region AwaitingSplit
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus AwaitingSplit()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "ebadb96a-1c33-4390-b1e2-9ca800fdc188", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus AwaitingSplit(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "ebadb96a-1c33-4390-b1e2-9ca800fdc188", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region ConsignmentAwaitingGoodsInspection
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus ConsignmentAwaitingGoodsInspection()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "5a95324b-b93a-4db4-91b7-9ca800fe3753", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus ConsignmentAwaitingGoodsInspection(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "5a95324b-b93a-4db4-91b7-9ca800fe3753", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region InventoryError
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus InventoryError()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "cdcec09a-0078-4022-9688-9ca800fe77e4", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus InventoryError(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "cdcec09a-0078-4022-9688-9ca800fe77e4", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region TransmissionFailed
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus TransmissionFailed()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "54935c72-239c-4eb1-867e-9ca800fe8d95", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus TransmissionFailed(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "54935c72-239c-4eb1-867e-9ca800fe8d95", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region AwaitingCreation
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus AwaitingCreation()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "a44326e1-a4e7-46ec-b227-9cb500bf8976", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus AwaitingCreation(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "a44326e1-a4e7-46ec-b227-9cb500bf8976", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region AwaitingAmendment
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus AwaitingAmendment()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "14dcd793-9f55-4a16-a27f-9cb500c01357", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus AwaitingAmendment(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "14dcd793-9f55-4a16-a27f-9cb500c01357", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region AwaitingDeletion
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus AwaitingDeletion()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "2cc0e4e5-a50e-4c1b-b188-9cb500c01acc", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus AwaitingDeletion(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "2cc0e4e5-a50e-4c1b-b188-9cb500c01acc", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region ConsignmentCreated
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus ConsignmentCreated()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "d2137eb1-d5c0-447a-87d1-9cb500df7458", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus ConsignmentCreated(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "d2137eb1-d5c0-447a-87d1-9cb500df7458", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region ConsignmentSplit
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus ConsignmentSplit()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "f73888b6-4bec-4ff9-8875-9cb900edb84e", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus ConsignmentSplit(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "f73888b6-4bec-4ff9-8875-9cb900edb84e", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region SplitConsignmentCreated
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus SplitConsignmentCreated()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "883ecb37-3d0f-45a9-8b14-9cb900ee68bd", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus SplitConsignmentCreated(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "883ecb37-3d0f-45a9-8b14-9cb900ee68bd", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region AwaitingCreationAndSplit
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus AwaitingCreationAndSplit()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "afac7ae4-b6b1-4401-b22b-9cc400aa143e", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus AwaitingCreationAndSplit(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "afac7ae4-b6b1-4401-b22b-9cc400aa143e", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region AwaitingSplitDeletion
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus AwaitingSplitDeletion()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "c67d19d1-a405-43ef-b68c-9cca008b5bfe", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus AwaitingSplitDeletion(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "c67d19d1-a405-43ef-b68c-9cca008b5bfe", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region GoodsPartiallyDeliveredAwaitingFurtherDelivery
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus GoodsPartiallyDeliveredAwaitingFurtherDelivery()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "998777c4-dbd2-4bc4-886e-9d28008eb868", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus GoodsPartiallyDeliveredAwaitingFurtherDelivery(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "998777c4-dbd2-4bc4-886e-9d28008eb868", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region ConsignmentReleaseAndAwaitingPartDelivery
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus ConsignmentReleaseAndAwaitingPartDelivery()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "fddc32c7-df58-4911-a12e-9d28008ef910", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus ConsignmentReleaseAndAwaitingPartDelivery(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "fddc32c7-df58-4911-a12e-9d28008ef910", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region ConsignmentReleasedAndAwaitingDelivery
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus ConsignmentReleasedAndAwaitingDelivery()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "ed5e2347-74f9-43a7-954e-9d28008f3dcd", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus ConsignmentReleasedAndAwaitingDelivery(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "ed5e2347-74f9-43a7-954e-9d28008f3dcd", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region ConsignmentAwaitingRemovalRequest
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus ConsignmentAwaitingRemovalRequest()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "212cb264-9d9c-4295-8703-9d2e00d77e86", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus ConsignmentAwaitingRemovalRequest(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "212cb264-9d9c-4295-8703-9d2e00d77e86", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region RemovalRequestSent
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus RemovalRequestSent()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "36eb3e38-2945-42c5-86e2-9d2e00d79e3a", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus RemovalRequestSent(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "36eb3e38-2945-42c5-86e2-9d2e00d79e3a", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region PrearrivalCreated
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus PrearrivalCreated()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "b50bd23f-a48d-40de-bda5-9d3e00e448d2", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus PrearrivalCreated(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "b50bd23f-a48d-40de-bda5-9d3e00e448d2", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region UnidentifiedFreight
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus UnidentifiedFreight()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "4fb53eda-b189-43c3-935c-9d4000a4f428", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus UnidentifiedFreight(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "4fb53eda-b189-43c3-935c-9d4000a4f428", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region UnidentifiedFreightAwaitingCreation
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus UnidentifiedFreightAwaitingCreation()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "2e341656-17eb-458d-91f4-9d4100b1ac93", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus UnidentifiedFreightAwaitingCreation(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "2e341656-17eb-458d-91f4-9d4100b1ac93", true)) as ErtsInventoryStatus;
    }

    #endregion

    #region IntershedTransfer
    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the default PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus IntershedTransfer()
    {
      return  global::FensaFen.Persistence.PersistenceManager.DefaultManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "e83d004c-9a54-4db4-8d80-9e150090fbfa", true)) as ErtsInventoryStatus;
    }

    /// <summary>
    /// Gets this <see cref="ErtsInventoryStatus"/> from the given PersistenceManager.
    /// </summary>
    public static ErtsInventoryStatus IntershedTransfer(FensaFen.Persistence.PersistenceManager pManager)
    {
      return pManager.GetEntity(new global::FensaFen.Persistence.PrimaryKey(typeof(ErtsInventoryStatus), "e83d004c-9a54-4db4-8d80-9e150090fbfa", true)) as ErtsInventoryStatus;
    }


    #endregion

    #endregion

    #region Columns

    #region ErtsInventoryStatusIDColumn
    /// <summary>
    /// This property is for internal use and should not be used directly - it may be changed or removed in future versions.
    /// </summary>    
    [global::FensaFen.Util.BindingBrowsable(false), global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual global::System.Data.DataColumn ErtsInventoryStatusIDColumn
    {
      get { return TypedTable.ErtsInventoryStatusIDColumn;  }
    }
    #endregion

    #region ErtsInventoryStatusID
    /// <summary>
    /// Identifies the status that an inventory item may have.
    /// </summary>
    /// <remarks>
    /// Max Length: -1, Unicode: False,             <br/>
    /// </remarks>
    [global::FensaFen.Util.DBDataType(typeof(global::System.Guid))]    
    public virtual global::System.Guid ErtsInventoryStatusID
    {
      get 
      {
        global::System.Guid lval;
        if (this.GetInterceptor<global::System.Guid>("ErtsInventoryStatusID", () => GetErtsInventoryStatusIDImpl(), out lval)) return lval;
        
        return GetErtsInventoryStatusIDImpl();
      }
    }

    private global::System.Guid GetErtsInventoryStatusIDImpl()
    {
      return (global::System.Guid) GetColumnValue(ErtsInventoryStatusIDColumn, typeof(global::System.Guid), false);
    }
    #endregion

    #region DescriptionColumn
    /// <summary>
    /// This property is for internal use and should not be used directly - it may be changed or removed in future versions.
    /// </summary>    
    [global::FensaFen.Util.BindingBrowsable(false), global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual global::System.Data.DataColumn DescriptionColumn
    {
      get { return TypedTable.DescriptionColumn;  }
    }
    #endregion

    #region Description
    /// <summary>
    /// The enum description
    /// </summary>
    /// <remarks>
    /// Max Length: 75, Unicode: False,             <br/>
    /// </remarks>
    [global::FensaFen.Util.MaxTextLength(75)]    [global::FensaFen.Util.DBDataType(typeof(string))]    
    public virtual string Description
    {
      get 
      {
        string lval;
        if (this.GetInterceptor<string>("Description", () => GetDescriptionImpl(), out lval)) return lval;
        
        return GetDescriptionImpl();
      }
      set
      {
        if (!this.SetInterceptor<string>("Description", value, x => SetDescriptionImpl(x)))
            SetDescriptionImpl(value);
      }
    }

    private string GetDescriptionImpl()
    {
      return (string) GetColumnValue(DescriptionColumn, typeof(string), false);
    }

    private void SetDescriptionImpl(string value)
    {
      SetColumnValue(DescriptionColumn, value);
    }
    #endregion

    #endregion

    #region EntityColumns

    #region ErtsInventoryStatusIDEntityColumn
    /// <summary>
    /// An EntityColumn instance that represents the ErtsInventoryStatusID property of a <see cref="ErtsInventoryStatus"/> entity.
    /// </summary>
    public static readonly global::FensaFen.Persistence.EntityColumn ErtsInventoryStatusIDEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(ErtsInventoryStatus), "ErtsInventoryStatusID", typeof(global::System.Guid), false, true, false);    
    #endregion

    #region DescriptionEntityColumn
    /// <summary>
    /// An EntityColumn instance that represents the Description property of a <see cref="ErtsInventoryStatus"/> entity.
    /// </summary>
    public static readonly global::FensaFen.Persistence.EntityColumn DescriptionEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(ErtsInventoryStatus), "Description", typeof(string), false, false, false);    
    #endregion

    #endregion
  }
}
