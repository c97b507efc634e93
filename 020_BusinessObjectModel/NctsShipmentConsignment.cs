/*
 * Defines the shipment consignment entity that belongs to an NCTS movement, together with its
 * typed DataTable. The table creates rows of the sealed entity type and finds each column by name
 * the first time it is asked for. It maps every column one-to-one to the
 * Ncts.NctsShipmentConsignment source table. It uses RowVersion both as the concurrency column and
 * as a counter that each update raises by one. New entities are meant to be made through Create,
 * which ties them to a movement and its persistence manager.
 */
#region Using Directives

using System;
using System.Data;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using Omu.ValueInjecter.Injections;
using Omu.ValueInjecter.Utils;

#endregion

namespace CYRETIX.Sequoia.BusinessObjectModel {
  #region NctsShipmentConsignment

  [Serializable]
  public sealed class NctsShipmentConsignment : NctsShipmentConsignmentDataRow, IEditableEntity, ICreationDetails {

    #region Constructors

    private NctsShipmentConsignment():this((System.Data.DataRowBuilder) null) {}
    public NctsShipmentConsignment(System.Data.DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {}
    #endregion

    /// <summary>
    /// Creates the entity through the persistence manager of the given movement, so the consignment
    /// is made in the same persistence context as its movement, and then links it to that movement.
    /// A null movement throws a NullReferenceException when PersistenceManager is read, before any
    /// entity exists.
    /// </summary>
    internal static NctsShipmentConsignment Create(NctsMovement nctsMovement) {
      var entity = Create<NctsShipmentConsignment>(nctsMovement.PersistenceManager);
      entity.NctsMovement = nctsMovement;
      return entity;
    }
  }
  #endregion

  #region Generated Code - Do not modify

  #region NctsShipmentConsignmentDataTable
  [Serializable]
  [BindingBrowsable(false)]
  public class NctsShipmentConsignmentDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    #region Properties

    /// <summary>
    /// Gets the typed DataColumn.
    /// </summary>
    public DataColumn NctsShipmentConsignmentIDColumn {
      // Looks the column up by name with GetColumn on first access and caches it in the backing
      // field, so later reads skip the lookup. The other column properties below follow the same
      // pattern.
      get {
        if (mNctsShipmentConsignmentIDColumn != null) return mNctsShipmentConsignmentIDColumn;
        mNctsShipmentConsignmentIDColumn = GetColumn("NctsShipmentConsignmentID",true);
        return mNctsShipmentConsignmentIDColumn;
      }
    }

    /// <summary>
    /// Gets the typed DataColumn.
    /// </summary>
    public DataColumn ShipmentIDColumn {
      get {
        if (mShipmentIDColumn != null) return mShipmentIDColumn;
        mShipmentIDColumn = GetColumn("ShipmentID",true);
        return mShipmentIDColumn;
      }
    }

    /// <summary>
    /// Gets the typed DataColumn.
    /// </summary>
    public DataColumn AgentInventoryIDColumn {
      get {
        if (mAgentInventoryIDColumn != null) return mAgentInventoryIDColumn;
        mAgentInventoryIDColumn = GetColumn("AgentInventoryID",true);
        return mAgentInventoryIDColumn;
      }
    }

    /// <summary>
    /// Gets the typed DataColumn.
    /// </summary>
    public DataColumn NctsMovementIDColumn {
      get {
        if (mNctsMovementIDColumn != null) return mNctsMovementIDColumn;
        mNctsMovementIDColumn = GetColumn("NctsMovementID",true);
        return mNctsMovementIDColumn;
      }
    }

    /// <summary>
    /// Gets the typed DataColumn.
    /// </summary>
    public DataColumn CreatedByColumn {
      get {
        if (mCreatedByColumn != null) return mCreatedByColumn;
        mCreatedByColumn = GetColumn("CreatedBy",true);
        return mCreatedByColumn;
      }
    }

    /// <summary>
    /// Gets the typed DataColumn.
    /// </summary>
    public DataColumn CreatedOnColumn {
      get {
        if (mCreatedOnColumn != null) return mCreatedOnColumn;
        mCreatedOnColumn = GetColumn("CreatedOn",true);
        return mCreatedOnColumn;
      }
    }

    /// <summary>
    /// Gets the typed DataColumn.
    /// </summary>
    public DataColumn ModifiedByColumn {
      get {
        if (mModifiedByColumn != null) return mModifiedByColumn;
        mModifiedByColumn = GetColumn("ModifiedBy",true);
        return mModifiedByColumn;
      }
    }

