/*
 * Defines a persisted shipment-container entity on the FensaFen persistence layer, made of a typed
 * DataTable, an abstract row base with typed properties, and a sealed row class. The table maps
 * itself to the Container table under the Shipment owner, creates ShipmentContainer rows, and
 * finds its DataColumn objects by name, caching them. The row base reaches those columns through
 * TypedTable. Each public property first offers the read or write to an interceptor and only falls
 * back to a private Impl method that reads or writes the column. The parent Shipment is stored
 * only as the ShipmentID column value.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  [Serializable]
  public sealed class ShipmentContainer : ShipmentContainerDataRow {

    // private constructor needed for deserialization
    private ShipmentContainer() :
      this(null) {
    }

    public ShipmentContainer(DataRowBuilder pRowBuilder) :
      base(pRowBuilder) {
    }

    #region strongly typed extensions

    /// <summary>
    /// Creates the row through the shipment's own PersistenceManager, so the container and its
    /// parent share one manager. It then sets the Shipment property, which writes ShipmentID unless
    /// an interceptor takes the write. A null relatedShipment throws as soon as PersistenceManager
    /// is read.
    /// </summary>
    internal static ShipmentContainer Create(Shipment relatedShipment) {
      ShipmentContainer container = Create<ShipmentContainer>(relatedShipment.PersistenceManager);
      container.Shipment = relatedShipment;
      return container;
    }

    #endregion // strongly typed extensions

}

  [Serializable]
  [BindingBrowsable(false)]
  public class ShipmentContainerDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
  #region strongly typed extensions  
    /// <summary>
    /// These cached columns stay null until their property getter first runs.
    /// </summary>
    private DataColumn mContainerIDColumn;
    private DataColumn mShipmentIDColumn;
    private DataColumn mNumberColumn;
    private DataColumn mRowVersionColumn;
  #endregion // strongly typed extensions  

    public ShipmentContainerDataTable() {
    }

    protected ShipmentContainerDataTable(SerializationInfo pInfo, StreamingContext pContext) :
      base(pInfo, pContext) {
    }

    /// <summary>
    /// Returning ShipmentContainer here is what makes every row of this table castable to
    /// ShipmentContainer, and therefore to ShipmentContainerDataRow for TypedTable.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new ShipmentContainer(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(ShipmentContainer);
    }

    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }

    #region strongly typed extensions

    public DataColumn ContainerIDColumn {
      get {
        // The name lookup runs once and the result is cached. If GetColumn gives null, the lookup
        // simply repeats on the next access. The same pattern applies to the three column getters
        // below.
        if (mContainerIDColumn != null)
          return mContainerIDColumn;
        mContainerIDColumn = base.GetColumn("ContainerID", true);
        return mContainerIDColumn;
      }
    }

    public DataColumn ShipmentIDColumn {
      get {
        if (mShipmentIDColumn != null)
          return mShipmentIDColumn;
        mShipmentIDColumn = base.GetColumn("ShipmentID", true);
        return mShipmentIDColumn;
      }
    }

    public DataColumn NumberColumn {
      get {
        if (mNumberColumn != null)
          return mNumberColumn;
        mNumberColumn = base.GetColumn("Number", true);
        return mNumberColumn;
      }
    }

    public DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn != null)
          return mRowVersionColumn;
        mRowVersionColumn = base.GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }


    #endregion // strongly typed extensions

    /// <summary>
    /// Returns a TableMappingInfo object containing the specific mapping 
    /// information used by the FensaFen Persistence Manager to load 
    /// and save ShipmentContainer entities.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      // Reads and saves go to Shipment.Container, and RowVersion is named as the concurrency
      // column.
      var tableMapping = new RdbTableMappingInfo(this) {
        SourceOwnerName = "Shipment",
        SourceTableName = "Container",
        ConcurrencyColumnName = "RowVersion",
        SourceColumnNames = "*",
      };
      var columnMappings = tableMapping.TableMapping.ColumnMappings;
      // Clearing first leaves only the four mappings below, each with the same name on both sides.
      // Renaming a database column means changing its entry here as well as the string passed to
      // GetColumn.
      columnMappings.Clear();
      columnMappings.Add("ContainerID", "ContainerID");
      columnMappings.Add("ShipmentID", "ShipmentID");
      columnMappings.Add("Number", "Number");
      columnMappings.Add("RowVersion", "RowVersion");
      return tableMapping;
    }

    /// <summary>
    /// Adds nothing to the base behaviour; it exists only as an override point.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// Calls base first, then reads each column property, which also fills the column caches. Every
    /// caption simply repeats the column name.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      ContainerIDColumn.Caption = "ContainerID";
      ShipmentIDColumn.Caption = "ShipmentID";
      NumberColumn.Caption = "Number";
      RowVersionColumn.Caption = "RowVersion";
    }
  }

  [Serializable]
  public abstract class ShipmentContainerDataRow : CYRETIXBusinessObject, IRdbEntity {
    protected ShipmentContainerDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    [EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)]
    public ShipmentContainerDataTable TypedTable {
      get {
        // The ContainerID, ShipmentID, Number and RowVersion column properties all go through this
        // cast. It fails for a row whose Table is not a ShipmentContainerDataTable.
        return (ShipmentContainerDataTable)Table;
      }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(ShipmentContainerDataTable);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced),
     BindingBrowsable(false)]
    public virtual string SqlWhereClause {
      get {
        return "";
      }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced),
     BindingBrowsable(false)]
    public virtual Boolean ForceSqlDistinct {
      get {
        return false;
      }
    }

    #region Shipment property
    /// <summary>
    /// Marks Shipment as the parent side of the Shipment_ShipmentContainer relation.
    /// </summary>
    [RelationProperty("Shipment_ShipmentContainer", QueryDirection.ParentQuery)]
    public virtual Shipment Shipment {
      get {
      Shipment result; 
      // If the interceptor returns true, its result is used as is. Otherwise the parent is looked
      // up directly.
      if (GetInterceptor<Shipment>("Shipment", 
          new PropertyGetterCore<Shipment>(GetShipmentImpl), out result)) 
        return result;
      return GetShipmentImpl();
      } 
      set {
      // SetShipmentImpl runs only when the interceptor returns false, meaning it did not handle
      // the write.
      if (!SetInterceptor<Shipment>("Shipment", value, 
          new PropertySetterCore<Shipment>(SetShipmentImpl)))
        SetShipmentImpl(value);
      }
     }

    private Shipment GetShipmentImpl() {
        // Resolves the parent through the relation using the manager's default query strategy,
        // rather than reading ShipmentID directly.
        return this.GetParent<Shipment>(EntityRelations.Shipment_ShipmentContainer, base.PersistenceManager.DefaultQueryStrategy);
    }
    private void SetShipmentImpl(Shipment value) {
        // Passing null clears ShipmentID. Otherwise the value in the parent's ShipmentID column is
        // copied in. In both cases a PropertyChanged event for "Shipment" follows, which the
        // ShipmentID setter never raises.
        if (value == null)
          base.SetNull(ShipmentIDColumn);
        else
          this.SetColumnValue(ShipmentIDColumn, value, value.ShipmentIDColumn);
        OnPropertyChanged(new PropertyChangedEventArgs("Shipment"));
    }
    #endregion // property Shipment

    #region strongly typed properties

    #region ContainerID property 
    #region Property helpers

    [EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)]
    public virtual DataColumn ContainerIDColumn {
      get {
        return TypedTable.ContainerIDColumn;
      }
    }
    #endregion
    /// <summary>
    /// Only a getter is exposed, so ContainerID cannot be assigned through this property.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid ContainerID {
      get {
      Guid result; 
      if (GetInterceptor<Guid>("ContainerID", 
          new PropertyGetterCore<Guid>(GetContainerIDImpl), out result)) 
        return result;
      return GetContainerIDImpl();
      } 
     }
    
    private Guid GetContainerIDImpl() {
        return (Guid)this.GetColumnValue(ContainerIDColumn, typeof(Guid), false);
    }
    #endregion // property ContainerID

    #region ShipmentID property 
    #region Property helpers

    [EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)]
    public virtual DataColumn ShipmentIDColumn {
      get {
        return TypedTable.ShipmentIDColumn;
      }
    }
    #endregion
    /// <summary>
    /// Writing this property changes the parent link without a "Shipment" change notification.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid ShipmentID {
      get {
      Guid result; 
      if (GetInterceptor<Guid>("ShipmentID", 
          new PropertyGetterCore<Guid>(GetShipmentIDImpl), out result)) 
        return result;
      return GetShipmentIDImpl();
      } 
      set {
      if (!SetInterceptor<Guid>("ShipmentID", value, 
          new PropertySetterCore<Guid>(SetShipmentIDImpl)))
        SetShipmentIDImpl(value);
      }
     }
    
    private Guid GetShipmentIDImpl() {
        return (Guid)this.GetColumnValue(ShipmentIDColumn, typeof(Guid), false);
    }
    private void SetShipmentIDImpl(Guid value) {
        this.SetColumnValue(ShipmentIDColumn, value);
    }
    #endregion // property ShipmentID

    #region Number property 
    #region Property helpers

    [EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)]
    public virtual DataColumn NumberColumn {
      get {
        return TypedTable.NumberColumn;
      }
    }
    #endregion
    /// <summary>
    /// The 17-character limit is only recorded as an attribute. SetNumberImpl writes the value
    /// without checking its length.
    /// </summary>
    [DBDataType(typeof(String)),
      MaxTextLength(17)]
    public virtual String Number {
      get {
      String result; 
      if (GetInterceptor<String>("Number", 
          new PropertyGetterCore<String>(GetNumberImpl), out result)) 
        return result;
      return GetNumberImpl();
      } 
      set {
      if (!SetInterceptor<String>("Number", value, 
          new PropertySetterCore<String>(SetNumberImpl)))
        SetNumberImpl(value);
      }
     }
    
    private String GetNumberImpl() {
        return (String)this.GetColumnValue(NumberColumn, typeof(String), false);
    }
    private void SetNumberImpl(String value) {
        this.SetColumnValue(NumberColumn, value);
    }
    #endregion // property Number

    #region RowVersion property 
    #region Property helpers

    [EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)]
    public virtual DataColumn RowVersionColumn {
      get {
        return TypedTable.RowVersionColumn;
      }
    }
    #endregion
    /// <summary>
    /// This is the column named as ConcurrencyColumnName in the table mapping, and it still has a
    /// public setter.
    /// </summary>
    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      get {
      int result; 
      if (GetInterceptor<int>("RowVersion", 
          new PropertyGetterCore<int>(GetRowVersionImpl), out result)) 
        return result;
      return GetRowVersionImpl();
      } 
      set {
      if (!SetInterceptor<int>("RowVersion", value, 
          new PropertySetterCore<int>(SetRowVersionImpl)))
        SetRowVersionImpl(value);
      }
     }
    
    private int GetRowVersionImpl() {
        return (int)this.GetColumnValue(RowVersionColumn, typeof(int), false);
    }
    private void SetRowVersionImpl(int value) {
        this.SetColumnValue(RowVersionColumn, value);
    }
    #endregion // property RowVersion
    #endregion

    #region Metadata
    /// <summary>
    /// One static descriptor per mapped column. The ContainerID entry differs from the other three
    /// only in its fifth argument (true) and its type.
    /// </summary>
    public static readonly EntityColumn ContainerIDEntityColumn = new EntityColumn(typeof(ShipmentContainer), "ContainerID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ShipmentIDEntityColumn = new EntityColumn(typeof(ShipmentContainer), "ShipmentID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn NumberEntityColumn = new EntityColumn(typeof(ShipmentContainer), "Number", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ShipmentContainer), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion // Metadata
  }
}
