using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.ComponentModel;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
#pragma warning disable 1591
    /// <summary>
    /// Encapsulates a data table in the database named <c>DocumentStatus</c>.
    /// </summary>
    /// <remarks>
    /// This file was generated from a template and should not be edited directly.
    /// Instead modify the DocumentStatus.tt file located one directory above this file
    /// and rerun the code generator to update all associated files.
    /// </remarks>
    [Serializable, BindingBrowsable(false)]
    public partial class DocumentStatusDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
      /// <summary>
      /// Constructs an instance.
      /// </summary>
      public DocumentStatusDataTable()
      {
      }

      /// <summary>
      /// Constructs an instance for Xml serialization.
      /// </summary>
      protected DocumentStatusDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
      {
      }

      private DataColumn mDocumentStatusIDColumn;
      private DataColumn mCodeColumn;
      private DataColumn mDescriptionColumn;

      #region Row Overrides

      /// <summary>
      /// Constructs an instance of a DataRow subclass from the passed DataRowBuilder instance.
      /// </summary>
      /// <param name="pRowBuilder">
      /// The passed instance of the DataRowBuilder class.
      /// </param>
      protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
      {
        return new DocumentStatus(pRowBuilder);
      }

      /// <summary>
      /// Returns <c>Type</c> of the DataRow subclass associated with this DataTable.
      /// </summary>
      protected override Type GetRowType()
      {
        return typeof (DocumentStatus);
      }
      #endregion
      #region Table Properties

      /// <summary>
      /// Returns the default data source key associated with this DataTable.
      /// </summary>
      /// <remarks>
      /// This is the FensaFen key for the data source that defines where the DataTable's data is located. This key
      /// is fully specified in the Sequoia.settings file.  It must map to a database connection string used by all
      /// the queries and saves associated with the underlying table's data.
      /// </remarks>
      public override string DataSourceKeyName
      {
        get
        {
          return "default";
        }
      }
      #endregion

      #region Column Properties

      /// <summary>
      /// Returns the <c>DataColumn</c> object for the <c>DocumentStatusID</c> column.
      /// </summary>
      /// <remarks>
      /// Primary Key.<br/>
      /// This is a Primary Key of type <c>Guid</c>.
      /// </remarks>
      public DataColumn DocumentStatusIDColumn
      {
        get
        {
          if (mDocumentStatusIDColumn != null)
          {
            return mDocumentStatusIDColumn;
          }
          mDocumentStatusIDColumn = GetColumn("DocumentStatusID", true);
          return mDocumentStatusIDColumn;
        }
      }

      /// <summary>
      /// Returns the <c>DataColumn</c> object for the <c>Code</c> column.
      /// </summary>
      /// <remarks>
      /// This is an unbound column of type <c>String</c> having a maximum length of <c>2</c>.
      /// </remarks>
      public DataColumn CodeColumn
      {
        get
        {
          if (mCodeColumn != null)
          {
            return mCodeColumn;
          }
          mCodeColumn = GetColumn("Code", true);
          return mCodeColumn;
        }
      }

      /// <summary>
      /// Returns the <c>DataColumn</c> object for the <c>Description</c> column.
      /// </summary>
      /// <remarks>
      /// This is an unbound column of type <c>String</c> having a maximum length of <c>200</c>.
      /// </remarks>
      public DataColumn DescriptionColumn
      {
        get
        {
          if (mDescriptionColumn != null)
          {
            return mDescriptionColumn;
          }
          mDescriptionColumn = GetColumn("Description", true);
          return mDescriptionColumn;
        }
      }
      #endregion

      /// <summary>
      /// Defines the mapping between this EntityTable's columns and the underlying database's columns.
      /// </summary>
      protected override TableMappingInfo CreateTableMappingInfo()
      {
        var mappingInfo = new RdbTableMappingInfo(this);
        mappingInfo.SourceOwnerName = "Declaration";
        mappingInfo.SourceTableName = "DocumentStatus";
        mappingInfo.ConcurrencyColumnName = "";
        mappingInfo.SourceColumnNames = "*";
        var columnMappings = mappingInfo.TableMapping.ColumnMappings;
        columnMappings.Clear();
        columnMappings.Add("DocumentStatusID", "DocumentStatusID");    
        columnMappings.Add("Code", "Code");    
        columnMappings.Add("Description", "Description");    
        return mappingInfo;
      }

      /// <summary>
      /// Updates the mapping between this EntityTable's columns and the underlying database's columns
      /// after program initialization.
      /// </summary>
      /// <remarks>
      /// This method is called by the EntityInitializer to allow individual tables to apply changes to the TableMappingInfo after
      /// the EntityManager has been initialized. This method can be used to define optimistic concurrency checking
      /// (applies to both Oracle and MS SQL Server) and in addition to Optimistic Concurrency Checking for MS SQL Server
      /// it also allows MS SQL Server's timestamp columns to be marked as read-only.  
      /// </remarks>
      protected override void UpdateTableMappingInfo()
      {
        base.UpdateTableMappingInfo();
      }

      /// <summary>
      /// Initializes the column specific properties of each DataColumn instance.
      /// </summary>
      public override void InitColumnProperties()
      {
        base.InitColumnProperties();
        DocumentStatusIDColumn.Caption = "DocumentStatusID";
        CodeColumn.Caption = "Code";
        DescriptionColumn.Caption = "Description";
      }
    }
#pragma warning restore 1591
}
