using System;
using System.Xml.Serialization;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;
using Newtonsoft.Json;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// This class declares the typed DataTable.
  /// </summary>
  [Serializable()]
  [BindingBrowsable(false)]
  public class ErtsBadgeViewDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    private DataColumn mBadgeIDColumn;
    private DataColumn mUserIDColumn;

    /// <summary>
    /// Initializes a new instance of ErtsBadgeViewDataTable class.
    /// </summary>
    public ErtsBadgeViewDataTable() : base() {
    }

    /// <summary>
    /// Initializes a new instance of ErtsBadgeViewDataTable class.
    /// </summary>
    /// <param name="pInfo">A SerializationInfo object contains the information required to serialize the new ErtsBadgeViewDataTable instance.</param>
    /// <param name="pContext">A StreamingContext object contains the source and destination of the serialized stream associated with the new ErtsBadgeViewDataTable instance.</param>
    protected ErtsBadgeViewDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
    }

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new ErtsBadgeView(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(ErtsBadgeView);
    }

    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="ErtsBadgeView.BadgeID"/> property.
    /// </summary>
    public DataColumn BadgeIDColumn {
      get {
        if (mBadgeIDColumn != null) return mBadgeIDColumn;
        mBadgeIDColumn = GetColumn("BadgeID", true);
        return mBadgeIDColumn;
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="ErtsBadgeView.UserID"/> property.
    /// </summary>
    public DataColumn UserIDColumn {
      get {
        if (mUserIDColumn != null) return mUserIDColumn;
        mUserIDColumn = GetColumn("UserID", true);
        return mUserIDColumn;
      }
    }

    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "System";
      info.SourceTableName = "ErtsBadgeView";
      info.ConcurrencyColumnName = "";
      info.SourceColumnNames = "*";
      System.Data.Common.DataColumnMappingCollection columnMappings = info.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add("BadgeID", "BadgeID");
      columnMappings.Add("UserID", "UserID");
      return info;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties() {
      base.InitColumnProperties();
      BadgeIDColumn.Caption = "BadgeID";
      UserIDColumn.Caption = "UserID";
    }
  }
}
