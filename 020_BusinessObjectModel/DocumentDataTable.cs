using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
#pragma warning disable 1591
    /// <summary>
    /// Encapsulates a data table in the database named <c>Document</c>.
    /// </summary>
    /// <remarks>
    /// This file was generated from a template and should not be edited directly.
    /// Instead modify the Document.tt file located one directory above this file
    /// and rerun the code generator to update all associated files.
    /// </remarks>
    [Serializable, BindingBrowsable(false)]
    public partial class DocumentDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
      /// <summary>
      /// Constructs an instance.
      /// </summary>
      public DocumentDataTable()
      {
      }

      /// <summary>
      /// Constructs an instance for Xml serialization.
      /// </summary>
      protected DocumentDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
      {
      }

      private DataColumn mDocumentIDColumn;
      private DataColumn mCodeIDColumn;
      private DataColumn mPartColumn;
      private DataColumn mQuantityColumn;
      private DataColumn mReferenceColumn;
      private DataColumn mReasonColumn;
      private DataColumn mStatusIDColumn;
      private DataColumn mRowVersionColumn;

      #region Row Overrides

      /// <summary>
      /// Constructs an instance of a DataRow subclass from the passed DataRowBuilder instance.
      /// </summary>
      /// <param name="pRowBuilder">
      /// The passed instance of the DataRowBuilder class.
      /// </param>
      protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
      {
        return new Document(pRowBuilder);
      }

      /// <summary>
      /// Returns <c>Type</c> of the DataRow subclass associated with this DataTable.
      /// </summary>
      protected override Type GetRowType()
      {
        return typeof (Document);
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
      /// Returns the <c>DataColumn</c> object for the <c>DocumentID</c> column.
      /// </summary>
      /// <remarks>
      /// Primary Key.<br/>
      /// This is a Primary Key of type <c>Guid</c>.
      /// </remarks>
      public DataColumn DocumentIDColumn
      {
        get
        {
          if (mDocumentIDColumn != null)
          {
            return mDocumentIDColumn;
          }
          mDocumentIDColumn = GetColumn("DocumentID");
          return mDocumentIDColumn;
        }
      }

      /// <summary>
      /// Returns the <c>DataColumn</c> object for the <c>CodeID</c> column.
      /// </summary>
      /// <remarks>
      /// Foreign Key.<br/>
      /// This is a Foreign Key of type <c>Guid</c>.
      /// </remarks>
      public DataColumn CodeIDColumn
      {
        get
        {
          if (mCodeIDColumn != null)
          {
            return mCodeIDColumn;
          }
          mCodeIDColumn = GetColumn("CodeID");
          return mCodeIDColumn;
        }
      }

      /// <summary>
      /// Returns the <c>DataColumn</c> object for the <c>Part</c> column.
      /// </summary>
      /// <remarks>
      /// This is an unbound column of type <c>String</c> having a maximum length of <c>5</c>.
      /// </remarks>
      public DataColumn PartColumn
      {
        get
        {
          if (mPartColumn != null)
          {
            return mPartColumn;
          }
          mPartColumn = GetColumn("Part");
          return mPartColumn;
        }
      }

      /// <summary>
      /// Returns the <c>DataColumn</c> object for the <c>Quantity</c> column.
      /// </summary>
      /// <remarks>
      /// This is an unbound column of type <c>Double</c>.
      /// </remarks>
      public DataColumn QuantityColumn
      {
        get
        {
          if (mQuantityColumn != null)
          {
            return mQuantityColumn;
          }
          mQuantityColumn = GetColumn("Quantity");
          return mQuantityColumn;
        }
      }

      /// <summary>
      /// Returns the <c>DataColumn</c> object for the <c>Reference</c> column.
      /// </summary>
      /// <remarks>
      /// This is an unbound column of type <c>String</c> having a maximum length of <c>35</c>.
      /// </remarks>
      public DataColumn ReferenceColumn
      {
        get
        {
          if (mReferenceColumn != null)
          {
            return mReferenceColumn;
          }
          mReferenceColumn = GetColumn("Reference");
          return mReferenceColumn;
        }
      }

      /// <summary>
      /// Returns the <c>DataColumn</c> object for the <c>Reason</c> column.
      /// </summary>
      /// <remarks>
      /// This is an unbound column of type <c>String</c> having a maximum length of <c>70</c>.
      /// </remarks>
      public DataColumn ReasonColumn
      {
        get
        {
          if (mReasonColumn != null)
          {
            return mReasonColumn;
          }
          mReasonColumn = GetColumn("Reason");
          return mReasonColumn;
        }
      }

      /// <summary>
      /// Returns the <c>DataColumn</c> object for the <c>StatusID</c> column.
      /// </summary>
      /// <remarks>
      /// Foreign Key.<br/>
      /// This is a Foreign Key of type <c>Guid</c>.
      /// </remarks>
      public DataColumn StatusIDColumn
      {
        get
        {
          if (mStatusIDColumn != null)
          {
            return mStatusIDColumn;
          }
          mStatusIDColumn = GetColumn("StatusID");
          return mStatusIDColumn;
        }
      }

      /// <summary>
      /// Returns the <c>DataColumn</c> object for the <c>RowVersion</c> column.
      /// </summary>
      /// <remarks>
      /// RowVersion.<br/>
      /// This is a RowVersion of type <c>Int32</c>.
      /// </remarks>
      public DataColumn RowVersionColumn
      {
        get
        {
          if (mRowVersionColumn != null)
          {
            return mRowVersionColumn;
          }
          mRowVersionColumn = GetColumn("RowVersion");
          return mRowVersionColumn;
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
        mappingInfo.SourceTableName = "Document";
        mappingInfo.ConcurrencyColumnName = "";
        mappingInfo.SourceColumnNames = "*";
        var columnMappings = mappingInfo.TableMapping.ColumnMappings;
        columnMappings.Clear();
        columnMappings.Add("DocumentID", "DocumentID");    
        columnMappings.Add("CodeID", "CodeID");    
        columnMappings.Add("Part", "Part");    
        columnMappings.Add("Quantity", "Quantity");    
        columnMappings.Add("Reference", "Reference");    
        columnMappings.Add("Reason", "Reason");    
        columnMappings.Add("StatusID", "StatusID");    
        columnMappings.Add("RowVersion", "RowVersion");    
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
      }
    }
#pragma warning restore 1591
}
