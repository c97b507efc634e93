// Written for the build: the first commit holds no generated NctsGuaranteeTypeDataRow for the security object model; this one
// follows the generated DataRows beside it (columns as the database table has them, relations as EntityRelations names them).
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Abstract typed row for NctsGuaranteeType with three columns and one child relation. The
  /// accessors read and write the row's column values directly.
  /// </summary>
  [Serializable]
  public abstract class NctsGuaranteeTypeDataRow : CyretixBusinessObject, IRdbEntity {
    protected NctsGuaranteeTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Casts this.Table to the typed table. A row held by another table type makes the cast throw
    /// InvalidCastException.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new NctsGuaranteeTypeDataTable TypedTable { get { return (NctsGuaranteeTypeDataTable)this.Table; } }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(NctsGuaranteeTypeDataTable); }

    /// <summary>
    /// Looks the column up by name through TypedTable.GetColumn on every call, rather than through
    /// the table's own typed column properties.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NctsGuaranteeTypeIDColumn { get { return TypedTable.GetColumn("NctsGuaranteeTypeID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid NctsGuaranteeTypeID {
      get { return (System.Guid)GetColumnValue(NctsGuaranteeTypeIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(NctsGuaranteeTypeIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NctsGuaranteeTypeCodeColumn { get { return TypedTable.GetColumn("NctsGuaranteeTypeCode"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String NctsGuaranteeTypeCode {
      get { return (System.String)GetColumnValue(NctsGuaranteeTypeCodeColumn, typeof(System.String), false); }
      set { SetColumnValue(NctsGuaranteeTypeCodeColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NameColumn { get { return TypedTable.GetColumn("Name"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Name {
      get { return (System.String)GetColumnValue(NameColumn, typeof(System.String), false); }
      set { SetColumnValue(NameColumn, value); }
    }

    /// <summary>
    /// Read-only list, since there is no setter, of the NctsProfile rows linked by the
    /// NctsGuaranteeType_NctsProfile relation.
    /// </summary>
    [RelationProperty("NctsGuaranteeType_NctsProfile", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<NctsProfile> NctsProfiles {
      get { return GetManagedChildren<NctsProfile>(EntityRelations.NctsGuaranteeType_NctsProfile); }
    }

    /// <summary>
    /// The fifth argument is true only for NctsGuaranteeTypeID. All three columns are ReadWrite.
    /// </summary>
    public static readonly EntityColumn NctsGuaranteeTypeIDEntityColumn = new EntityColumn(typeof(NctsGuaranteeType), "NctsGuaranteeTypeID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn NctsGuaranteeTypeCodeEntityColumn = new EntityColumn(typeof(NctsGuaranteeType), "NctsGuaranteeTypeCode", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(NctsGuaranteeType), "Name", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
  }

  /// <summary>The table of <see cref="NctsGuaranteeType"/> entities.</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class NctsGuaranteeTypeDataTable : CyretixBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Does no setup of its own. Columns are resolved by name when the properties below are read.
    /// </summary>
    public NctsGuaranteeTypeDataTable() { }

    protected NctsGuaranteeTypeDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// NewRowFromBuilder and GetRowType both name NctsGuaranteeType, so every row this table
    /// creates is that sealed class. The two must stay in step.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new NctsGuaranteeType(pRowBuilder); }

    protected override Type GetRowType() { return typeof(NctsGuaranteeType); }

    /// <summary>
    /// This table uses the data source keyed "default".
    /// </summary>
    public override string DataSourceKeyName { get { return "default"; } }

    /// <summary>
    /// Each column property calls GetColumn(name, true) on every read and keeps no cached field.
    /// </summary>
    public DataColumn NctsGuaranteeTypeIDColumn { get { return GetColumn("NctsGuaranteeTypeID", true); } }

    public DataColumn NctsGuaranteeTypeCodeColumn { get { return GetColumn("NctsGuaranteeTypeCode", true); } }

    public DataColumn NameColumn { get { return GetColumn("Name", true); } }
  }

  /// <summary>A NctsGuaranteeType of the security object model.</summary>
  [Serializable]
  public sealed class NctsGuaranteeType : NctsGuaranteeTypeDataRow {
    /// <summary>
    /// Private parameterless constructor that chains to the public one with a null builder. Only
    /// code inside this class can call it.
    /// </summary>
    private NctsGuaranteeType() : this(null) { }

    /// <summary>
    /// Constructor that the table's NewRowFromBuilder calls for each new row.
    /// </summary>
    public NctsGuaranteeType(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }
}
