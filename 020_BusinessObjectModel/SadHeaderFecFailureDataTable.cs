using System;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Data.Common;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
namespace CYRETIX.Sequoia.BusinessObjectModel {
    #region SadHeaderFecFailure DataTable class

    /// <summary>
    /// Represents the strongly named <see cref="DataTable" /> class, and defines the physical format of the data table.
    /// </summary>
    [Serializable()]
    [BindingBrowsable(false)]
    public class SadHeaderFecFailureDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

      private DataColumn mSadHeaderFecFailureIDColumn;
      private DataColumn mSadHeaderIDColumn;
      private DataColumn mFecFailureIDColumn;
      private DataColumn mIsDeletedColumn;
      /// <summary>
      /// Initializes a new <see cref="SadHeaderFecFailureDataTable" /> instance.
      /// </summary>
      public SadHeaderFecFailureDataTable() {
      }

      /// <summary>
      /// Initializes a new <see cref="SadHeaderFecFailureDataTable" /> instance with serialized data.
      /// </summary>
      /// <param name="pInfo">Serialization information.</param>
      /// <param name="pContext">Context information.</param>
      protected SadHeaderFecFailureDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
      }

      /// <summary>
      /// Creates a new <see cref="SadHeaderFecFailure" /> row based on the given row builder.
      /// </summary>
      /// <param name="pRowBuilder">Automatically generated when getting/creating rows.</param>
      /// <returns>Automatically generated when getting/creating rows.</returns>
      protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
        return new SadHeaderFecFailure(pRowBuilder);
      }

      /// <summary>
      /// Gets the row type for this data table.
      /// </summary>
      protected override Type GetRowType() {
        return typeof(SadHeaderFecFailure);
      }

      /// <summary>
      /// Gets the data source key name for this <see cref="SadHeaderFecFailureDataTable" />.
      /// </summary>
      /// <value>The name of the data source key for this data table.</value>
      public override string DataSourceKeyName { get { return "default"; } }

      /// <summary>
      /// Gets the <see cref="DataColumn" /> object that represents the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderFecFailure.SadHeaderFecFailureIDColumn" /> property of the <see cref="SadHeaderFecFailure" /> object.
      /// </summary>
      public DataColumn SadHeaderFecFailureIDColumn {
        get {
          if (mSadHeaderFecFailureIDColumn != null) return mSadHeaderFecFailureIDColumn;
          mSadHeaderFecFailureIDColumn = GetColumn("SadHeaderFecFailureID", true);
          return mSadHeaderFecFailureIDColumn;
        }
      }

      /// <summary>
      /// Gets the <see cref="DataColumn" /> object that represents the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderFecFailure.SadHeaderIDColumn" /> property of the <see cref="SadHeaderFecFailure" /> object.
      /// </summary>
      public DataColumn SadHeaderIDColumn {
        get {
          if (mSadHeaderIDColumn != null) return mSadHeaderIDColumn;
          mSadHeaderIDColumn = GetColumn("SadHeaderID", true);
          return mSadHeaderIDColumn;
        }
      }

      /// <summary>
      /// Gets the <see cref="DataColumn" /> object that represents the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderFecFailure.FecFailureIDColumn" /> property of the <see cref="SadHeaderFecFailure" /> object.
      /// </summary>
      public DataColumn FecFailureIDColumn {
        get {
          if (mFecFailureIDColumn != null) return mFecFailureIDColumn;
          mFecFailureIDColumn = GetColumn("FecFailureID", true);
          return mFecFailureIDColumn;
        }
      }

      /// <summary>
      /// Gets the <see cref="DataColumn" /> object that represents the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderFecFailure.IsDeletedColumn" /> property of the <see cref="SadHeaderFecFailure" /> object.
      /// </summary>
      public DataColumn IsDeletedColumn {
        get {
          if (mIsDeletedColumn != null) return mIsDeletedColumn;
          mIsDeletedColumn = GetColumn("IsDeleted", true);
          return mIsDeletedColumn;
        }
      }

      /// <summary>
      /// This method is responsible for initializing the <see cref="EntityTable.TableMappingInfo" /> for this <see cref="EntityTable" />.
      /// </summary>
      /// <returns><see cref="TableMappingInfo" /> object containing information about how this <see cref="EntityTable" /> is mapped.</returns>
      protected override TableMappingInfo CreateTableMappingInfo() {
        var lTableMappingInfo = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this){SourceOwnerName = "Declaration", SourceTableName = "SadHeaderFecFailure"};
        lTableMappingInfo.ConcurrencyColumnName = "";
        lTableMappingInfo.SourceColumnNames = "*";
        var lTableMapping = lTableMappingInfo.TableMapping;
        DataColumnMappingCollection lColumnMappings = lTableMapping.ColumnMappings;
        lColumnMappings.Clear();
        lColumnMappings.Add("SadHeaderFecFailureID", "SadHeaderFecFailureID");
        lColumnMappings.Add("SadHeaderID", "SadHeaderID");
        lColumnMappings.Add("FecFailureID", "FecFailureID");
        lColumnMappings.Add("IsDeleted", "IsDeleted");
        return lTableMappingInfo;
      }

      /// <summary>
      /// This method is responsible for setting additional values on the <see cref="EntityTable.TableMappingInfo" /> after initialization.
      /// </summary>
      protected override void UpdateTableMappingInfo() {
        base.UpdateTableMappingInfo();
      }

      /// <summary>
      /// This method is responsible for setting additional values on the <see cref="DataColumn" /> objects.
      /// </summary>
      public override void InitColumnProperties() {
        base.InitColumnProperties();
        SadHeaderFecFailureIDColumn.Caption = "SadHeaderFecFailureID";
        SadHeaderIDColumn.Caption = "SadHeaderID";
        FecFailureIDColumn.Caption = "FecFailureID";
        IsDeletedColumn.Caption = "IsDeleted";
      }
    }
    #endregion
}
