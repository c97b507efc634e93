namespace FensaFen.Common.EntityModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Util;

  /// <summary>
  /// Supports the creation of entities of a specified type.
  /// </summary>
  /// <typeparam name="T">
  /// The type, which must be a subtype of Entity, of the entity being created.
  /// </typeparam>
  public class EntityCreator<T> : IEntityCreator where T : Entity {

    /// <summary>
    /// Callback used to customized the creation of a new entity.
    /// </summary>
    /// <param name="pEntity">The new entity, which will be added to <see cref="PersistenceManager"/>.</param>
    public delegate void EntityCreationCallback(T pEntity);

    private static bool msDefaultAllowCreate = true;

    /// <summary>
    /// Create a new EntityCreator.
    /// </summary>
    public EntityCreator() : this((PersistenceManager)null, (EntityCreationCallback)null) { }

    /// <summary>
    /// Create a new EntityCreator.
    /// </summary>
    /// <param name="allowCreate">Whether or not to allow creation.</param>
    public EntityCreator(bool pAllowCreate) : this((PersistenceManager)null, pAllowCreate) { }

    /// <summary>
    /// Create a new EntityCreator.
    /// </summary>
    /// <param name="creationCallback">The <see cref="CreationCallback"/>.</param>
    public EntityCreator(EntityCreationCallback pCreationCallback) : this((PersistenceManager)null, pCreationCallback) { }

    /// <summary>
    /// Create a new EntityCreator.
    /// </summary>
    /// <param name="manager">The <see cref="PersistenceManager"/> that will be used for creation.</param>
    public EntityCreator(PersistenceManager pManager) : this(pManager, (EntityCreationCallback)null) { }

    /// <summary>
    /// Create a new EntityCreator.
    /// </summary>
    /// <param name="manager">The <see cref="PersistenceManager"/> that will be used for creation.</param>
    /// <param name="creationCallback">The <see cref="CreationCallback"/>.</param>
    public EntityCreator(PersistenceManager pManager, EntityCreationCallback pCreationCallback) {

      if (pManager != null)
        mDefaultPersistenceManager = pManager;

      SetAllowCreate(DefaultAllowCreate);
      CreationCallback = pCreationCallback;
    }

    /// <summary>
    /// Create a new EntityCreator.
    /// </summary>
    /// <param name="manager">The <see cref="PersistenceManager"/> that will be used for creation.</param>
    /// <param name="allowCreate">Whether or not to allow creation.</param>
    public EntityCreator(PersistenceManager pManager, bool pAllowCreate) {

      if (pManager != null)
        mDefaultPersistenceManager = pManager;

      SetAllowCreate(pAllowCreate);
    }

    /// <summary>
    /// Set whether or not to allow entity creation.
    /// </summary>
    /// <param name="isAllowed">True allows creation, false does not.</param>
    private void SetAllowCreate(bool pIsAllowed) {
      AllowCreate = pIsAllowed;
    }

    #region IEntityCreator interface members

    bool IEntityCreator.AllowCreate {
      get {
        return AllowCreate;
      }
    }

    FensaFen.Persistence.Entity IEntityCreator.Create() {
      return Create();
    }

    FensaFen.Persistence.Entity IEntityCreator.Create(PrimaryKey pKey) {
      return Create(pKey);
    }

    FensaFen.Persistence.Entity IEntityCreator.Create(PersistenceManager pManager) {
      return Create(pManager);
    }

    FensaFen.Persistence.Entity IEntityCreator.Create(PersistenceManager pManager, PrimaryKey pKey) {
      return Create(pManager, pKey);
    }
    #endregion
    /// <summary>
    /// The system <see cref="Type"/> of the <see cref="Entity"/> created by this EntityCreator.
    /// </summary>
    public static Type EntityType {
      get {
        return typeof(T);
      }
    }

    /// <summary>
    /// The <see cref="Entity"/> type name of the <see cref="Entity"/> created by this EntityCreator.
    /// </summary>
    public static string EntityTypeName {
      get {
        return EntityTypeInfo.GetTypeName(EntityType);
      }
    }

    /// <summary>
    /// Whether or not this EntityCreator can create an entity of the creator's type.
    /// </summary>
    public virtual bool AllowCreate {
      get {
        return mAllowCreate;
      }
      protected internal set {
        mAllowCreate = value;
      }
    }
    /// <summary>
    /// Create a new default Entity using the supplied <see cref="PersistenceManager"/> and type ITEM.
    /// </summary>
    /// <returns>A new property bag.</returns>
    public T Create() {
      return Create(DefaultPersistenceManager, null);
    }
    /// <summary>
    /// Create a new Entity using the supplied <see cref="PrimaryKey"/>, <see cref="PersistenceManager"/> and type ITEM.
    /// </summary>
    /// <param name="key"><see cref="PrimaryKey"/> to use to populate the new Entity.</param>
    /// <returns>A new property bag.</returns>
    public T Create(PrimaryKey pKey) {
      return Create(DefaultPersistenceManager, pKey);
    }
    /// <summary>
    /// Create a new Entity using the supplied <see cref="PersistenceManager"/> and type the entity type supported by this EntityCreator.
    /// </summary>
    /// <param name="manager"><see cref="PersistenceManager"/> to be associated with the created Entity.</param>
    /// <returns>A new property bag.</returns>
    public T Create(PersistenceManager pManager) {
      return Create(pManager, null);
    }
    /// <summary>
    /// Create a new Entity using the specified <see cref="PersistenceManager"/>, <see cref="PrimaryKey"/> and type
    /// the entity type supported by this EntityCreator.
    /// </summary>
    /// <param name="manager"><see cref="PersistenceManager"/> to be associated with the created Entity.</param>
    /// <param name="key"><see cref="PrimaryKey"/> to use to populate the new Entity.</param>
    /// <returns>A new property bag of type ITEM.</returns>
    public virtual T Create(PersistenceManager pManager, PrimaryKey pKey) {
      ThrowIfCreateDisallowed();
      T item = pManager.CreateEntity<T>();
      SetPrimaryKey(item, pKey);
      item.AddToManager();
      CreateInitialization(item);
      return item;
    }
    /// <summary>
    /// Create a new Entity, in response to an AddingNew event.
    /// </summary>
    /// <param name="pArgs"><see cref="AddingNewEventArgs"/> corresponding to event triggered from grid/BindingList.</param>
    /// <returns>A new property bag of type ITEM.</returns>
    /// <remarks>To set whether or not a new Entity will be ReadOnly, set the <see cref="DefaultAllowCreate"/> property before you create EntityCreator instance.</remarks>
    public T Create(AddingNewEventArgs pArgs) {
      if (EntityCreator<T>.ExistsInEventArgs(pArgs))
        return (T)pArgs.NewObject;

      T item = Create();
      return EntityCreator<T>.AddToAddingNewEventArgs(pArgs, item);
    }
    /// <summary>
    /// Create a new Entity using the specified <see cref="PrimaryKey"/>, in response to an AddingNew event.
    /// </summary>
    /// <param name="pArgs"><see cref="AddingNewEventArgs"/> corresponding to event triggered from grid/BindingList.</param>
    /// <param name="pKey"><see cref="PrimaryKey"/> to use to populate the new Entity.</param>
    /// <returns>A new property bag of type ITEM.</returns>
    public T Create(AddingNewEventArgs pArgs, PrimaryKey pKey) {
      if (EntityCreator<T>.ExistsInEventArgs(pArgs))
        return (T)pArgs.NewObject;

      T item = Create(pKey);
      return EntityCreator<T>.AddToAddingNewEventArgs(pArgs, item);
    }
    /// <summary>
    /// Create a new Entity using the specified <see cref="PersistenceManager"/>, in response to an AddingNew event.
    /// </summary>
    /// <param name="pArgs"><see cref="AddingNewEventArgs"/> corresponding to event triggered from grid/BindingList.</param>
    /// <param name="pManager"><see cref="PersistenceManager"/> to be associated with the created Entity.</param>
    /// <returns>A new property bag of type ITEM.</returns>
    public T Create(AddingNewEventArgs pArgs, PersistenceManager pManager) {
      if (EntityCreator<T>.ExistsInEventArgs(pArgs))
        return (T)pArgs.NewObject;

      T item = Create(pManager);
      return EntityCreator<T>.AddToAddingNewEventArgs(pArgs, item);
    }
    /// <summary>
    /// Create a new Entity using the specified <see cref="PersistenceManager"/> and <see cref="PrimaryKey"/>, 
    /// in response to an AddingNew event.
    /// </summary>
    /// <param name="pArgs"><see cref="AddingNewEventArgs"/> corresponding to event triggered from grid/BindingList.</param>
    /// <param name="pManager"><see cref="PersistenceManager"/> to be associated with the created Entity.</param>
    /// <param name="pKey"><see cref="PrimaryKey"/> to use to populate the new Entity.</param>
    /// <returns>A new property bag of type ITEM.</returns>
    public T Create(AddingNewEventArgs pArgs, PersistenceManager pManager, PrimaryKey pKey) {
      if (EntityCreator<T>.ExistsInEventArgs(pArgs))
        return (T)pArgs.NewObject;

      T item = Create(pManager, pKey);
      return EntityCreator<T>.AddToAddingNewEventArgs(pArgs, item);
    }
    /// <summary>
    /// Throw exception if the EntityCreator does not allow entity creation.
    /// </summary>
    private void ThrowIfCreateDisallowed() {
      if (!AllowCreate)
        throw new System.NotSupportedException(EntityTypeName + " creation is not allowed.");
    }

    private void CreateInitialization(T pEntity) {
      if (CreationCallback == null)
        return;

      CreationCallback(pEntity);
    }
    /// <summary>
    /// Callback <see cref="EntityCreationCallback"/> to initialize a new entity upon creation.
    /// </summary>
    public EntityCreationCallback CreationCallback {
      get {
        return mCreationCallback;
      }
      protected internal set {
        mAllowCreate = mAllowCreate || (value != null);
        mCreationCallback = value;
      }
    }
    /// <summary>
    /// Set the Primary key value for a new data row, using an auto-generated ID if possible, 
    /// or generating a new GUID.
    /// </summary>
    /// <param name="pNewEntity">The <see cref="DataRow"/> into which to insert a new PK value.</param>
    protected void SetPrimaryKey(Entity pNewEntity) {
      SetPrimaryKey(pNewEntity, null);
    }
    /// <summary>
    /// Set the Primary key value for a new data row, using the supplied primary key or auto-generating an ID if possible, 
    /// or generating a new GUID.
    /// </summary>
    /// <param name="pNewEntity">The <see cref="DataRow"/> into which to insert a new PK value.</param>
    /// <param name="pKey">A <see cref="PrimaryKey"/> containing the key for the new row.  Pass null to auto-generate.</param>
    protected void SetPrimaryKey(Entity pNewEntity, PrimaryKey pKey) {
      this.EntityTypeInfo.VerifyIsCompatibleType(pNewEntity.GetType(), "Cannot set primary key");

      PersistenceManager pm = pNewEntity.PersistenceManager;

      // Don't create a primary key if this entity has an auto increment PK
      if (this.EntityTypeInfo.HasAutoIncrementPrimaryKey)
        return;

      //get the PK columns from the type the new entity should be
      FensaFen.Persistence.EntityColumn[] pkCols = this.EntityTypeInfo.PrimaryKeyEntityColumns;
      if (pkCols.Length == 0)
        throw new MissingPrimaryKeyException(EntityType.Name + " does not have a primary key column.");

      object[] keyValues = GetKeyValues(pKey);
      //set the column values of PK columns in the new entity using the values from the key or auto-generating, based on the key types.
      Type dataTypeGuid = typeof(System.Guid);
      for (int i = 0; i < pkCols.Length; i++) {
        object keyVal = keyValues[i];
        if (keyVal == null) {
          //using auto-generated ID since key is null
          if (pkCols[i].DataType == dataTypeGuid) {
            ((DataRow)pNewEntity)[pkCols[i].ColumnName] = System.Guid.NewGuid();
          } else {
            pm.GenerateId(pNewEntity, pkCols[i]);
          }
        } else {
          //settting the column value to the value in the key.
          ((DataRow)pNewEntity)[pkCols[i].ColumnName] = keyVal;
        }
      }
    }

    /// <summary>
    /// Parse the supplied <see cref="PrimaryKey"/> and return the array of individual key values.
    /// </summary>
    /// <param name="pKey"></param>
    /// <returns></returns>
    protected object[] GetKeyValues(PrimaryKey pKey) {
      int numPKCols = EntityTypeInfo.GetPrimaryKeyEntityColumns(EntityType).Length;
      object[] keyValues = new Object[numPKCols];

      if (pKey == null) {
        return keyValues;
      }

      if (pKey.EntityType != EntityType)
        throw new System.ArgumentException("Invalid PrimaryKey type");

      if (numPKCols != pKey.Values.Length)
        throw new System.ArgumentException("Invalid PrimaryKey length");

      return pKey.Values;
    }
    /// <summary>
    /// Determines whether or not an EntityCreator can create an Entity by default.
    /// </summary>
    protected static bool DefaultAllowCreate {
      get {
        return msDefaultAllowCreate;
      }
      set {
        msDefaultAllowCreate = value;
      }
    }
    /// <summary>
    /// The PersistenceManager used for Create methods that do not specify their own.
    /// </summary>
    public PersistenceManager DefaultPersistenceManager {
      get {
        if (mDefaultPersistenceManager == null)
          mDefaultPersistenceManager = EntityCreator.ClassDefaultPersistenceManager;
        return mDefaultPersistenceManager;
      }
      protected set {
        mDefaultPersistenceManager = value;
      }
    }

    /// <summary>
    /// The <see cref="EntityTypeInfo"/> associated with the type of the <see cref="Entity"/> created by this EntityCreator.
    /// </summary>
    protected EntityTypeInfo EntityTypeInfo {
      get {
        if (mEntityTypeInfo == null)
          mEntityTypeInfo = EntityTypeInfo.GetEntityTypeInfo<T>();
        return mEntityTypeInfo;
      }
    }

    private static bool ExistsInEventArgs(AddingNewEventArgs pArgs) {
      return (pArgs != null) && (pArgs.NewObject != null);
    }

    private static T AddToAddingNewEventArgs(AddingNewEventArgs pArgs, T pNewEntity) {
      if (pArgs != null)
        pArgs.NewObject = pNewEntity;
      return pNewEntity;
    }

    private EntityTypeInfo mEntityTypeInfo;
    private bool mAllowCreate;
    private EntityCreationCallback mCreationCallback;
    private PersistenceManager mDefaultPersistenceManager;
  }

  /// <summary>
  /// Provides helper methods to create instances of <see cref="Entity"/> classes.
  /// </summary>
  public static class EntityCreator {

    private static PersistenceManager msClassDefaultPersistenceManager = null;

    /// <summary>
    /// Returns the <see cref="IEntityCreator"/> used to create entities of the specified <see cref="Entity"/> type.
    /// </summary>
    /// <param name="pEntityType"><see cref="Entity"/> type that is being created.</param>
    /// <returns>The <see cref="IEntityCreator"/> for the entity type.</returns>
    public static IEntityCreator MakeEntityCreator(Type pEntityType) {
      ThrowIfNotEntityType(pEntityType);
      return MakeEntityCreatorX(pEntityType);
    }

    private static IEntityCreator MakeEntityCreatorX(Type pEntityType) {
      IEntityCreator creator = null;

      var prop = pEntityType.GetProperty("EntityCreator");
      if (prop != null)
        creator = MakeEntityCreator(prop);

      if (creator == null)
        creator = MakeDefaultEntityCreator(pEntityType);
      return creator;
    }

    private static IEntityCreator MakeEntityCreator(System.Reflection.PropertyInfo property) {
      try {
        return (IEntityCreator)property.GetValue(null, null); ;
      } catch { return null; }
    }

    private static IEntityCreator MakeDefaultEntityCreator(Type pEntityType) {
      Type creatorType = typeof(EntityCreator<>).MakeGenericType(pEntityType);
      return (IEntityCreator)Activator.CreateInstance(creatorType);
    }

    private static void ThrowIfNotEntityType(Type pEntityType) {
      if (typeof(Entity).IsAssignableFrom(pEntityType))
        return;

      throw new NotSupportedException(pEntityType + " is not an Entity type.");
    }

    /// <summary>
    /// Returns boolean value, that indicates whether caller has create permissions for the specified <see cref="Entity"/>.
    /// </summary>
    /// <param name="pEntityType"><see cref="Entity"/> that is being created.</param>
    /// <returns><c>true</c> if caller is allowed to create this entity otherwise <c>false</c>.</returns>
    public static bool AllowCreate(Type pEntityType) {
      return MakeEntityCreator(pEntityType).AllowCreate;
    }

    /// <summary>
    /// Create a new instance of <see cref="Entity"/> of the specified Type.
    /// </summary>
    /// <param name="pEntityType">Instance type of <see cref="Entity"/> to create.</param>
    /// <returns>An instance of specifed pEntityType.</returns>
    public static Entity Create(Type pEntityType) {
      return MakeEntityCreator(pEntityType).Create();
    }

    /// <summary>
    /// Create a new instance of <see cref="Entity"/> of the specified Type, using 
    /// the specified <see cref="PersistenceManager"/>.
    /// </summary>
    /// <param name="pEntityType">Instance type of <see cref="Entity"/> to create.</param>
    /// <param name="pManager">
    /// <see cref="PersistenceManager"/> on which to create the new <see cref="Entity"/>.
    /// </param>
    /// <returns>An instance of specifed pEntityType.</returns>
    public static Entity Create(Type pEntityType, PersistenceManager pManager) {
      return MakeEntityCreator(pEntityType).Create(pManager);
    }

    /// <summary>
    /// Create a new instance of <see cref="Entity"/> of the specified Type, using 
    /// the specified <see cref="PrimaryKey"/>.
    /// </summary>
    /// <param name="pEntityType">Instance type of <see cref="Entity"/> to create.</param>
    /// <param name="pKey">
    /// <see cref="PrimaryKey"/> corresponding to new <see cref="Entity"/>.
    /// </param>
    /// <returns>An instance of specifed pEntityType.</returns>
    public static Entity Create(Type pEntityType, PrimaryKey pKey) {
      return MakeEntityCreator(pEntityType).Create(pKey);
    }

    /// <summary>
    /// Create a new instance of <see cref="Entity"/> of the specified Type, using 
    /// the specified <see cref="PersistenceManager"/> and <see cref="PrimaryKey"/>.
    /// </summary>
    /// <param name="pEntityType">Instance type of <see cref="Entity"/> to create.</param>
    /// <param name="pManager">
    /// <see cref="PersistenceManager"/> on which to create the new <see cref="Entity"/>.
    /// </param>
    /// <param name="pKey">
    /// <see cref="PrimaryKey"/> corresponding to new <see cref="Entity"/>.
    /// </param>
    /// <returns>An instance of specifed pEntityType.</returns>
    public static Entity Create(Type pEntityType, PersistenceManager pManager, PrimaryKey pKey) {
      return MakeEntityCreator(pEntityType).Create(pManager, pKey);
    }

    /// <summary>
    /// Create a new instance of <see cref="Entity"/> of the specified Type in response to an AddingNew event.
    /// </summary>
    /// <param name="pArgs">
    /// <see cref="AddingNewEventArgs"/> corresponding to event triggered from grid/BindingList.
    /// </param>
    /// <param name="pEntityType">Instance type of Entity to create.</param>
    /// <returns>An instance of specifed pEntityType.</returns>
    public static Entity Create(AddingNewEventArgs pArgs, Type pEntityType) {
      if (ExistsInEventArgs(pArgs))
        return (Entity)pArgs.NewObject;

      Entity item = Create(pEntityType);
      return AddToAddingNewEventArgs(pArgs, item);
    }

    /// <summary>
    /// Create a new instance of <see cref="Entity"/> of the specified Type, using 
    /// the specified <see cref="PersistenceManager"/>, in response to an AddingNew event.
    /// </summary>
    /// <param name="pArgs">
    /// <see cref="AddingNewEventArgs"/> corresponding to event triggered from grid/BindingList.
    /// </param>
    /// <param name="pEntityType">Instance type of <see cref="Entity"/> to create.</param>
    /// <param name="pManager">
    /// <see cref="PersistenceManager"/> on which to create the new <see cref="Entity"/>.
    /// </param>
    /// <returns>An instance of specifed pEntityType.</returns>
    public static Entity Create(AddingNewEventArgs pArgs, Type pEntityType, PersistenceManager pManager) {
      if (ExistsInEventArgs(pArgs))
        return (Entity)pArgs.NewObject;

      Entity item = Create(pEntityType, pManager);
      return AddToAddingNewEventArgs(pArgs, item);
    }

    /// <summary>
    /// Create a new instance of <see cref="Entity"/> of the specified Type, using 
    /// the specified <see cref="PrimaryKey"/>, in response to an AddingNew event.
    /// </summary>
    /// <param name="pArgs">
    /// <see cref="AddingNewEventArgs"/> corresponding to event triggered from grid/BindingList.
    /// </param>
    /// <param name="pEntityType">Instance type of <see cref="Entity"/> to create.</param>
    /// <param name="pKey">
    /// <see cref="PrimaryKey"/> corresponding to new <see cref="Entity"/>.
    /// </param>
    /// <returns>An instance of specifed pEntityType.</returns>
    public static Entity Create(AddingNewEventArgs pArgs, Type pEntityType, PrimaryKey pKey) {
      if (ExistsInEventArgs(pArgs))
        return (Entity)pArgs.NewObject;

      Entity item = Create(pEntityType, pKey);
      return AddToAddingNewEventArgs(pArgs, item);
    }

    /// <summary>
    /// Create a new instance of <see cref="Entity"/> of the specified Type, using 
    /// the specified <see cref="PersistenceManager"/> and <see cref="PrimaryKey"/>, 
    /// in response to an AddingNew event.
    /// </summary>
    /// <param name="pArgs">
    /// <see cref="AddingNewEventArgs"/> corresponding to event triggered from grid/BindingList.
    /// </param>
    /// <param name="pEntityType">Instance type of <see cref="Entity"/> to create.</param>
    /// <param name="pManager">
    /// <see cref="PersistenceManager"/> on which to create the new <see cref="Entity"/>.
    /// </param>
    /// <param name="pKey">
    /// <see cref="PrimaryKey"/> corresponding to new <see cref="Entity"/>.
    /// </param>
    /// <returns>An instance of specifed pEntityType.</returns>
    public static Entity Create(AddingNewEventArgs pArgs, Type pEntityType,
        PersistenceManager pManager, PrimaryKey pKey) {
      if (ExistsInEventArgs(pArgs))
        return (Entity)pArgs.NewObject;

      Entity item = Create(pEntityType, pManager, pKey);
      return AddToAddingNewEventArgs(pArgs, item);
    }

    private static bool ExistsInEventArgs(AddingNewEventArgs pArgs) {
      return (pArgs != null) && (pArgs.NewObject != null);
    }

    private static Entity AddToAddingNewEventArgs(AddingNewEventArgs pArgs, Entity pNewEntity) {
      if (pArgs != null)
        pArgs.NewObject = pNewEntity;
      return pNewEntity;
    }

    /// <summary>
    /// Returns boolean value, that indicates whether caller has create permissions for the specified <see cref="Entity"/>.
    /// </summary>
    /// <typeparam name="T"><see cref="Entity"/> that is being created.</typeparam>
    /// <returns><c>true</c> if caller is allowed to create this entity otherwise <c>false</c>.</returns>
    public static bool AllowCreate<T>() where T : Entity {
      return MakeEntityCreatorX(typeof(T)).AllowCreate;
    }

    /// <summary>
    /// Create a new instance of <see cref="Entity"/> of the specified Type.
    /// </summary>
    /// <typeparam name="T"><see cref="Entity"/> that is being created.</typeparam>
    /// <returns>An instance of specifed pEntityType.</returns>
    public static T Create<T>() where T : Entity {
      return (T)MakeEntityCreatorX(typeof(T)).Create();
    }

    /// <summary>
    /// Create a new instance of <see cref="Entity"/> of the specified Type, using 
    /// the specified <see cref="PersistenceManager"/>.
    /// </summary>
    /// <typeparam name="T"><see cref="Entity"/> that is being created.</typeparam>
    /// <param name="pManager">
    /// <see cref="PersistenceManager"/> on which to create the new <see cref="Entity"/>.
    /// </param>
    /// <returns>An instance of specifed pEntityType.</returns>
    public static T Create<T>(PersistenceManager pManager) where T : Entity {
      return (T)MakeEntityCreatorX(typeof(T)).Create(pManager);
    }

    /// <summary>
    /// Create a new instance of <see cref="Entity"/> of the specified Type, using 
    /// the specified <see cref="PrimaryKey"/>.
    /// </summary>
    /// <typeparam name="T"><see cref="Entity"/> that is being created.</typeparam>
    /// <param name="pKey">
    /// <see cref="PrimaryKey"/> corresponding to new <see cref="Entity"/>.
    /// </param>
    /// <returns>An instance of specifed pEntityType.</returns>
    public static T Create<T>(PrimaryKey pKey) where T : Entity {
      return (T)MakeEntityCreatorX(typeof(T)).Create(pKey);
    }

    /// <summary>
    /// Create a new instance of <see cref="Entity"/> of the specified Type, using 
    /// the specified <see cref="PersistenceManager"/> and <see cref="PrimaryKey"/>.
    /// </summary>
    /// <typeparam name="T"><see cref="Entity"/> that is being created.</typeparam>
    /// <param name="pManager">
    /// <see cref="PersistenceManager"/> on which to create the new <see cref="Entity"/>.
    /// </param>
    /// <param name="pKey">
    /// <see cref="PrimaryKey"/> corresponding to new <see cref="Entity"/>.
    /// </param>
    /// <returns>An instance of specifed pEntityType.</returns>
    public static T Create<T>(PersistenceManager pManager, PrimaryKey pKey) where T : Entity {
      return (T)MakeEntityCreatorX(typeof(T)).Create(pManager, pKey);
    }

    /// <summary>
    /// Create a new instance of <see cref="Entity"/> of the specified Type in response to an AddingNew event.
    /// </summary>
    /// <typeparam name="T"><see cref="Entity"/> that is being created.</typeparam>
    /// <param name="pArgs">
    /// <see cref="AddingNewEventArgs"/> corresponding to event triggered from grid/BindingList.
    /// </param>
    /// <returns>An instance of specifed pEntityType.</returns>
    public static T Create<T>(AddingNewEventArgs pArgs) where T : Entity {
      return (T)Create(pArgs, typeof(T));
    }

    /// <summary>
    /// Create a new instance of <see cref="Entity"/> of the specified Type, using 
    /// the specified <see cref="PersistenceManager"/>, in response to an AddingNew event.
    /// </summary>
    /// <typeparam name="T"><see cref="Entity"/> that is being created.</typeparam>
    /// <param name="pArgs">
    /// <see cref="AddingNewEventArgs"/> corresponding to event triggered from grid/BindingList.
    /// </param>
    /// <param name="pManager">
    /// <see cref="PersistenceManager"/> on which to create the new <see cref="Entity"/>.
    /// </param>
    /// <returns>An instance of specifed pEntityType.</returns>
    public static T Create<T>(AddingNewEventArgs pArgs, PersistenceManager pManager) where T : Entity {
      return (T)Create(pArgs, typeof(T), pManager);
    }

    /// <summary>
    /// Create a new instance of <see cref="Entity"/> of the specified Type, using 
    /// the specified <see cref="PrimaryKey"/>, in response to an AddingNew event.
    /// </summary>
    /// <typeparam name="T"><see cref="Entity"/> that is being created.</typeparam>
    /// <param name="pArgs">
    /// <see cref="AddingNewEventArgs"/> corresponding to event triggered from grid/BindingList.
    /// </param>
    /// <param name="pKey">
    /// <see cref="PrimaryKey"/> corresponding to new <see cref="Entity"/>.
    /// </param>
    /// <returns>An instance of specifed pEntityType.</returns>
    public static T Create<T>(AddingNewEventArgs pArgs, PrimaryKey pKey) where T : Entity {
      return (T)Create(pArgs, typeof(T), pKey);
    }

    /// <summary>
    /// Create a new instance of <see cref="Entity"/> of the specified Type, using 
    /// the specified <see cref="PersistenceManager"/> and <see cref="PrimaryKey"/>, 
    /// in response to an AddingNew event.
    /// </summary>
    /// <typeparam name="T"><see cref="Entity"/> that is being created.</typeparam>
    /// <param name="pArgs">
    /// <see cref="AddingNewEventArgs"/> corresponding to event triggered from grid/BindingList.
    /// </param>
    /// <param name="pManager">
    /// <see cref="PersistenceManager"/> on which to create the new <see cref="Entity"/>.
    /// </param>
    /// <param name="pKey">
    /// <see cref="PrimaryKey"/> corresponding to new <see cref="Entity"/>.
    /// </param>
    /// <returns>An instance of specifed pEntityType.</returns>
    public static T Create<T>(AddingNewEventArgs pArgs,
        PersistenceManager pManager, PrimaryKey pKey) where T : Entity {
      return (T)Create(pArgs, typeof(T), pManager, pKey);
    }
    /// <summary>
    /// Returns or sets the default PersistenceManager that is used for all Create methods where a 
    /// PersistenceManager is not supplied.  
    /// </summary>
    public static PersistenceManager ClassDefaultPersistenceManager {
      get {
        if (msClassDefaultPersistenceManager == null)
          msClassDefaultPersistenceManager = PersistenceManager.DefaultManager;

        return msClassDefaultPersistenceManager;
      }
      set {
        msClassDefaultPersistenceManager = value;
      }
    }

  }
  /// <summary>
  /// Provides methods to return <see cref="AdaptedPropertyDescriptor"/>s containing
  /// properties/getters/setters for related Entity collections.
  /// </summary>
  /// <remarks>
  /// Intended for use in the shared code files for Silverlight client applications to 
  /// register factory property getter information for use with reflection.  This is useful
  /// because Silverlight does not support the extensible property features of ObjectMate.
  /// </remarks>
  public static class GetChildrenPropertyDescriptorFactory<TChild> where TChild : Entity {
    /// <summary>
    /// Register a new <see cref="AdaptedPropertyDescriptor"/> for a given
    /// <see cref="EntityRelation"/> on a given parent entity type.
    /// </summary>
    /// <param name="pPropertyName">The name of the property to add to Entity.PropertyDescriptors.</param>
    /// <param name="pEntityRelation">The <see cref="EntityRelation"/> relating this entity as parent to a collection of children.</param>
    /// <returns>The <see cref="PropertyDescriptor"/> created to reflect this relationship.</returns>
    public static PropertyDescriptor RegisterEntityListDescriptor(string pPropertyName,
        EntityRelation pEntityRelation, QueryStrategy pStrategy, params EntitySpan[] pSpans) {

      return GetChildrenPropertyDescriptorFactory<TChild>.RegisterEntityListDescriptor(
          PropertyDescriptorList.Get(pEntityRelation.ParentType),
          /*Replace*/true, pPropertyName, /*ReadOnly*/false, pEntityRelation, pStrategy, pSpans);
    }

    /// <summary>
    /// Register a new <see cref="AdaptedPropertyDescriptor"/> for a given 
    /// <see cref="EntityRelation"/> on a given parent entity type.
    /// </summary>
    /// <param name="pPropertyName">The name of the property to add to Entity.PropertyDescriptors.</param>
    /// <param name="pEntityRelation">The <see cref="EntityRelation"/> relating this entity as parent to a collection of children.</param>
    /// <returns>The <see cref="PropertyDescriptor"/> created to reflect this relationship.</returns>
    public static PropertyDescriptor RegisterReadOnlyEntityListDescriptor(string pPropertyName,
        EntityRelation pEntityRelation, QueryStrategy pStrategy, params EntitySpan[] pSpans) {

      return GetChildrenPropertyDescriptorFactory<TChild>.RegisterEntityListDescriptor(
          PropertyDescriptorList.Get(pEntityRelation.ParentType),
          /*Replace*/true, pPropertyName, /*ReadOnly*/true, pEntityRelation, pStrategy, pSpans);
    }

    /// <summary>
    /// Register a new <see cref="AdaptedPropertyDescriptor"/> for a given
    /// <see cref="EntityRelation"/> on a given parent entity type.
    /// </summary>
    /// <param name="pPdList">The PropertyDescriptorList to which to add and/or from which to possibly remove.</param>
    /// <param name="pReplace">Whether to replace existing property descriptors with the same name.</param>
    /// <param name="pPropertyName">The name of the property to add to Entity.PropertyDescriptors.</param>
    /// <param name="pReadOnly">Whether the collection uses ReadOnlyEntityList or EntityList.</param>
    /// <param name="pEntityRelation">The <see cref="EntityRelation"/> relating this entity as parent to a collection of children.</param>
    /// <returns>The <see cref="PropertyDescriptor"/> created to reflect this relationship.</returns>
    public static PropertyDescriptor RegisterEntityListDescriptor(
        PropertyDescriptorList pPdList, bool pReplace,
        string pPropertyName, bool pReadOnly,
        EntityRelation pEntityRelation, QueryStrategy pStrategy, params EntitySpan[] pSpans) {

      // check that the parent types are the same.
      PreparePropertyDescriptorListForRegistration(pPdList, pReplace, pPropertyName, pEntityRelation);
      PropertyDescriptor pd = GetChildrenPropertyDescriptorFactory<TChild>.CreateEntityListDescriptor(pPropertyName, pEntityRelation, pStrategy, pSpans);
      pPdList.Add(pd);
      return pd;
    }

    private static void PreparePropertyDescriptorListForRegistration(
        PropertyDescriptorList pPdList, bool pReplace,
        string pPropertyName, EntityRelation pEntityRelation) {

      if (pEntityRelation.ParentType != pPdList.ItemType)
        throw new InvalidOperationException("EntityRelation parent type is not the same as PropertyDescriptor's owner type.");

      PropertyDescriptor existing = pPdList.Find(pPropertyName);
      if (existing != null) {
        if (pReplace)
          pPdList.Remove(existing);
        else
          throw new InvalidOperationException("Property '" + pPropertyName + "' already registered.");
      }
    }

    /// <summary>Create a new AdaptedPropertyDescriptor for a given 
    /// <see cref="EntityRelation"/> on a given parent entity type.
    /// </summary>
    /// <param name="pPropertyName">The name of the property to add to Entity.PropertyDescriptors.</param>
    /// <param name="pEntityRelation">The <see cref="EntityRelation"/> relating this entity as parent to a collection of children.</param>
    /// <returns></returns>
    public static AdaptedPropertyDescriptor CreateEntityListDescriptor(string pPropertyName,
        EntityRelation pEntityRelation, QueryStrategy pStrategy, params EntitySpan[] pSpans) {

      return CreateEntityListDescriptor(pPropertyName, false, pEntityRelation, pStrategy, pSpans);
    }

    /// <summary>Create a new AdaptedPropertyDescriptor for a given 
    /// <see cref="EntityRelation"/> on a given parent entity type.
    /// </summary>
    /// <param name="pPropertyName">The name of the property to add to Entity.PropertyDescriptors.</param>
    /// <param name="pEntityRelation">The <see cref="EntityRelation"/> relating this entity as parent to a collection of children.</param>
    /// <returns></returns>
    public static AdaptedPropertyDescriptor CreateReadOnlyEntityListDescriptor(string pPropertyName,
        EntityRelation pEntityRelation, QueryStrategy pStrategy, params EntitySpan[] pSpans) {

      return CreateEntityListDescriptor(pPropertyName, true, pEntityRelation, pStrategy, pSpans);
    }

    /// <summary>Create a new AdaptedPropertyDescriptor for a given 
    /// <see cref="EntityRelation"/> on a given parent entity type.
    /// </summary>
    /// <param name="pPropertyName">The name of the property to add to Entity.PropertyDescriptors.</param>
    /// <param name="pReadOnly">Whether the collection uses ReadOnlyEntityList or EntityList.</param>
    /// <param name="pEntityRelation">The <see cref="EntityRelation"/> relating this entity as parent to a collection of children.</param>
    /// <returns></returns>
    public static AdaptedPropertyDescriptor CreateEntityListDescriptor(string pPropertyName,
        bool pReadOnly, EntityRelation pEntityRelation, QueryStrategy pStrategy, params EntitySpan[] pSpans) {

      // Struct class used to preserve the data needed by the property getter closure
      ChildrenPropertyGetterData pgd = new ChildrenPropertyGetterData(pEntityRelation,
          pStrategy, pSpans);

      GetterDelegate getter;
      if (pReadOnly)
        getter = pgd.GetChildrenAsReadOnlyEntityList;
      else
        getter = pgd.GetChildrenAsEntityList;

      return new AdaptedPropertyDescriptor(pPropertyName,
          pEntityRelation.ParentType, pEntityRelation.ChildType,
          getter, /*No Setter*/null);
    }

    private class ChildrenPropertyGetterData {
      private EntityRelation mEntityRelation;
      private QueryStrategy mQueryStrategy;
      private EntitySpan[] mSpans;
      public GetterDelegate GetChildrenAsEntityList;
      public GetterDelegate GetChildrenAsReadOnlyEntityList;

      public ChildrenPropertyGetterData(EntityRelation pEntityRelation, QueryStrategy pStrategy, params EntitySpan[] pSpans) {
        mEntityRelation = pEntityRelation;
        GuardInvalidTypes();
        mQueryStrategy = pStrategy;
        mSpans = pSpans;
        GetChildrenAsEntityList = new GetterDelegate(GetChildrenAsEntityListPropertyGetter);
        GetChildrenAsReadOnlyEntityList = new GetterDelegate(GetChildrenAsReadOnlyEntityListPropertyGetter);
      }

      private void GuardInvalidTypes() {
        Type childType = typeof(TChild);
        if (typeof(TChild) != mEntityRelation.ChildType)
          throw new ArgumentException("Child type must be of type, ", childType.FullName);

        if (!typeof(CommonEntity).IsAssignableFrom(mEntityRelation.ParentType))
          throw new ArgumentException("Parent type must be a CommonEntity");
      }

      private Object GetChildrenAsEntityListPropertyGetter(object pEntity) {
        CommonEntity entity = pEntity as CommonEntity;
        if (CommonEntity.IsNullOrNullEntity(entity)) {
          Type relatedEntityType = mEntityRelation.ChildType;
          return new EntityList<TChild>();
        }

        return entity.GetChildrenAsEntityList<TChild>(mEntityRelation, mQueryStrategy, mSpans);
      }

      private Object GetChildrenAsReadOnlyEntityListPropertyGetter(object pEntity) {
        CommonEntity entity = pEntity as CommonEntity;
        if (CommonEntity.IsNullOrNullEntity(entity)) {
          Type relatedEntityType = mEntityRelation.ChildType;
          return new ReadOnlyEntityList<TChild>(new EntityList<TChild>());
        }

        return entity.GetChildrenAsReadOnlyEntityList<TChild>(mEntityRelation, mQueryStrategy, mSpans);
      }
    }
  }
}
