/*
 * Defines a typed DataTable and abstract row base for transport modes. They are mapped to the
 * TransportMode table under the Declaration owner, with three column mappings that each map a name
 * to itself. The table caches each DataColumn on first access. Row properties forward to those
 * columns and read or write through GetColumnValue and SetColumnValue after offering the call to
 * an interceptor. The key is read-only on the row, while Code and Description have setters.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Creates TransportMode rows and supplies their source mapping and captions. Its layout matches
  /// TrainingModeEntryDataTable.
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class TransportModeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Each field stays null until the matching property first resolves it by name.
    /// </summary>
    private DataColumn mTransportModeIDColumn;
    private DataColumn mCodeColumn;
    private DataColumn mDescriptionColumn;

    public TransportModeDataTable() {
    }

    protected TransportModeDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext) {
    }

#region IRdbTable Members
    /// <summary>
    /// Must stay in step with GetRowType below, since System.Data uses both when it creates rows of
    /// this table.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new TransportMode(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(TransportMode);
    }

    public override string DataSourceKeyName {
      get { return "default"; }
    }

    /// <summary>
    /// The first access looks the column up with GetColumn and the flag true, then stores it. Later
    /// accesses reuse the stored DataColumn.
    /// </summary>
    public DataColumn TransportModeIDColumn {
      get {
        if (this.mTransportModeIDColumn != null) return this.mTransportModeIDColumn;
        this.mTransportModeIDColumn = GetColumn("TransportModeID", true);
        return this.mTransportModeIDColumn;
      }
    }

    public DataColumn CodeColumn {
      get {
        if (this.mCodeColumn != null) return this.mCodeColumn;
        this.mCodeColumn = GetColumn("Code", true);
        return this.mCodeColumn;
      }
    }

    public DataColumn DescriptionColumn {
      get {
        if (this.mDescriptionColumn != null) return this.mDescriptionColumn;
        this.mDescriptionColumn = GetColumn("Description", true);
        return this.mDescriptionColumn;
      }
    }

    /// <summary>
    /// Clears the mappings before adding the three pairs, so the collection holds exactly Code,
    /// Description and the key, whatever it held before.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo tableMappingInfo =
        new RdbTableMappingInfo(this) { SourceOwnerName = "Declaration", SourceTableName = "TransportMode" };
      tableMappingInfo.ConcurrencyColumnName = "";
      tableMappingInfo.SourceColumnNames = "*";
      DataColumnMappingCollection mappings = tableMappingInfo.TableMapping.ColumnMappings;
      mappings.Clear();
      mappings.Add("TransportModeID", "TransportModeID");
      mappings.Add("Code", "Code");
      mappings.Add("Description", "Description");

      return tableMappingInfo;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// Calls the base first, then captions each column with its own name. Touching each property
    /// also fills its cache field.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      this.TransportModeIDColumn.Caption = "TransportModeID";
      this.CodeColumn.Caption = "Code";
      this.DescriptionColumn.Caption = "Description";
    }
    #endregion
  }

  /// <summary>
  /// Abstract row base. TypedTable casts the owning table to TransportModeDataTable, and every
  /// column property depends on that cast.
  /// </summary>
  [Serializable]
  public abstract class TransportModeDataRow : CYRETIXBusinessObject, IRdbEntity {
    protected TransportModeDataRow(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

#region IRdbEntity Members
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public TransportModeDataTable TypedTable {
      get { return (TransportModeDataTable) Table; }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(TransportModeDataTable);
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { return ""; }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn TransportModeIDColumn {
      get { return TypedTable.TransportModeIDColumn; }
    }

    [DBDataType(typeof(Guid))]
    public virtual Guid TransportModeID
    {
      get
      {
        Guid result;
        // pass in a delegate to the Core property
        if (GetInterceptor("TransportModeID", delegate { return GetTransportModeIDImpl(); }, out result)) return result;

        return GetTransportModeIDImpl();
      }
    }

    private Guid GetTransportModeIDImpl()
    {
      // Unboxes to Guid after a read with the false flag, so the column needs a Guid value.
      return (Guid)GetColumnValue(TransportModeIDColumn, typeof(Guid), false);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn CodeColumn {
      get { return TypedTable.CodeColumn; }
    }

    [MaxTextLength(1)]
    [DBDataType(typeof(String))]
    public virtual String Code
    {
      get
      {
        String result;
        // pass in a delegate to the Core property
        if (GetInterceptor("Code", delegate { return GetCodeImpl(); }, out result)) return result;

        return GetCodeImpl();
      }
      set
      {
        // pass in a delegate to the Core property
        if (!SetInterceptor("Code", value, SetCodeImpl))
          SetCodeImpl(value);
      }
    }

    private String GetCodeImpl()
    {
      // Read with the false flag, as for every column of this table.
      return (String)GetColumnValue(CodeColumn, typeof(String), false);
    }

    private void SetCodeImpl(String value)
    {
      SetColumnValue(CodeColumn, value);
    }
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn DescriptionColumn {
      get { return TypedTable.DescriptionColumn; }
    }

    [MaxTextLength(30)]
    [DBDataType(typeof(String))]
    public virtual String Description
    {
      get
      {
        String result;
        // pass in a delegate to the Core property
        if (GetInterceptor("Description", delegate { return GetDescriptionImpl(); }, out result)) return result;

        return GetDescriptionImpl();
      }
      set
      {
        // pass in a delegate to the Core property
        if (!SetInterceptor("Description", value, SetDescriptionImpl))
          SetDescriptionImpl(value);
      }
    }

    private String GetDescriptionImpl()
    {
      return (String)GetColumnValue(DescriptionColumn, typeof(String), false);
    }

    private void SetDescriptionImpl(String value)
    {
      // Writes through the base entity's SetColumnValue, with no other step.
      SetColumnValue(DescriptionColumn, value);
    }

    #endregion

    // column properties
    public static readonly EntityColumn TransportModeIDEntityColumn = new EntityColumn(typeof(TransportMode), "TransportModeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadOnly);
    /// <summary>
    /// Like the key descriptor above, this one and the next are ReadOnly with the first flag false.
    /// Only the key has the second flag set.
    /// </summary>
    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(TransportMode), "Code", typeof(String), false, false, false, DataSourceAccessType.ReadOnly);
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(TransportMode), "Description", typeof(String), false, false, false, DataSourceAccessType.ReadOnly);
  }
}
