/*
 * Wraps one row of a System.Data table as a typed entity. Each column gets a DataColumn accessor
 * taken from the owning typed table, and a property whose getter first offers the read to
 * GetInterceptor, reading the column through GetColumnValue only when the interceptor declines.
 * Setters follow the same shape with SetInterceptor and SetColumnValue. Pairs of static methods
 * fetch fixed rows by hard-coded primary key through a PersistenceManager, and each parameterless
 * form delegates to the default manager. The class is abstract and its only constructor is
 * protected, so only derived types can be created, and they pass their DataRowBuilder through to
 * the base.
 */
using System;
using System.ComponentModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Represents a row of data from the "AccountNoteAlertType" Table in the Entity Model. Each row
	/// represents some information about an instance of an AccountNoteAlertType.
	/// </summary>
	[Serializable]
  public abstract class AccountNoteAlertTypeDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity, FensaFen.Persistence.IEntityEnum {
    //**************************************************************************  
    // This is a generated file.  Do not attempt to edit it.  Use the extended
    // partial class to add extra code to this class.
    //**************************************************************************  

    /// <summary>
    /// Boilerplate constructor initializes each newly created or fetched entity.
    /// </summary>
    protected AccountNoteAlertTypeDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

    //--------------------------------------------------------------------------
    // Entity Model Table
    //--------------------------------------------------------------------------  

    /// <summary>
    /// Provides access to the strongly typed version of the <see cref="AccountNoteAlertTypeDataTable"/> that this row belongs to.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
    public AccountNoteAlertTypeDataTable TypedTable {
      // This getter does no lookup of its own, yet every column accessor below goes through it.
      // All of them therefore depend on the row being attached to a table of the expected type.
      get {
        // The cast throws InvalidCastException when the row belongs to a table of any other type.
        // That failure would then surface from each column accessor and property below, not only
        // from here.
        return (AccountNoteAlertTypeDataTable)this.Table;
      }
    }

    /// <summary>
    /// Returns the type of the <see cref="AccountNoteAlertTypeDataTable"/> associated with this entity class type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      // Static and fixed, so callers can find the table type from the entity class alone without
      // first obtaining a row instance.
      return typeof(AccountNoteAlertTypeDataTable);
    }

    /// <summary>
    /// A string representing a where clause that will be appended to all sql statements sent
    /// to the database for this entity.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
    public virtual string SqlWhereClause {
      // Virtual so a derived type can supply its own clause. Nothing in this class reads the
      // property, so its value takes effect only where other code asks for it.
      get {
		    // Base default. An override replaces this return value outright; nothing here combines
		    // the two.
		    return "";
      }
    }

    /// <summary>
    /// Force the adding of a distinct clause to SELECT statements sent to the database for this entity.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct {
      // Virtual with a fixed default. A derived type overrides this getter to ask for distinct
      // selection for this entity.
      get {
		    // Base default. Distinct selection is off unless a derived type returns true.
		    return false;
      }
    }

    //-------------------------------------------------------------------------- 
    // Access EntityEnum Rows
    //-------------------------------------------------------------------------- 

    /// <summary>
    /// The EntityEnum Rows for the <see cref="AccountNoteAlertType"/> entity.
    /// </summary>
	  public static AccountNoteAlertType AirExportConsol() {
		  // Reads PersistenceManager.DefaultManager at the moment of each call and hands it to the
		  // overload below. If the default manager is replaced later, later calls use the new one.
		  return AirExportConsol(FensaFen.Persistence.PersistenceManager.DefaultManager);
	  }
	  /// <summary>
	  /// Takes the manager explicitly, so code working against a non-default PersistenceManager
	  /// reads the row through that manager. A null pManager makes the GetEntity call throw
	  /// NullReferenceException.
	  /// </summary>
	  public static AccountNoteAlertType AirExportConsol(FensaFen.Persistence.PersistenceManager pManager) {
		  // A new PrimaryKey is built on every call from the entity type and a fixed key string.
		  // Whether the fetched row is cached is decided inside GetEntity, not here. The cast
		  // passes a null result through as null and throws InvalidCastException if the returned
		  // entity is not an AccountNoteAlertType.
		  return (AccountNoteAlertType)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(AccountNoteAlertType), "c30736cb-6e19-494e-9585-a01b00e984e7", true));
	  }
	  public static AccountNoteAlertType AirExportJob() {
		  return AirExportJob(FensaFen.Persistence.PersistenceManager.DefaultManager);
	  }
	  /// <summary>
	  /// Same pattern as AirExportConsol. Only the key string differs, so this method returns
	  /// whichever row carries exactly that primary key.
	  /// </summary>
	  public static AccountNoteAlertType AirExportJob(FensaFen.Persistence.PersistenceManager pManager) {
		  return (AccountNoteAlertType)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(AccountNoteAlertType), "471f401c-2714-4c61-9543-a01b00e7c6a0", true));
	  }
	  public static AccountNoteAlertType AirExportShipment() {
		  return AirExportShipment(FensaFen.Persistence.PersistenceManager.DefaultManager);
	  }
	  public static AccountNoteAlertType AirExportShipment(FensaFen.Persistence.PersistenceManager pManager) {
		  return (AccountNoteAlertType)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(AccountNoteAlertType), "cbd937a0-db66-43f7-ade6-a01b00e8f68a", true));
	  }
	  public static AccountNoteAlertType AirImportJob() {
		  return AirImportJob(FensaFen.Persistence.PersistenceManager.DefaultManager);
	  }
	  public static AccountNoteAlertType AirImportJob(FensaFen.Persistence.PersistenceManager pManager) {
		  return (AccountNoteAlertType)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(AccountNoteAlertType), "c63b859d-2350-4a1c-b25c-a01b00e7a390", true));
	  }
	  public static AccountNoteAlertType Consolidation() {
		  return Consolidation(FensaFen.Persistence.PersistenceManager.DefaultManager);
	  }
	  /// <summary>
	  /// Renaming a method like this one leaves its key string unchanged. The row it returns is
	  /// chosen by the key alone, never by the method name.
	  /// </summary>
	  public static AccountNoteAlertType Consolidation(FensaFen.Persistence.PersistenceManager pManager) {
		  return (AccountNoteAlertType)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(AccountNoteAlertType), "fa28250f-7168-46cf-95f4-a01b00e9666e", true));
	  }
	  public static AccountNoteAlertType Declaration() {
		  return Declaration(FensaFen.Persistence.PersistenceManager.DefaultManager);
	  }
	  public static AccountNoteAlertType Declaration(FensaFen.Persistence.PersistenceManager pManager) {
		  return (AccountNoteAlertType)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(AccountNoteAlertType), "9d880425-6fab-4e9f-b8b8-a01b00e84050", true));
	  }
	  public static AccountNoteAlertType ExportDeclaration() {
		  return ExportDeclaration(FensaFen.Persistence.PersistenceManager.DefaultManager);
	  }
	  public static AccountNoteAlertType ExportDeclaration(FensaFen.Persistence.PersistenceManager pManager) {
		  return (AccountNoteAlertType)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(AccountNoteAlertType), "4ebdf4ae-4f81-46d3-a8de-a01b00e8a9cb", true));
	  }
	  public static AccountNoteAlertType ImportDeclaration() {
		  return ImportDeclaration(FensaFen.Persistence.PersistenceManager.DefaultManager);
	  }
	  public static AccountNoteAlertType ImportDeclaration(FensaFen.Persistence.PersistenceManager pManager) {
		  return (AccountNoteAlertType)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(AccountNoteAlertType), "e50535bc-b443-496a-90ee-a01b00e885a4", true));
	  }
	  public static AccountNoteAlertType Job() {
		  return Job(FensaFen.Persistence.PersistenceManager.DefaultManager);
	  }
	  /// <summary>
	  /// Each of these lookups relies on a row with this exact key existing in the store the
	  /// manager reads. What happens when it is absent depends on GetEntity's result and the cast
	  /// above.
	  /// </summary>
	  public static AccountNoteAlertType Job(FensaFen.Persistence.PersistenceManager pManager) {
		  return (AccountNoteAlertType)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(AccountNoteAlertType), "c9ca84bf-80dd-4dad-9ed7-a01b00e78472", true));
	  }
	  public static AccountNoteAlertType NCTSMovement() {
		  return NCTSMovement(FensaFen.Persistence.PersistenceManager.DefaultManager);
	  }
	  public static AccountNoteAlertType NCTSMovement(FensaFen.Persistence.PersistenceManager pManager) {
		  return (AccountNoteAlertType)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(AccountNoteAlertType), "16672c5c-7561-4e5e-b582-a01c00e76c98", true));
	  }
	  public static AccountNoteAlertType OceanExportConsol() {
		  return OceanExportConsol(FensaFen.Persistence.PersistenceManager.DefaultManager);
	  }
	  public static AccountNoteAlertType OceanExportConsol(FensaFen.Persistence.PersistenceManager pManager) {
		  return (AccountNoteAlertType)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(AccountNoteAlertType), "b7357ba6-db1d-4597-af7a-a01b00e9d374", true));
	  }
	  public static AccountNoteAlertType OceanExportJob() {
		  return OceanExportJob(FensaFen.Persistence.PersistenceManager.DefaultManager);
	  }
	  public static AccountNoteAlertType OceanExportJob(FensaFen.Persistence.PersistenceManager pManager) {
		  return (AccountNoteAlertType)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(AccountNoteAlertType), "445a3775-5b58-4c0e-abeb-a01b00e828fd", true));
	  }
	  public static AccountNoteAlertType OceanExportShipment() {
		  return OceanExportShipment(FensaFen.Persistence.PersistenceManager.DefaultManager);
	  }
	  public static AccountNoteAlertType OceanExportShipment(FensaFen.Persistence.PersistenceManager pManager) {
		  return (AccountNoteAlertType)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(AccountNoteAlertType), "39bee927-d505-4b4c-bded-a01b00e94b69", true));
	  }
	  public static AccountNoteAlertType OceanImportJob() {
		  return OceanImportJob(FensaFen.Persistence.PersistenceManager.DefaultManager);
	  }
	  public static AccountNoteAlertType OceanImportJob(FensaFen.Persistence.PersistenceManager pManager) {
		  return (AccountNoteAlertType)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(AccountNoteAlertType), "1f60c499-e4b2-48af-af63-a01b00e80bea", true));
	  }
	  public static AccountNoteAlertType OceanImportShipment() {
		  return OceanImportShipment(FensaFen.Persistence.PersistenceManager.DefaultManager);
	  }
	  public static AccountNoteAlertType OceanImportShipment(FensaFen.Persistence.PersistenceManager pManager) {
		  return (AccountNoteAlertType)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(AccountNoteAlertType), "27a3843f-8240-4e5c-b0e3-a01b00e9198d", true));
	  }
	  public static AccountNoteAlertType RoadExportConsol() {
		  return RoadExportConsol(FensaFen.Persistence.PersistenceManager.DefaultManager);
	  }
	  /// <summary>
	  /// Same fetch-and-cast shape as the other named rows. Adding a new named row means adding
	  /// both overloads, with the parameterless one forwarding to DefaultManager.
	  /// </summary>
	  public static AccountNoteAlertType RoadExportConsol(FensaFen.Persistence.PersistenceManager pManager) {
		  return (AccountNoteAlertType)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(AccountNoteAlertType), "c0be5d9a-bf2c-4f73-a968-d8b1bf55f050", true));
	  }
	  public static AccountNoteAlertType RoadExportJob() {
		  return RoadExportJob(FensaFen.Persistence.PersistenceManager.DefaultManager);
	  }
	  public static AccountNoteAlertType RoadExportJob(FensaFen.Persistence.PersistenceManager pManager) {
		  return (AccountNoteAlertType)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(AccountNoteAlertType), "291d14de-a0ed-47e7-bbf3-9ca5b8fdae33", true));
	  }
	  public static AccountNoteAlertType RoadExportShipment() {
		  return RoadExportShipment(FensaFen.Persistence.PersistenceManager.DefaultManager);
	  }
	  public static AccountNoteAlertType RoadExportShipment(FensaFen.Persistence.PersistenceManager pManager) {
		  return (AccountNoteAlertType)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(AccountNoteAlertType), "4a24bec4-277d-477e-9bd4-7d2b1701205d", true));
	  }
	  public static AccountNoteAlertType RoadImportConsol() {
		  return RoadImportConsol(FensaFen.Persistence.PersistenceManager.DefaultManager);
	  }
	  public static AccountNoteAlertType RoadImportConsol(FensaFen.Persistence.PersistenceManager pManager) {
		  return (AccountNoteAlertType)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(AccountNoteAlertType), "e4c781d6-ebfa-4249-ad87-e94c8419ffc8", true));
	  }
	  public static AccountNoteAlertType RoadImportJob() {
		  return RoadImportJob(FensaFen.Persistence.PersistenceManager.DefaultManager);
	  }
	  public static AccountNoteAlertType RoadImportJob(FensaFen.Persistence.PersistenceManager pManager) {
		  return (AccountNoteAlertType)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(AccountNoteAlertType), "a8780058-0134-482e-a38f-f4f288013818", true));
	  }
	  public static AccountNoteAlertType RoadImportShipment() {
		  return RoadImportShipment(FensaFen.Persistence.PersistenceManager.DefaultManager);
	  }
	  public static AccountNoteAlertType RoadImportShipment(FensaFen.Persistence.PersistenceManager pManager) {
		  return (AccountNoteAlertType)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(AccountNoteAlertType), "a9b5af82-7dc2-4443-ac59-a07850f22574", true));
	  }
	  public static AccountNoteAlertType Shipment() {
		  return Shipment(FensaFen.Persistence.PersistenceManager.DefaultManager);
	  }
	  public static AccountNoteAlertType Shipment(FensaFen.Persistence.PersistenceManager pManager) {
		  // Last of the named rows. Every pair in this block differs from the others only in name
		  // and key string.
		  return (AccountNoteAlertType)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(AccountNoteAlertType), "c0265a09-f3e3-433e-a2ac-a01b00e8db5f", true));
	  }

    //--------------------------------------------------------------------------
    // Property Definitions for the Entity "AccountNoteAlertType" (Table: "AccountNoteAlertType")
    //--------------------------------------------------------------------------  
    // Property: AccountNoteAlertTypeID
    // Column  : AccountNoteAlertTypeID
    // Sql Type: "@~Default,ADONameDefault~uniqueidentifier,Default,PropertyDefaultValue~newsequentialid()"
    // .NET Type: System.Guid
    // This is the Primary Key of the entity.
    [EditorBrowsable(EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
    public virtual System.Data.DataColumn AccountNoteAlertTypeIDColumn {
      // Delegates to TypedTable, so this accessor and the table's own column property return the
      // same DataColumn object.
      get {
				return this.TypedTable.AccountNoteAlertTypeIDColumn;
			}
    }
		/// <summary>Gets the AccountNoteAlertTypeID for this entity.</summary>
    [FensaFen.Util.DBDataType(typeof(Guid))]
    public virtual Guid AccountNoteAlertTypeID {
      get {
        Guid currentValue;
        // GetInterceptor receives the property name, a delegate to the plain column read, and an
        // out slot. A true return means its value is the one returned, so an interceptor can
        // replace or wrap the stored value without this getter changing.
        if (this.GetInterceptor("AccountNoteAlertTypeID", new FensaFen.Persistence.Entity.PropertyGetterCore<Guid>(GetAccountNoteAlertTypeIDImpl), out currentValue)) {
          return currentValue;
        };
        // Reached only when the interceptor returns false. Whatever was left in currentValue is
        // ignored, and the column is read directly.
        return GetAccountNoteAlertTypeIDImpl();
      }
    }
    /// <summary>
    /// The key has a getter but no setter or SetImpl, so the ID can be read through this class but
    /// never assigned through it.
    /// </summary>
    private Guid GetAccountNoteAlertTypeIDImpl() {
      // Unboxing to Guid throws NullReferenceException if GetColumnValue returns null, because a
      // Guid cannot hold null.
      return (Guid)GetColumnValue(this.AccountNoteAlertTypeIDColumn, typeof(Guid), false);
    }
    
    // Property: AlertType
    // Column  : AlertType
    // Sql Type: "varchar(20)"
    // .NET Type: System.String
    [EditorBrowsable(EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
    public virtual System.Data.DataColumn AlertTypeColumn {
      get {
				return this.TypedTable.AlertTypeColumn;
			}
    }
		/// <summary>Gets or sets the AlertType for this entity.</summary>
    [FensaFen.Util.DBDataType(typeof(String)), FensaFen.Util.MaxTextLength(20)]
    public virtual string AlertType {
      get {
        string currentValue;
        // The string literal is what the interceptor receives as the property name. A rename of
        // the property does not change the literal unless it is edited by hand.
        if (this.GetInterceptor("AlertType", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(GetAlertTypeImpl), out currentValue)) {
          return currentValue;
        };
        return GetAlertTypeImpl();
      }
      set {
        // SetInterceptor receives the new value and the raw setter. A true return means it handled
        // the write, so the direct write below runs only on false. That keeps the column from
        // being written twice.
        if (!this.SetInterceptor("AlertType", value, new FensaFen.Persistence.Entity.PropertySetterCore<string>(SetAlertTypeImpl))) {
          SetAlertTypeImpl(value);
        }
      }
    }
    private string GetAlertTypeImpl() {
      // Casting to String lets a null column value through as null, unlike the value-type unboxing
      // in the ID and DisplayOrder getters.
      return (String)GetColumnValue(this.AlertTypeColumn, typeof(String), false);
    }
    private void SetAlertTypeImpl(string value) {
      // MaxTextLength(20) on the property mirrors the varchar(20) column noted above. This call
      // passes the value exactly as given, without trimming or length checks of its own.
      SetColumnValue(this.AlertTypeColumn, value);
    }
    
    // Property: InternalKey
    // Column  : InternalKey
    // Sql Type: "varchar(20)"
    // .NET Type: System.String
    [EditorBrowsable(EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
    public virtual System.Data.DataColumn InternalKeyColumn {
      get {
				return this.TypedTable.InternalKeyColumn;
			}
    }
		/// <summary>Gets or sets the InternalKey for this entity.</summary>
    [FensaFen.Util.DBDataType(typeof(String)), FensaFen.Util.MaxTextLength(20)]
    public virtual string InternalKey {
      get {
        string currentValue;
        // Same order as AlertType: the interceptor is asked first, and the column is read only
        // when it returns false.
        if (this.GetInterceptor("InternalKey", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(GetInternalKeyImpl), out currentValue)) {
          return currentValue;
        };
        return GetInternalKeyImpl();
      }
      set {
        // Write path identical to AlertType's, keyed by the "InternalKey" literal.
        if (!this.SetInterceptor("InternalKey", value, new FensaFen.Persistence.Entity.PropertySetterCore<string>(SetInternalKeyImpl))) {
          SetInternalKeyImpl(value);
        }
      }
    }
    private string GetInternalKeyImpl() {
      // Uses the same false third argument as AlertType and the ID, unlike ParentInternalKey
      // below.
      return (String)GetColumnValue(this.InternalKeyColumn, typeof(String), false);
    }
    private void SetInternalKeyImpl(string value) {
      SetColumnValue(this.InternalKeyColumn, value);
    }
    
    // Property: ParentInternalKey
    // Column  : ParentInternalKey
    // Sql Type: "varchar(20)"
    // .NET Type: System.String
    [EditorBrowsable(EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
    public virtual System.Data.DataColumn ParentInternalKeyColumn {
      get {
				return this.TypedTable.ParentInternalKeyColumn;
			}
    }
		/// <summary>Gets or sets the ParentInternalKey for this entity.</summary>
    [FensaFen.Util.DBDataType(typeof(String)), FensaFen.Util.MaxTextLength(20)]
    public virtual string ParentInternalKey {
      get {
        string currentValue;
        // Interceptor first, column read only on a false return, as for the other properties.
        if (this.GetInterceptor("ParentInternalKey", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(GetParentInternalKeyImpl), out currentValue)) {
          return currentValue;
        };
        return GetParentInternalKeyImpl();
      }
      set {
        // The value is passed to SetInterceptor unchanged, including null. The direct write runs
        // only if the interceptor did not claim the set.
        if (!this.SetInterceptor("ParentInternalKey", value, new FensaFen.Persistence.Entity.PropertySetterCore<string>(SetParentInternalKeyImpl))) {
          SetParentInternalKeyImpl(value);
        }
      }
    }
    private string GetParentInternalKeyImpl() {
      // This is the only property that passes true as the third GetColumnValue argument. Its
      // EntityColumn below is also the only one with true in the fourth position, so the two
      // settings agree for this column.
      return (String)GetColumnValue(this.ParentInternalKeyColumn, typeof(String), true);
    }
    private void SetParentInternalKeyImpl(string value) {
      // Writes through the same SetColumnValue call as the other string columns. Null handling is
      // left to SetColumnValue.
      SetColumnValue(this.ParentInternalKeyColumn, value);
    }
    
    // Property: DisplayOrder
    // Column  : DisplayOrder
    // Sql Type: int
    // .NET Type: System.Int32
    [EditorBrowsable(EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
    public virtual System.Data.DataColumn DisplayOrderColumn {
      get {
				// Like the other column accessors, this reads from TypedTable and so fails with
				// the same cast error when the row sits in a table of another type.
				return this.TypedTable.DisplayOrderColumn;
			}
    }
		/// <summary>Gets or sets the DisplayOrder for this entity.</summary>
    [FensaFen.Util.DBDataType(typeof(Int32))]
    public virtual int DisplayOrder {
      get {
        int currentValue;
        // The out variable is typed int, so the interceptor must produce an int. When it returns
        // false, the value it left is discarded.
        if (this.GetInterceptor("DisplayOrder", new FensaFen.Persistence.Entity.PropertyGetterCore<int>(GetDisplayOrderImpl), out currentValue)) {
          return currentValue;
        };
        return GetDisplayOrderImpl();
      }
      set {
        // The int is boxed when handed to SetInterceptor and, on the fallback path, to
        // SetDisplayOrderImpl and SetColumnValue.
        if (!this.SetInterceptor("DisplayOrder", value, new FensaFen.Persistence.Entity.PropertySetterCore<int>(SetDisplayOrderImpl))) {
          SetDisplayOrderImpl(value);
        }
      }
    }
    private int GetDisplayOrderImpl() {
      // Unboxing to Int32 requires the stored object to be a boxed int exactly. A boxed long or
      // short would throw InvalidCastException, and null would throw NullReferenceException.
      return (Int32)GetColumnValue(this.DisplayOrderColumn, typeof(Int32), false);
    }
    private void SetDisplayOrderImpl(int value) {
      // Reading the value back through GetDisplayOrderImpl succeeds only if the column hands it
      // back as a boxed Int32.
      SetColumnValue(this.DisplayOrderColumn, value);
    }

		/// <summary><para>Static instance of class describing property for <see cref="AccountNoteAlertTypeID"/>.</para>
		/// <para>Column  : AccountNoteAlertTypeID</para>
		/// <para>Sql Type: "@~Default,ADONameDefault~uniqueidentifier,Default,PropertyDefaultValue~newsequentialid()"</para>
		/// <para>.NET Type: System.Guid</para>
		/// <para>This is the Primary Key of the entity.</para></summary>
			public static readonly FensaFen.Persistence.EntityColumn AccountNoteAlertTypeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AccountNoteAlertType), "AccountNoteAlertTypeID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.None);

		/// <summary><para>Static instance of class describing property for <see cref="AlertType"/>.</para>
		/// <para>Column  : AlertType</para>
		/// <para>Sql Type: "varchar(20)"</para>
		/// <para>.NET Type: System.String</para></summary>
			public static readonly FensaFen.Persistence.EntityColumn AlertTypeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AccountNoteAlertType), "AlertType", typeof(System.String), false, false, false, FensaFen.Persistence.DataSourceAccessType.None);

		/// <summary><para>Static instance of class describing property for <see cref="InternalKey"/>.</para>
		/// <para>Column  : InternalKey</para>
		/// <para>Sql Type: "varchar(20)"</para>
		/// <para>.NET Type: System.String</para></summary>
			public static readonly FensaFen.Persistence.EntityColumn InternalKeyEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AccountNoteAlertType), "InternalKey", typeof(System.String), false, false, false, FensaFen.Persistence.DataSourceAccessType.None);

		/// <summary><para>Static instance of class describing property for <see cref="ParentInternalKey"/>.</para>
		/// <para>Column  : ParentInternalKey</para>
		/// <para>Sql Type: "varchar(20)"</para>
		/// <para>.NET Type: System.String</para></summary>
			public static readonly FensaFen.Persistence.EntityColumn ParentInternalKeyEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AccountNoteAlertType), "ParentInternalKey", typeof(System.String), true, false, false, FensaFen.Persistence.DataSourceAccessType.None);

		/// <summary><para>Static instance of class describing property for <see cref="DisplayOrder"/>.</para>
		/// <para>Column  : DisplayOrder</para>
		/// <para>Sql Type: int</para>
		/// <para>.NET Type: System.Int32</para></summary>
			public static readonly FensaFen.Persistence.EntityColumn DisplayOrderEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(AccountNoteAlertType), "DisplayOrder", typeof(System.Int32), false, false, false, FensaFen.Persistence.DataSourceAccessType.None);
	}
}
