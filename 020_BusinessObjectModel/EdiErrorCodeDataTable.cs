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
    /// Encapsulates a data table in the database named <c>EdiErrorCode</c>.
    /// </summary>
    /// <remarks>
    /// This file was generated from a template and should not be edited directly.
    /// Instead modify the EdiErrorCode.tt file located one directory above this file
    /// and rerun the code generator to update all associated files.
    /// </remarks>
    [Serializable, BindingBrowsable(false)]
    public partial class EdiErrorCodeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
      /// <summary>
      /// Constructs an instance.
      /// </summary>
      public EdiErrorCodeDataTable()
      {
      }

      /// <summary>
      /// Constructs an instance for Xml serialization.
      /// </summary>
      protected EdiErrorCodeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
      {
      }

      private DataColumn mEdiErrorCodeIDColumn;
      private DataColumn mErrorCodeColumn;
      private DataColumn mErrorMessageColumn;

      #region Row Overrides

      /// <summary>
      /// Constructs an instance of a DataRow subclass from the passed DataRowBuilder instance.
      /// </summary>
      /// <param name="pRowBuilder">
      /// The passed instance of the DataRowBuilder class.
      /// </param>
      protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
      {
        return new EdiErrorCode(pRowBuilder);
      }

      /// <summary>
      /// Returns <c>Type</c> of the DataRow subclass associated with this DataTable.
      /// </summary>
      protected override Type GetRowType()
      {
        return typeof (EdiErrorCode);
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
      /// Returns the <c>DataColumn</c> object for the <c>EdiErrorCodeID</c> column.
      /// </summary>
      /// <remarks>
      /// Primary Key.<br/>
      /// This is a Primary Key of type <c>Guid</c>.
      /// </remarks>
      public DataColumn EdiErrorCodeIDColumn
      {
        get
        {
          if (mEdiErrorCodeIDColumn != null)
          {
            return mEdiErrorCodeIDColumn;
          }
          mEdiErrorCodeIDColumn = GetColumn("EdiErrorCodeID", true);
          return mEdiErrorCodeIDColumn;
        }
      }

      /// <summary>
      /// Returns the <c>DataColumn</c> object for the <c>ErrorCode</c> column.
      /// </summary>
      /// <remarks>
      /// This is an unbound column of type <c>Int32</c>.
      /// </remarks>
      public DataColumn ErrorCodeColumn
      {
        get
        {
          if (mErrorCodeColumn != null)
          {
            return mErrorCodeColumn;
          }
          mErrorCodeColumn = GetColumn("ErrorCode", true);
          return mErrorCodeColumn;
        }
      }

      /// <summary>
      /// Returns the <c>DataColumn</c> object for the <c>ErrorMessage</c> column.
      /// </summary>
      /// <remarks>
      /// This is an unbound column of type <c>String</c> having a maximum length of <c>500</c>.
      /// </remarks>
      public DataColumn ErrorMessageColumn
      {
        get
        {
          if (mErrorMessageColumn != null)
          {
            return mErrorMessageColumn;
          }
          mErrorMessageColumn = GetColumn("ErrorMessage", true);
          return mErrorMessageColumn;
        }
      }
      #endregion

      /// <summary>
      /// Defines the mapping between this EntityTable's columns and the underlying database's columns.
      /// </summary>
      protected override TableMappingInfo CreateTableMappingInfo()
      {
        var mappingInfo = new RdbTableMappingInfo(this);
        mappingInfo.SourceOwnerName = "System";
        mappingInfo.SourceTableName = "EdiErrorCode";
        mappingInfo.ConcurrencyColumnName = "";
        mappingInfo.SourceColumnNames = "*";
        var columnMappings = mappingInfo.TableMapping.ColumnMappings;
        columnMappings.Clear();
        columnMappings.Add("EdiErrorCodeID", "EdiErrorCodeID");    
        columnMappings.Add("ErrorCode", "ErrorCode");    
        columnMappings.Add("ErrorMessage", "ErrorMessage");    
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
        EdiErrorCodeIDColumn.Caption = "EdiErrorCodeID";
        ErrorCodeColumn.Caption = "ErrorCode";
        ErrorMessageColumn.Caption = "ErrorMessage";
      }
    }
#pragma warning restore 1591
}