    /// <summary>
    /// Gets the typed DataColumn.
    /// </summary>
    public DataColumn ModifiedOnColumn {
      get {
        if (mModifiedOnColumn != null) return mModifiedOnColumn;
        mModifiedOnColumn = GetColumn("ModifiedOn",true);
        return mModifiedOnColumn;
      }
    }

    /// <summary>
    /// Gets the typed DataColumn.
    /// </summary>
    public DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn != null) return mRowVersionColumn;
        mRowVersionColumn = GetColumn("RowVersion",true);
        return mRowVersionColumn;
      }
    }
    #endregion

    #region Implementation Details
    /// <summary>
    /// These caches start as null and are filled only by their matching column properties. Read the
    /// columns through those properties rather than these fields directly.
    /// </summary>
    private DataColumn mNctsShipmentConsignmentIDColumn;
    private DataColumn mShipmentIDColumn;
    private DataColumn mAgentInventoryIDColumn;
    private DataColumn mNctsMovementIDColumn;
    private DataColumn mCreatedByColumn;
    private DataColumn mCreatedOnColumn;
    private DataColumn mModifiedByColumn;
    private DataColumn mModifiedOnColumn;
    private DataColumn mRowVersionColumn;
    #endregion

    #region Constructors

    public NctsShipmentConsignmentDataTable() {}

    protected NctsShipmentConsignmentDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}
    #endregion

    /// <summary>
    /// Ensures every row the table builds is a NctsShipmentConsignment. GetRowType below must
    /// report the same type so the table and its rows agree.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new NctsShipmentConsignment(pRowBuilder);
    }
    protected override System.Type GetRowType() {
      return typeof (NctsShipmentConsignment);
    }

    /// <summary>Gets the DataSourceKeyName for this DataTable.</summary>
    public override string DataSourceKeyName {
      get {return "default";}
    }

    /// <summary>
    /// Binds the table to owner Ncts and table NctsShipmentConsignment and selects all source
    /// columns. The column maps are cleared first, so exactly the nine same-named mappings below
    /// remain. A column added to the table without a matching Add here is left unmapped.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var lTableMappingInfo = new RdbTableMappingInfo(this){ SourceOwnerName = "Ncts", SourceTableName = "NctsShipmentConsignment" };
      // Unlike an empty string, naming RowVersion here turns concurrency checking on, using that
      // column.
      lTableMappingInfo.ConcurrencyColumnName = "RowVersion"; // empty string means: *no* concurrency checking
      lTableMappingInfo.SourceColumnNames = "*";
      var lColMaps = lTableMappingInfo.TableMapping.ColumnMappings;
      // explicit initialization of data column mappings: instead of having to iterate through all columns in the DataTable,
      // it's considerably faster to have explicit initialization for all columns
      lColMaps.Clear();
      lColMaps.Add("NctsShipmentConsignmentID", "NctsShipmentConsignmentID");
      lColMaps.Add("ShipmentID", "ShipmentID");
      lColMaps.Add("AgentInventoryID", "AgentInventoryID");
      lColMaps.Add("NctsMovementID", "NctsMovementID");
      lColMaps.Add("CreatedBy", "CreatedBy");
      lColMaps.Add("CreatedOn", "CreatedOn");
      lColMaps.Add("ModifiedBy", "ModifiedBy");
      lColMaps.Add("ModifiedOn", "ModifiedOn");
      lColMaps.Add("RowVersion", "RowVersion");
      return lTableMappingInfo;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
          // Runs after the base setup and makes updates write RowVersion as the expression
          // RowVersion+1. A row stored with version 4 is therefore saved as 5, which keeps the
          // concurrency column changing on every write.
          TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
    }

    /// <summary>
    /// Sets each column caption to the column's own name, and reading each column property here
    /// also fills its cached field.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      NctsShipmentConsignmentIDColumn.Caption = "NctsShipmentConsignmentID";
      ShipmentIDColumn.Caption = "ShipmentID";
      AgentInventoryIDColumn.Caption = "AgentInventoryID";
      NctsMovementIDColumn.Caption = "NctsMovementID";
      CreatedByColumn.Caption = "CreatedBy";
      CreatedOnColumn.Caption = "CreatedOn";
      ModifiedByColumn.Caption = "ModifiedBy";
      ModifiedOnColumn.Caption = "ModifiedOn";
      RowVersionColumn.Caption = "RowVersion";
    }

  }
  #endregion

  #endregion
}
