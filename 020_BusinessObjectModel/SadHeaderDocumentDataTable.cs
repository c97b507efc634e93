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
    #region SadHeaderDocument DataTable class

    /// <summary>
    /// Represents the strongly named <see cref="DataTable" /> class, and defines the physical format of the data table.
    /// </summary>
    [Serializable()]
    [BindingBrowsable(false)]
    public class SadHeaderDocumentDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

      private DataColumn mSadHeaderDocumentIDColumn;
      private DataColumn mSadHeaderIDColumn;
      private DataColumn mDocumentIDColumn;
      private DataColumn mIsDeletedColumn;
      /// <summary>
      /// Initializes a new <see cref="SadHeaderDocumentDataTable" /> instance.
      /// </summary>
      public SadHeaderDocumentDataTable() {
      }

      /// <summary>
      /// Initializes a new <see cref="SadHeaderDocumentDataTable" /> instance with serialized data.
      /// </summary>
      /// <param name="pInfo">Serialization information.</param>
      /// <param name="pContext">Context information.</param>
      protected SadHeaderDocumentDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
      }

      /// <summary>
      /// Creates a new <see cref="SadHeaderDocument" /> row based on the given row builder.
      /// </summary>
      /// <param name="pRowBuilder">Automatically generated when getting/creating rows.</param>
      /// <returns>Automatically generated when getting/creating rows.</returns>
      protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
        return new SadHeaderDocument(pRowBuilder);
      }

      /// <summary>
      /// Gets the row type for this data table.
      /// </summary>
      protected override Type GetRowType() {
        return typeof(SadHeaderDocument);
      }

      /// <summary>
      /// Gets the data source key name for this <see cref="SadHeaderDocumentDataTable" />.
      /// </summary>
      /// <value>The name of the data source key for this data table.</value>
      public override string DataSourceKeyName { get { return "default"; } }

      /// <summary>
      /// Gets the <see cref="DataColumn" /> object that represents the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderDocument.SadHeaderDocumentIDColumn" /> property of the <see cref="SadHeaderDocument" /> object.
      /// </summary>
      public DataColumn SadHeaderDocumentIDColumn {
        get {
          if (mSadHeaderDocumentIDColumn != null) return mSadHeaderDocumentIDColumn;
          mSadHeaderDocumentIDColumn = GetColumn("SadHeaderDocumentID", true);
          return mSadHeaderDocumentIDColumn;
        }
      }

      /// <summary>
      /// Gets the <see cref="DataColumn" /> object that represents the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderDocument.SadHeaderIDColumn" /> property of the <see cref="SadHeaderDocument" /> object.
      /// </summary>
      public DataColumn SadHeaderIDColumn {
        get {
          if (mSadHeaderIDColumn != null) return mSadHeaderIDColumn;
          mSadHeaderIDColumn = GetColumn("SadHeaderID", true);
          return mSadHeaderIDColumn;
        }
      }

      /// <summary>
      /// Gets the <see cref="DataColumn" /> object that represents the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderDocument.DocumentIDColumn" /> property of the <see cref="SadHeaderDocument" /> object.
      /// </summary>
      public DataColumn DocumentIDColumn {
        get {
          if (mDocumentIDColumn != null) return mDocumentIDColumn;
          mDocumentIDColumn = GetColumn("DocumentID", true);
          return mDocumentIDColumn;
        }
      }

      /// <summary>
      /// Gets the <see cref="DataColumn" /> object that represents the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderDocument.IsDeletedColumn" /> property of the <see cref="SadHeaderDocument" /> object.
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
        var lTableMappingInfo = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this){SourceOwnerName = "Declaration", SourceTableName = "SadHeaderDocument"};
        lTableMappingInfo.ConcurrencyColumnName = "";
        lTableMappingInfo.SourceColumnNames = "*";
        var lTableMapping = lTableMappingInfo.TableMapping;
        DataColumnMappingCollection lColumnMappings = lTableMapping.ColumnMappings;
        lColumnMappings.Clear();
        lColumnMappings.Add("SadHeaderDocumentID", "SadHeaderDocumentID");
        lColumnMappings.Add("SadHeaderID", "SadHeaderID");
        lColumnMappings.Add("DocumentID", "DocumentID");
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
        SadHeaderDocumentIDColumn.Caption = "SadHeaderDocumentID";
        SadHeaderIDColumn.Caption = "SadHeaderID";
        DocumentIDColumn.Caption = "DocumentID";
        IsDeletedColumn.Caption = "IsDeleted";
      }
    }
    #endregion
}
