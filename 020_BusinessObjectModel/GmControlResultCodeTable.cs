/*
 * Typed DataTable behind ControlResultCode rows. It creates each row as a ControlResultCode,
 * resolves and caches its three DataColumns by name, and tells the persistence layer how the table
 * maps to its source. CreateTableMappingInfo binds the table to source owner Ncts and table
 * ControlResultCode, mapping each column to the source column of the same name.
 * InitColumnProperties then sets the column captions after the base setup.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing.Design;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    [Serializable]
    [BindingBrowsable(false)]
    public class ControlResultCodeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
      #region Ctors
      public ControlResultCodeDataTable() {
      }

      /// <summary>
      /// Deserialization constructor; DataTable uses this signature to rebuild a serialized table.
      /// </summary>
      protected ControlResultCodeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
      }

      #endregion

      #region Protected Methods

      protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
         // Overriding this DataTable hook makes NewRow return a ControlResultCode, and the row's
         // TypedTable cast depends on that.
         return new ControlResultCode(pRowBuilder);
      }

      protected override Type GetRowType() {
         return typeof(ControlResultCode);
      }
      #endregion


      #region DataSourceKeyName

      public override string DataSourceKeyName {
         get {
            return "default";
         }
      }

      #endregion


      public DataColumn ControlResultCodeIDColumn {
         get {
            // The column is looked up by name on first access and then cached; a null result is
            // not cached, so the lookup repeats until a column is found.
            if (mControlResultCodeIDColumn != null) return mControlResultCodeIDColumn;
            mControlResultCodeIDColumn = GetColumn("ControlResultCodeID", true);
            return mControlResultCodeIDColumn;
         }
      }
      private DataColumn mControlResultCodeIDColumn;
      public DataColumn CodeColumn {
         get {
            if (mCodeColumn != null) return mCodeColumn;
            mCodeColumn = GetColumn("Code", true);
            return mCodeColumn;
         }
      }
      private DataColumn mCodeColumn;
      public DataColumn DescriptionColumn {
         get {
            if (mDescriptionColumn != null) return mDescriptionColumn;
            mDescriptionColumn = GetColumn("Description", true);
            return mDescriptionColumn;
         }
      }
      private DataColumn mDescriptionColumn;

      #region TableMappingInfo support

      protected override TableMappingInfo CreateTableMappingInfo() {
         var tableMappingInfo = new RdbTableMappingInfo(this) {SourceOwnerName = @"Ncts", SourceTableName = @"ControlResultCode"};
         tableMappingInfo.ConcurrencyColumnName = @"";
         tableMappingInfo.SourceColumnNames = "*";
         var columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
         // Cleared before adding, so the three mappings are not duplicated if the collection
         // already holds entries.
         columnMappings.Clear();
         columnMappings.Add(@"ControlResultCodeID", @"ControlResultCodeID");
         columnMappings.Add(@"Code", @"Code");
         columnMappings.Add(@"Description", @"Description");
         return tableMappingInfo;
      }

      protected override void UpdateTableMappingInfo() {
         base.UpdateTableMappingInfo();
      }
      #endregion

      public override void InitColumnProperties() {
         base.InitColumnProperties();
         ControlResultCodeIDColumn.Caption = @"ControlResultCodeID";
         CodeColumn.Caption = @"Code";
         DescriptionColumn.Caption = @"Description";
      }
   }
}
