/*
 * Strongly typed DataTable for JobTaskStatusDeliveryNote rows: it makes System.Data build that row
 * class, caches its three DataColumn objects on first access, and maps them one-to-one onto the
 * JobTaskStatusDeliveryNote table under the Job owner. The row class reaches every column through
 * these cached properties.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using System.Data;
  using System.Data.Common;
  using System.Xml.Serialization;
  using System.Runtime.Serialization;

  /// <summary>
  ///Represents the strongly named DataTable class.
  ///</summary>
  [Serializable()]
  [BindingBrowsableAttribute(false)]
  public class JobTaskStatusDeliveryNoteDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    #region Column Member Variables

    /// <summary>
    /// Null until the matching property first looks the column up.
    /// </summary>
    private DataColumn mJobTaskStatusDeliveryNoteIDColumn;
    private DataColumn mJobTaskStatusIDColumn;
    private DataColumn mDeliveryNoteIDColumn;

    #endregion
    #region Constructors

    public JobTaskStatusDeliveryNoteDataTable() {}

    protected JobTaskStatusDeliveryNoteDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
        base(pInfo, pContext) {}

    #endregion
    #region Public Methods

    /// <summary>
    /// DataTable calls this when it builds a row, so rows created or loaded here are
    /// JobTaskStatusDeliveryNote objects, consistent with GetRowType.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new JobTaskStatusDeliveryNote(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(JobTaskStatusDeliveryNote);
    }

    #endregion
    #region Public Properties
    /// <summary>
    /// Tells which data source this table is mapped to. 
    /// Used to determine the key for the connection string in the .config file.
    /// </summary>        
    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }

    /// <summary>
    /// Caches the column after the first by-name lookup; a null result is not cached, so a later
    /// call repeats the lookup. The two properties below follow the same pattern.
    /// </summary>
    public DataColumn JobTaskStatusDeliveryNoteIDColumn {
      get {
        if(mJobTaskStatusDeliveryNoteIDColumn != null) {
          return mJobTaskStatusDeliveryNoteIDColumn;
        }
        mJobTaskStatusDeliveryNoteIDColumn = GetColumn("JobTaskStatusDeliveryNoteID", true);
        return mJobTaskStatusDeliveryNoteIDColumn;
      }
    }
    public DataColumn JobTaskStatusIDColumn {
      get {
        if(mJobTaskStatusIDColumn != null) {
          return mJobTaskStatusIDColumn;
        }
        mJobTaskStatusIDColumn = GetColumn("JobTaskStatusID", true);
        return mJobTaskStatusIDColumn;
      }
    }
    public DataColumn DeliveryNoteIDColumn {
      get {
        if(mDeliveryNoteIDColumn != null) {
          return mDeliveryNoteIDColumn;
        }
        mDeliveryNoteIDColumn = GetColumn("DeliveryNoteID", true);
        return mDeliveryNoteIDColumn;
      }
    }
    #endregion

    protected override TableMappingInfo CreateTableMappingInfo () {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Job";
      info.SourceTableName = "JobTaskStatusDeliveryNote";
      info.ConcurrencyColumnName = "";
      info.SourceColumnNames = "*";
      var mappings = info.TableMapping.ColumnMappings;
      // Clearing first leaves exactly three identity mappings, whatever the list held before; no
      // IsDeleted mapping exists for this table.
      mappings.Clear();
      mappings.Add("JobTaskStatusDeliveryNoteID", "JobTaskStatusDeliveryNoteID");
      mappings.Add("JobTaskStatusID", "JobTaskStatusID");
      mappings.Add("DeliveryNoteID", "DeliveryNoteID");
      return info;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    /// <summary>
    /// Initialize the column properties for any columns that use them.  This is separate from the 
    /// CreateInstance function simply to speed the creation of new instances.
    /// </summary>
    public override void InitColumnProperties() {
      // Captions are set only after the base initialisation, each equal to its column name, and
      // reading the properties here also fills their caches.
      base.InitColumnProperties();
      JobTaskStatusDeliveryNoteIDColumn.Caption = "JobTaskStatusDeliveryNoteID";
      JobTaskStatusIDColumn.Caption = "JobTaskStatusID";
      DeliveryNoteIDColumn.Caption = "DeliveryNoteID";
    }
  }
}
#pragma warning restore 1591
