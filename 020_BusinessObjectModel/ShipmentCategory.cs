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
  public sealed class ShipmentCategory : ShipmentCategoryDataRow {

    // private constructor needed for deserialization
    private ShipmentCategory() :
      this(null) {
    }

    public ShipmentCategory(DataRowBuilder pRowBuilder) :
      base(pRowBuilder) {
    }

    #region strongly typed extensions

    public override String ToString() {

      if (Description == null || Description == "")
        return string.Empty;
      else
        return Description;

    }

    #endregion // strongly typed extensions

}

  [Serializable]
  [BindingBrowsable(false)]
  public class ShipmentCategoryDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
  #region strongly typed extensions  
    private DataColumn mShipmentCategoryIDColumn;
    private DataColumn mDescriptionColumn;
    private DataColumn mTransportModeTypeColumn;
  #endregion // strongly typed extensions  

    public ShipmentCategoryDataTable() {
    }

    protected ShipmentCategoryDataTable(SerializationInfo pInfo, StreamingContext pContext) :
      base(pInfo, pContext) {
    }

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new ShipmentCategory(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(ShipmentCategory);
    }

    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }

    #region strongly typed extensions

    public DataColumn ShipmentCategoryIDColumn {
      get {
        if (mShipmentCategoryIDColumn != null)
          return mShipmentCategoryIDColumn;
        mShipmentCategoryIDColumn = base.GetColumn("ShipmentCategoryID", true);
        return mShipmentCategoryIDColumn;
      }
    }

    public DataColumn DescriptionColumn {
      get {
        if (mDescriptionColumn != null)
          return mDescriptionColumn;
        mDescriptionColumn = base.GetColumn("Description", true);
        return mDescriptionColumn;
      }
    }

    public DataColumn TransportModeTypeColumn {
      get {
        if (mTransportModeTypeColumn != null)
          return mTransportModeTypeColumn;
        mTransportModeTypeColumn = base.GetColumn("TransportModeType", true);
        return mTransportModeTypeColumn;
      }
    }


    #endregion // strongly typed extensions

    /// <summary>
    /// Returns a TableMappingInfo object containing the specific mapping 
    /// information used by the FensaFen Persistence Manager to load 
    /// and save ShipmentCategory entities.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var tableMapping = new RdbTableMappingInfo(this) {
        SourceOwnerName = "Shipment",
        SourceTableName = "ShipmentCategory",
        ConcurrencyColumnName = "",
        SourceColumnNames = "*",
      };
      var columnMappings = tableMapping.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add("ShipmentCategoryID", "ShipmentCategoryID");
      columnMappings.Add("Description", "Description");
      columnMappings.Add("TransportModeType", "TransportModeType");
      return tableMapping;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties() {
      base.InitColumnProperties();
      ShipmentCategoryIDColumn.Caption = "ShipmentCategoryID";
      DescriptionColumn.Caption = "Description";
      TransportModeTypeColumn.Caption = "TransportModeType";
    }
  }

  [Serializable]
  public abstract class ShipmentCategoryDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {
    protected ShipmentCategoryDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    [EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)]
    public ShipmentCategoryDataTable TypedTable {
      get {
        return (ShipmentCategoryDataTable)Table;
      }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(ShipmentCategoryDataTable);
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

    #region Entity enum accessor methods.

    /// <summary>
    /// Retrieve a specific <see cref="CYRETIX.Sequoia.BusinessObjectModel.ShipmentCategory">ShipmentCategory</see> instance that represents the House item in the fixed list.
    /// </summary>
    public static ShipmentCategory House() {
      return House(PersistenceManager.DefaultManager);
    }

    /// <summary>
    /// Retrieve a specific <see cref="CYRETIX.Sequoia.BusinessObjectModel.ShipmentCategory">ShipmentCategory</see> instance that represents the House item in the fixed list.
    /// </summary>
    public static ShipmentCategory House(PersistenceManager pManager) {
      return (ShipmentCategory)pManager.GetEntity(new PrimaryKey(typeof(ShipmentCategory), "c0ecadba-8ce7-40e5-a895-7681661f4f4a", true));
    }

    /// <summary>
    /// Retrieve a specific <see cref="CYRETIX.Sequoia.BusinessObjectModel.ShipmentCategory">ShipmentCategory</see> instance that represents the Basic Airway Bill item in the fixed list.
    /// </summary>
    public static ShipmentCategory BasicAirwayBill() {
      return BasicAirwayBill(PersistenceManager.DefaultManager);
    }

    /// <summary>
    /// Retrieve a specific <see cref="CYRETIX.Sequoia.BusinessObjectModel.ShipmentCategory">ShipmentCategory</see> instance that represents the Basic Airway Bill item in the fixed list.
    /// </summary>
    public static ShipmentCategory BasicAirwayBill(PersistenceManager pManager) {
      return (ShipmentCategory)pManager.GetEntity(new PrimaryKey(typeof(ShipmentCategory), "f7434d2d-bf06-4523-8b8c-9e3f00a59f64", true));
    }

    /// <summary>
    /// Retrieve a specific <see cref="CYRETIX.Sequoia.BusinessObjectModel.ShipmentCategory">ShipmentCategory</see> instance that represents the House Airway Bill item in the fixed list.
    /// </summary>
    public static ShipmentCategory HouseAirwayBill() {
      return HouseAirwayBill(PersistenceManager.DefaultManager);
    }

    /// <summary>
    /// Retrieve a specific <see cref="CYRETIX.Sequoia.BusinessObjectModel.ShipmentCategory">ShipmentCategory</see> instance that represents the House Airway Bill item in the fixed list.
    /// </summary>
    public static ShipmentCategory HouseAirwayBill(PersistenceManager pManager) {
      return (ShipmentCategory)pManager.GetEntity(new PrimaryKey(typeof(ShipmentCategory), "ec3693bb-28e7-4225-aad3-9e3f00a616b0", true));
    }

    /// <summary>
    /// Retrieve a specific <see cref="CYRETIX.Sequoia.BusinessObjectModel.ShipmentCategory">ShipmentCategory</see> instance that represents the Co-Load House Airway Bill item in the fixed list.
    /// </summary>
    public static ShipmentCategory CoLoadHouseAirwayBill() {
      return CoLoadHouseAirwayBill(PersistenceManager.DefaultManager);
    }

    /// <summary>
    /// Retrieve a specific <see cref="CYRETIX.Sequoia.BusinessObjectModel.ShipmentCategory">ShipmentCategory</see> instance that represents the Co-Load House Airway Bill item in the fixed list.
    /// </summary>
    public static ShipmentCategory CoLoadHouseAirwayBill(PersistenceManager pManager) {
      return (ShipmentCategory)pManager.GetEntity(new PrimaryKey(typeof(ShipmentCategory), "047aa2b3-f022-4308-8da8-9e3f00a62213", true));
    }

    /// <summary>
    /// Retrieve a specific <see cref="CYRETIX.Sequoia.BusinessObjectModel.ShipmentCategory">ShipmentCategory</see> instance that represents the Back 2 Back House Airway Bill item in the fixed list.
    /// </summary>
    public static ShipmentCategory BackToBackHouseAirwayBill() {
      return BackToBackHouseAirwayBill(PersistenceManager.DefaultManager);
    }

    /// <summary>
    /// Retrieve a specific <see cref="CYRETIX.Sequoia.BusinessObjectModel.ShipmentCategory">ShipmentCategory</see> instance that represents the Back 2 Back House Airway Bill item in the fixed list.
    /// </summary>
    public static ShipmentCategory BackToBackHouseAirwayBill(PersistenceManager pManager) {
      return (ShipmentCategory)pManager.GetEntity(new PrimaryKey(typeof(ShipmentCategory), "7c6e2c11-3b8c-41ad-b6c9-9e3f00a6317e", true));
    }

    /// <summary>
    /// Retrieve a specific <see cref="CYRETIX.Sequoia.BusinessObjectModel.ShipmentCategory">ShipmentCategory</see> instance that represents the Master Bill Of Lading item in the fixed list.
    /// </summary>
    public static ShipmentCategory MasterBillOfLading() {
      return MasterBillOfLading(PersistenceManager.DefaultManager);
    }

    /// <summary>
    /// Retrieve a specific <see cref="CYRETIX.Sequoia.BusinessObjectModel.ShipmentCategory">ShipmentCategory</see> instance that represents the Master Bill Of Lading item in the fixed list.
    /// </summary>
    public static ShipmentCategory MasterBillOfLading(PersistenceManager pManager) {
      return (ShipmentCategory)pManager.GetEntity(new PrimaryKey(typeof(ShipmentCategory), "3f2ab917-5ab1-4622-adf8-9e7600f152c8", true));
    }

    /// <summary>
    /// Retrieve a specific <see cref="CYRETIX.Sequoia.BusinessObjectModel.ShipmentCategory">ShipmentCategory</see> instance that represents the House Bill Of Lading item in the fixed list.
    /// </summary>
    public static ShipmentCategory HouseBillOfLading() {
      return HouseBillOfLading(PersistenceManager.DefaultManager);
    }

    /// <summary>
    /// Retrieve a specific <see cref="CYRETIX.Sequoia.BusinessObjectModel.ShipmentCategory">ShipmentCategory</see> instance that represents the House Bill Of Lading item in the fixed list.
    /// </summary>
    public static ShipmentCategory HouseBillOfLading(PersistenceManager pManager) {
      return (ShipmentCategory)pManager.GetEntity(new PrimaryKey(typeof(ShipmentCategory), "1de83673-ec01-4b1b-84b5-9e7600f174eb", true));
    }

    /// <summary>
    /// Retrieve a specific <see cref="CYRETIX.Sequoia.BusinessObjectModel.ShipmentCategory">ShipmentCategory</see> instance that represents the Master item in the fixed list.
    /// </summary>
    public static ShipmentCategory Master() {
      return Master(PersistenceManager.DefaultManager);
    }

    /// <summary>
    /// Retrieve a specific <see cref="CYRETIX.Sequoia.BusinessObjectModel.ShipmentCategory">ShipmentCategory</see> instance that represents the Master item in the fixed list.
    /// </summary>
    public static ShipmentCategory Master(PersistenceManager pManager) {
      return (ShipmentCategory)pManager.GetEntity(new PrimaryKey(typeof(ShipmentCategory), "64a413f7-77b8-41ce-a8bf-a57283b0a63a", true));
    }

    #endregion

    #region strongly typed properties

    #region ShipmentCategoryID property 
    #region Property helpers

    [EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)]
    public virtual DataColumn ShipmentCategoryIDColumn {
      get {
        return TypedTable.ShipmentCategoryIDColumn;
      }
    }
    #endregion
    [DBDataType(typeof(Guid))]
    public virtual Guid ShipmentCategoryID {
      get {
      Guid result; 
      if (GetInterceptor<Guid>("ShipmentCategoryID", 
          new PropertyGetterCore<Guid>(GetShipmentCategoryIDImpl), out result)) 
        return result;
      return GetShipmentCategoryIDImpl();
      } 
     }
    
    private Guid GetShipmentCategoryIDImpl() {
        return (Guid)this.GetColumnValue(ShipmentCategoryIDColumn, typeof(Guid), false);
    }
    #endregion // property ShipmentCategoryID

    #region Description property 
    #region Property helpers

    [EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)]
    public virtual DataColumn DescriptionColumn {
      get {
        return TypedTable.DescriptionColumn;
      }
    }
    #endregion
    [DBDataType(typeof(String)),
      MaxTextLength(50)]
    public virtual String Description {
      get {
      String result; 
      if (GetInterceptor<String>("Description", 
          new PropertyGetterCore<String>(GetDescriptionImpl), out result)) 
        return result;
      return GetDescriptionImpl();
      } 
      set {
      if (!SetInterceptor<String>("Description", value, 
          new PropertySetterCore<String>(SetDescriptionImpl)))
        SetDescriptionImpl(value);
      }
     }
    
    private String GetDescriptionImpl() {
        return (String)this.GetColumnValue(DescriptionColumn, typeof(String), false);
    }
    private void SetDescriptionImpl(String value) {
        this.SetColumnValue(DescriptionColumn, value);
    }
    #endregion // property Description

    #region TransportModeType property 
    #region Property helpers

    [EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)]
    public virtual DataColumn TransportModeTypeColumn {
      get {
        return TypedTable.TransportModeTypeColumn;
      }
    }
    #endregion
    [DBDataType(typeof(String)),
      MaxTextLength(50)]
    public virtual String TransportModeType {
      get {
      String result; 
      if (GetInterceptor<String>("TransportModeType", 
          new PropertyGetterCore<String>(GetTransportModeTypeImpl), out result)) 
        return result;
      return GetTransportModeTypeImpl();
      } 
      set {
      if (!SetInterceptor<String>("TransportModeType", value, 
          new PropertySetterCore<String>(SetTransportModeTypeImpl)))
        SetTransportModeTypeImpl(value);
      }
     }
    
    private String GetTransportModeTypeImpl() {
        return (String)this.GetColumnValue(TransportModeTypeColumn, typeof(String), false);
    }
    private void SetTransportModeTypeImpl(String value) {
        this.SetColumnValue(TransportModeTypeColumn, value);
    }
    #endregion // property TransportModeType
    #endregion

    #region Metadata
    public static readonly EntityColumn ShipmentCategoryIDEntityColumn = new EntityColumn(typeof(ShipmentCategory), "ShipmentCategoryID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(ShipmentCategory), "Description", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn TransportModeTypeEntityColumn = new EntityColumn(typeof(ShipmentCategory), "TransportModeType", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion // Metadata
  }
}
