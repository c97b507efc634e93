/*
 * Defines the TriStateRequirement entity and its typed data table. The table maps the entity to
 * the TriStateRequirement table owned by System and maps two columns, TriStateRequirementId and
 * Description. The table builds TriStateRequirement rows, caches each column on first access and
 * sets the column captions in InitColumnProperties.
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
  [Serializable]
  public sealed class TriStateRequirement : TriStateRequirementDataRow {
    private TriStateRequirement() : this(null) {
    }

    public TriStateRequirement(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
  }

  [Serializable]
  [BindingBrowsable(false)]
  public class TriStateRequirementDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    private DataColumn mTriStateRequirementIdColumn;
    private DataColumn mDescriptionColumn;

    public TriStateRequirementDataTable() {
    }

    protected TriStateRequirementDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext) {
    }

#region IRdbTable Members
    /// <summary>
    /// Every row this table builds is a TriStateRequirement, so rows from this table can be cast to
    /// that type.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new TriStateRequirement(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(TriStateRequirement);
    }

    public override string DataSourceKeyName {
      get { return "default"; }
    }

    public DataColumn TriStateRequirementIdColumn {
      get {
        // Looked up once and cached in the field; later reads return the same DataColumn.
        if (this.mTriStateRequirementIdColumn != null) return this.mTriStateRequirementIdColumn;
        this.mTriStateRequirementIdColumn = GetColumn("TriStateRequirementId", true);
        return this.mTriStateRequirementIdColumn;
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
    /// The mappings are cleared before the adds, so only these two columns are mapped, each to the
    /// source column of the same name.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo tableMappingInfo =
        new RdbTableMappingInfo(this) { SourceOwnerName = "System", SourceTableName = "TriStateRequirement" };
      tableMappingInfo.ConcurrencyColumnName = "";
      tableMappingInfo.SourceColumnNames = "*";
      DataColumnMappingCollection mappings = tableMappingInfo.TableMapping.ColumnMappings;
      mappings.Clear();
      mappings.Add("TriStateRequirementId", "TriStateRequirementId");
      mappings.Add("Description", "Description");

      return tableMappingInfo;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// Base initialization runs first, and then each caption is set to its column name.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      this.TriStateRequirementIdColumn.Caption = "TriStateRequirementId";
      this.DescriptionColumn.Caption = "Description";
    }
    #endregion
  }
}
