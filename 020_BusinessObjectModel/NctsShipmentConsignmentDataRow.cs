/*
 * Typed row base for the NctsShipmentConsignment table, built from a DataRowBuilder and reached
 * through TypedTable. Each scalar property reads and writes one column of that table with
 * GetColumnValue and SetColumnValue. Every property, scalar or relation, first offers the call to
 * GetInterceptor or SetInterceptor and falls back to a private Impl method when the interceptor
 * does not take it. The three relation properties look up parent AgentInventory, NctsMovement and
 * Shipment rows through GetParent, and write a parent's key into the matching foreign key column.
 * Static EntityColumn fields describe the same nine columns for the persistence layer.
 */
using System;
using System.Data;
using System.ComponentModel;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using BNO = CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Abstract, so rows are created as a derived type, and the cast in TypedTable requires that the
  /// row's table is a NctsShipmentConsignmentDataTable.
  /// </summary>
  [Serializable()]
  public abstract class NctsShipmentConsignmentDataRow : CYRETIXBusinessObject, IRdbEntity {
    
    /// <summary>
    /// The builder comes from the owning DataTable's row creation and is passed straight to the
    /// base row.
    /// </summary>
    protected NctsShipmentConsignmentDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public NctsShipmentConsignmentDataTable TypedTable {
      // This is a plain cast rather than an as-cast, so a row held by a table of any other type
      // throws InvalidCastException here. Every column property below goes through this getter, so
      // all column access depends on it.
      get { return (NctsShipmentConsignmentDataTable)base.Table; }
    }

    /// <summary>
    /// Static, so the table type can be found without a row instance.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static System.Type GetTableType(){ return typeof(NctsShipmentConsignmentDataTable); }

    /// <summary>
    /// These are virtual hooks left at their defaults here, which a derived row can override.
    /// ForceSqlDistinct stays false unless it is overridden.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause { get { return ""; }}

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct { get { return false; }}

    #region Relation Properties
    /// <summary>
    /// The attribute names the relation and marks it as a parent query, matching the
    /// EntityRelations member that GetParent uses below.
    /// </summary>
    [RelationProperty("AgentInventory_NctsShipmentConsignment", QueryDirection.ParentQuery)]
    public virtual AgentInventory AgentInventory {
      // This getter pattern is shared by every property. If GetInterceptor returns true, its out
      // value is returned as is; otherwise the Impl lookup runs directly. The lambda gives the
      // interceptor a way to run the Impl itself.
      get { AgentInventory value; if(GetInterceptor<AgentInventory>("AgentInventory", () => { return GetAgentInventoryImpl();}, out value)) return value; return GetAgentInventoryImpl(); }
      // This setter pattern is shared by every property. When SetInterceptor returns false, the
      // Impl writes the value directly. When it returns true, this code writes nothing, which
      // leaves the write to the interceptor and the lambda it was handed.
      set { if(!SetInterceptor<AgentInventory>("AgentInventory", value, (input) => { SetAgentInventoryImpl(input); })) SetAgentInventoryImpl(value); }
    }
    private AgentInventory GetAgentInventoryImpl() {
      // Each read asks the persistence manager again with its default query strategy, and this row
      // keeps no cached parent.
      return this.GetParent<AgentInventory>( EntityRelations.AgentInventory_NctsShipmentConsignment, this.PersistenceManager.DefaultQueryStrategy);
    }
    private void SetAgentInventoryImpl(AgentInventory value) {
      // Null clears the foreign key column with SetNull. A non-null parent is passed to
      // SetColumnValue together with its own AgentInventoryIDColumn.
      if (value==null) {
        SetNull(AgentInventoryIDColumn);
      } else {
        SetColumnValue(AgentInventoryIDColumn, value, value.AgentInventoryIDColumn);
      }
      // This is raised on both branches, including a null assignment, so listeners on
      // AgentInventory are told about every set.
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AgentInventory"));
    }

    /// <summary>
    /// Same pattern as AgentInventory, keyed by the NctsMovement relation and NctsMovementIDColumn.
    /// </summary>
    [RelationProperty("NctsMovement_NctsShipmentConsignment", QueryDirection.ParentQuery)]
    public virtual NctsMovement NctsMovement {
      get { NctsMovement value; if(GetInterceptor<NctsMovement>("NctsMovement", () => { return GetNctsMovementImpl();}, out value)) return value; return GetNctsMovementImpl(); }
      set { if(!SetInterceptor<NctsMovement>("NctsMovement", value, (input) => { SetNctsMovementImpl(input); })) SetNctsMovementImpl(value); }
    }
    private NctsMovement GetNctsMovementImpl() {
      return this.GetParent<NctsMovement>( EntityRelations.NctsMovement_NctsShipmentConsignment, this.PersistenceManager.DefaultQueryStrategy);
    }
    private void SetNctsMovementImpl(NctsMovement value) {
      if (value==null) {
        SetNull(NctsMovementIDColumn);
      } else {
        SetColumnValue(NctsMovementIDColumn, value, value.NctsMovementIDColumn);
      }
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NctsMovement"));
    }

    /// <summary>
    /// Same pattern again for Shipment. Its foreign key is ShipmentIDColumn, the same column the
    /// ShipmentID property reads and writes, so either property can change the stored key.
    /// </summary>
    [RelationProperty("Shipment_NctsShipmentConsignment", QueryDirection.ParentQuery)]
    public virtual Shipment Shipment {
      get { Shipment value; if(GetInterceptor<Shipment>("Shipment", () => { return GetShipmentImpl();}, out value)) return value; return GetShipmentImpl(); }
      set { if(!SetInterceptor<Shipment>("Shipment", value, (input) => { SetShipmentImpl(input); })) SetShipmentImpl(value); }
    }
    private Shipment GetShipmentImpl() {
      return this.GetParent<Shipment>( EntityRelations.Shipment_NctsShipmentConsignment, this.PersistenceManager.DefaultQueryStrategy);
    }
    private void SetShipmentImpl(Shipment value) {
      if (value==null) {
        SetNull(ShipmentIDColumn);
      } else {
        SetColumnValue(ShipmentIDColumn, value, value.ShipmentIDColumn);
      }
      // Only this relation setter raises a "Shipment" change notification; assigning ShipmentID
      // directly raises none in this file.
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Shipment"));
    }
    #endregion Relation Properties

    #region Properties
    /// <summary>
    /// Column accessors resolve through TypedTable on every call and hold no state of their own.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NctsShipmentConsignmentIDColumn { get { return TypedTable.NctsShipmentConsignmentIDColumn; }}

    /// <summary>
    /// DBDataType records the column's data type. The Impl pair below casts the GetColumnValue
    /// result to Guid and passes false as the third argument, as every non-nullable property does.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual Guid NctsShipmentConsignmentID {
      get { Guid value; if(GetInterceptor<Guid>("NctsShipmentConsignmentID", () => { return GetNctsShipmentConsignmentIDImpl();}, out value)) return value; return GetNctsShipmentConsignmentIDImpl(); }
      set { if(!SetInterceptor<Guid>("NctsShipmentConsignmentID", value, (input) => { SetNctsShipmentConsignmentIDImpl(input); })) SetNctsShipmentConsignmentIDImpl(value); }
    }
    private Guid GetNctsShipmentConsignmentIDImpl() { return (System.Guid)GetColumnValue(NctsShipmentConsignmentIDColumn, typeof(System.Guid), false); }
    private void SetNctsShipmentConsignmentIDImpl(Guid value) { this.SetColumnValue(NctsShipmentConsignmentIDColumn, value); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ShipmentIDColumn { get { return TypedTable.ShipmentIDColumn; }}

    [DBDataType(typeof(System.Guid))]
    public virtual Guid? ShipmentID {
      get { Guid? value; if(GetInterceptor<Guid?>("ShipmentID", () => { return GetShipmentIDImpl();}, out value)) return value; return GetShipmentIDImpl(); }
      set { if(!SetInterceptor<Guid?>("ShipmentID", value, (input) => { SetShipmentIDImpl(input); })) SetShipmentIDImpl(value); }
    }
    /// <summary>
    /// Nullable: the third GetColumnValue argument is true and the result is cast to Guid?.
    /// AgentInventoryID, ModifiedBy and ModifiedOn do the same, while all other properties pass
    /// false and cast to a non-nullable type.
    /// </summary>
    private Guid? GetShipmentIDImpl() { return (System.Guid?)GetColumnValue(ShipmentIDColumn, typeof(System.Guid), true); }
    private void SetShipmentIDImpl(Guid? value) { this.SetColumnValue(ShipmentIDColumn, value); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AgentInventoryIDColumn { get { return TypedTable.AgentInventoryIDColumn; }}

    [DBDataType(typeof(System.Guid))]
    public virtual Guid? AgentInventoryID {
      get { Guid? value; if(GetInterceptor<Guid?>("AgentInventoryID", () => { return GetAgentInventoryIDImpl();}, out value)) return value; return GetAgentInventoryIDImpl(); }
      set { if(!SetInterceptor<Guid?>("AgentInventoryID", value, (input) => { SetAgentInventoryIDImpl(input); })) SetAgentInventoryIDImpl(value); }
    }
    private Guid? GetAgentInventoryIDImpl() { return (System.Guid?)GetColumnValue(AgentInventoryIDColumn, typeof(System.Guid), true); }
    private void SetAgentInventoryIDImpl(Guid? value) { this.SetColumnValue(AgentInventoryIDColumn, value); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NctsMovementIDColumn { get { return TypedTable.NctsMovementIDColumn; }}

    [DBDataType(typeof(System.Guid))]
    public virtual Guid NctsMovementID {
      get { Guid value; if(GetInterceptor<Guid>("NctsMovementID", () => { return GetNctsMovementIDImpl();}, out value)) return value; return GetNctsMovementIDImpl(); }
      set { if(!SetInterceptor<Guid>("NctsMovementID", value, (input) => { SetNctsMovementIDImpl(input); })) SetNctsMovementIDImpl(value); }
    }
    private Guid GetNctsMovementIDImpl() { return (System.Guid)GetColumnValue(NctsMovementIDColumn, typeof(System.Guid), false); }
    private void SetNctsMovementIDImpl(Guid value) { this.SetColumnValue(NctsMovementIDColumn, value); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn { get { return TypedTable.CreatedByColumn; }}

    [DBDataType(typeof(System.Guid))]
    public virtual Guid CreatedBy {
      get { Guid value; if(GetInterceptor<Guid>("CreatedBy", () => { return GetCreatedByImpl();}, out value)) return value; return GetCreatedByImpl(); }
      set { if(!SetInterceptor<Guid>("CreatedBy", value, (input) => { SetCreatedByImpl(input); })) SetCreatedByImpl(value); }
    }
    private Guid GetCreatedByImpl() { return (System.Guid)GetColumnValue(CreatedByColumn, typeof(System.Guid), false); }
    private void SetCreatedByImpl(Guid value) { this.SetColumnValue(CreatedByColumn, value); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn { get { return TypedTable.CreatedOnColumn; }}

    /// <summary>
    /// DateTime columns follow the same pattern, with typeof(System.DateTime) as the requested
    /// type; ModifiedOn is the nullable form.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual DateTime CreatedOn {
      get { DateTime value; if(GetInterceptor<DateTime>("CreatedOn", () => { return GetCreatedOnImpl();}, out value)) return value; return GetCreatedOnImpl(); }
      set { if(!SetInterceptor<DateTime>("CreatedOn", value, (input) => { SetCreatedOnImpl(input); })) SetCreatedOnImpl(value); }
    }
    private DateTime GetCreatedOnImpl() { return (System.DateTime)GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false); }
    private void SetCreatedOnImpl(DateTime value) { this.SetColumnValue(CreatedOnColumn, value); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn { get { return TypedTable.ModifiedByColumn; }}

    [DBDataType(typeof(System.Guid))]
    public virtual Guid? ModifiedBy {
      get { Guid? value; if(GetInterceptor<Guid?>("ModifiedBy", () => { return GetModifiedByImpl();}, out value)) return value; return GetModifiedByImpl(); }
      set { if(!SetInterceptor<Guid?>("ModifiedBy", value, (input) => { SetModifiedByImpl(input); })) SetModifiedByImpl(value); }
    }
    private Guid? GetModifiedByImpl() { return (System.Guid?)GetColumnValue(ModifiedByColumn, typeof(System.Guid), true); }
    private void SetModifiedByImpl(Guid? value) { this.SetColumnValue(ModifiedByColumn, value); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get { return TypedTable.ModifiedOnColumn; }}

    [DBDataType(typeof(System.DateTime))]
    public virtual DateTime? ModifiedOn {
      get { DateTime? value; if(GetInterceptor<DateTime?>("ModifiedOn", () => { return GetModifiedOnImpl();}, out value)) return value; return GetModifiedOnImpl(); }
      set { if(!SetInterceptor<DateTime?>("ModifiedOn", value, (input) => { SetModifiedOnImpl(input); })) SetModifiedOnImpl(value); }
    }
    private DateTime? GetModifiedOnImpl() { return (System.DateTime?)GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true); }
    private void SetModifiedOnImpl(DateTime? value) { this.SetColumnValue(ModifiedOnColumn, value); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; }}

    /// <summary>
    /// RowVersion is an int column, read with typeof(int) and with nulls not allowed.
    /// </summary>
    [DBDataType(typeof(System.Int32))]
    public virtual int RowVersion {
      get { int value; if(GetInterceptor<int>("RowVersion", () => { return GetRowVersionImpl();}, out value)) return value; return GetRowVersionImpl(); }
      set { if(!SetInterceptor<int>("RowVersion", value, (input) => { SetRowVersionImpl(input); })) SetRowVersionImpl(value); }
    }
    private int GetRowVersionImpl() { return (int)GetColumnValue(RowVersionColumn, typeof(int), false); }
    private void SetRowVersionImpl(int value) { this.SetColumnValue(RowVersionColumn, value); }

    #endregion Properties

    #region EntityColumns
    /// <summary>
    /// These are static descriptors for the nine columns, each registered against
    /// typeof(NctsShipmentConsignment) rather than this abstract class. Across them, the first flag
    /// is true for exactly the four nullable columns, the second is true only here, the third is
    /// false for all, and each one is ReadWrite.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn NctsShipmentConsignmentIDEntityColumn =
      new FensaFen.Persistence.EntityColumn(typeof(NctsShipmentConsignment), "NctsShipmentConsignmentID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly FensaFen.Persistence.EntityColumn ShipmentIDEntityColumn =
      new FensaFen.Persistence.EntityColumn(typeof(NctsShipmentConsignment), "ShipmentID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly FensaFen.Persistence.EntityColumn AgentInventoryIDEntityColumn =
      new FensaFen.Persistence.EntityColumn(typeof(NctsShipmentConsignment), "AgentInventoryID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly FensaFen.Persistence.EntityColumn NctsMovementIDEntityColumn =
      new FensaFen.Persistence.EntityColumn(typeof(NctsShipmentConsignment), "NctsMovementID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly FensaFen.Persistence.EntityColumn CreatedByEntityColumn =
      new FensaFen.Persistence.EntityColumn(typeof(NctsShipmentConsignment), "CreatedBy", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly FensaFen.Persistence.EntityColumn CreatedOnEntityColumn =
      new FensaFen.Persistence.EntityColumn(typeof(NctsShipmentConsignment), "CreatedOn", typeof(System.DateTime), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly FensaFen.Persistence.EntityColumn ModifiedByEntityColumn =
      new FensaFen.Persistence.EntityColumn(typeof(NctsShipmentConsignment), "ModifiedBy", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly FensaFen.Persistence.EntityColumn ModifiedOnEntityColumn =
      new FensaFen.Persistence.EntityColumn(typeof(NctsShipmentConsignment), "ModifiedOn", typeof(System.DateTime), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn =
      new FensaFen.Persistence.EntityColumn(typeof(NctsShipmentConsignment), "RowVersion", typeof(int), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion EntityColumns

  }
}
