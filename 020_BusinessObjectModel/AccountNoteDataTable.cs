using System;
using System.Data;
using System.Data.Common;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// <summary>
  /// Represents the strongly named DataTable class for the <see cref="AccountNote"/> entity.
  /// </summary>
  [Serializable, FensaFen.Util.BindingBrowsable(false)]
  public class AccountNoteDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable
  {
    //**************************************************************************  
    // This is a generated file.  Do not attempt to edit it.  Use the extended
    // partial class to add extra code to this class.
    //**************************************************************************  

    private DataColumn mClientNoteIDColumn;
    private DataColumn mAccountIDColumn;
    private DataColumn mAccountNoteAlertLevelIDColumn;
    private DataColumn mSubjectColumn;
    private DataColumn mClientNoteColumn;
    private DataColumn mAlertStartDateColumn;
    private DataColumn mAlertEndDateColumn;
    private DataColumn mCreatedByColumn;
    private DataColumn mCreatedOnColumn;
    private DataColumn mModifiedByColumn;
    private DataColumn mModifiedOnColumn;
    private DataColumn mRowVersionColumn;

    #region Table Creation
    /// <summary>
    /// Creates a new <see cref="AccountNoteDataTable"/> instance.
    /// </summary>
    public AccountNoteDataTable() : base() { }

    /// <summary>
    /// Initializes a new <see cref="AccountNoteDataTable"/> instance during serialization or remoting events.
    /// </summary>
    protected AccountNoteDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {  }

    /// <summary>
    /// Overrides the <see cref="DataTable.NewRowFromBuilder"/> virtual method.  This method is called by the
    /// Entity Model system as part of the DataTable contract and should not be called directly by the developer.
    /// </summary>
		/// <param name="pRowBuilder">A DataRowBuilder instance.</param>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
    {
      return new AccountNote(pRowBuilder);
    }

    /// <summary>
    /// Gets the Type of the <see cref="AccountNote"/> class that serves as this entity's backing store.
    /// </summary>
    protected override Type GetRowType()
    {
      return typeof(AccountNote);
    }

    /// <summary>
    /// Gets the name of the <see cref="FensaFen.Persistence.DataSource"/> object that contains the mapping for the queried type.
    /// </summary>
		/// <remarks>This is the name of the <b>DataSource</b> object associated with the type. It determines which 
		/// mapping information and database the queried type will use for queries.</remarks>
		public override string DataSourceKeyName { get { return "default"; } }
    #endregion

    //************************************************
    // Construct Column Objects.
    //************************************************
    #region Column Objects
    /// <summary>
    /// Represents the strongly named DataColumn for the "ClientNoteID" field.
    /// </summary>
    public DataColumn ClientNoteIDColumn
    {
      get {
				if (null != mClientNoteIDColumn) return mClientNoteIDColumn;
				mClientNoteIDColumn = GetColumn("ClientNoteID", true);
        return mClientNoteIDColumn;
      }
    }

    /// <summary>
    /// Represents the strongly named DataColumn for the "AccountID" field.
    /// </summary>
    public DataColumn AccountIDColumn
    {
      get {
				if (null != mAccountIDColumn) return mAccountIDColumn;
				mAccountIDColumn = GetColumn("AccountID", true);
        return mAccountIDColumn;
      }
    }

    /// <summary>
    /// Represents the strongly named DataColumn for the "AccountNoteAlertLevelID" field.
    /// </summary>
    public DataColumn AccountNoteAlertLevelIDColumn
    {
      get {
				if (null != mAccountNoteAlertLevelIDColumn) return mAccountNoteAlertLevelIDColumn;
				mAccountNoteAlertLevelIDColumn = GetColumn("AccountNoteAlertLevelID", true);
        return mAccountNoteAlertLevelIDColumn;
      }
    }

    /// <summary>
    /// Represents the strongly named DataColumn for the "Subject" field.
    /// </summary>
    public DataColumn SubjectColumn
    {
      get {
				if (null != mSubjectColumn) return mSubjectColumn;
				mSubjectColumn = GetColumn("Subject", true);
        return mSubjectColumn;
      }
    }

    /// <summary>
    /// Represents the strongly named DataColumn for the "ClientNote" field.
    /// </summary>
    public DataColumn ClientNoteColumn
    {
      get {
				if (null != mClientNoteColumn) return mClientNoteColumn;
				mClientNoteColumn = GetColumn("ClientNote", true);
        return mClientNoteColumn;
      }
    }

    /// <summary>
    /// Represents the strongly named DataColumn for the "AlertStartDate" field.
    /// </summary>
    public DataColumn AlertStartDateColumn
    {
      get {
				if (null != mAlertStartDateColumn) return mAlertStartDateColumn;
				mAlertStartDateColumn = GetColumn("AlertStartDate", true);
        return mAlertStartDateColumn;
      }
    }

    /// <summary>
    /// Represents the strongly named DataColumn for the "AlertEndDate" field.
    /// </summary>
    public DataColumn AlertEndDateColumn
    {
      get {
				if (null != mAlertEndDateColumn) return mAlertEndDateColumn;
				mAlertEndDateColumn = GetColumn("AlertEndDate", true);
        return mAlertEndDateColumn;
      }
    }

    /// <summary>
    /// Represents the strongly named DataColumn for the "CreatedBy" field.
    /// </summary>
    public DataColumn CreatedByColumn
    {
      get {
				if (null != mCreatedByColumn) return mCreatedByColumn;
				mCreatedByColumn = GetColumn("CreatedBy", true);
        return mCreatedByColumn;
      }
    }

    /// <summary>
    /// Represents the strongly named DataColumn for the "CreatedOn" field.
    /// </summary>
    public DataColumn CreatedOnColumn
    {
      get {
				if (null != mCreatedOnColumn) return mCreatedOnColumn;
				mCreatedOnColumn = GetColumn("CreatedOn", true);
        return mCreatedOnColumn;
      }
    }

    /// <summary>
    /// Represents the strongly named DataColumn for the "ModifiedBy" field.
    /// </summary>
    public DataColumn ModifiedByColumn
    {
      get {
				if (null != mModifiedByColumn) return mModifiedByColumn;
				mModifiedByColumn = GetColumn("ModifiedBy", true);
        return mModifiedByColumn;
      }
    }

    /// <summary>
    /// Represents the strongly named DataColumn for the "ModifiedOn" field.
    /// </summary>
    public DataColumn ModifiedOnColumn
    {
      get {
				if (null != mModifiedOnColumn) return mModifiedOnColumn;
				mModifiedOnColumn = GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      }
    }

    /// <summary>
    /// Represents the strongly named DataColumn for the "RowVersion" field.
    /// </summary>
    public DataColumn RowVersionColumn
    {
      get {
				if (null != mRowVersionColumn) return mRowVersionColumn;
				mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }

    #endregion
    //************************************************
    // Construct Mapping.
    //************************************************
    #region Table Mapping
    /// <summary>
    /// Overrides the CreateTableMappingInfo method.  This method is executed once
    /// to create the <see cref="FensaFen.Persistence.TableMappingInfo"/> for this type.
    /// </summary>
    protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo()
    {
      FensaFen.Persistence.Rdb.RdbTableMappingInfo info;
      info = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(((FensaFen.Persistence.EntityTable)(this)));
      info.SourceOwnerName = "Crm";
      info.SourceTableName = "AccountNote";
      info.ConcurrencyColumnName = "RowVersion";
			info.SourceColumnNames = "*";
      DataColumnMappingCollection colMaps = info.TableMapping.ColumnMappings;
      colMaps.Clear();
      colMaps.Add("ClientNoteID", "ClientNoteID");
      colMaps.Add("AccountID", "AccountID");
      colMaps.Add("AccountNoteAlertLevelID", "AccountNoteAlertLevelID");
      colMaps.Add("Subject", "Subject");
      colMaps.Add("ClientNote", "ClientNote");
      colMaps.Add("AlertStartDate", "AlertStartDate");
      colMaps.Add("AlertEndDate", "AlertEndDate");
      colMaps.Add("CreatedBy", "CreatedBy");
      colMaps.Add("CreatedOn", "CreatedOn");
      colMaps.Add("ModifiedBy", "ModifiedBy");
      colMaps.Add("ModifiedOn", "ModifiedOn");
      colMaps.Add("RowVersion", "RowVersion");
      return info;
    }

    /// <summary>
    /// Overrides the UpdateTableMappingInfo method to set the update and insert expressions
    /// of the concurrency column.
    /// </summary>
    protected override void UpdateTableMappingInfo()
    {
      base.UpdateTableMappingInfo();
      this.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "Rowversion+1";
      this.TableMappingInfo.ColumnInsertMap["RowVersion"] = "0";
    }
    #endregion

    #region Construct Column Captions
    /// <summary>
    /// Overrides the InitColumnProperties method.  This method is called by the Entity Model
    /// system as part of the DataTable contract and should not be called directly by the developer.
    /// </summary>
    public override void InitColumnProperties()
    {
      base.InitColumnProperties();
      ClientNoteIDColumn.Caption = "ClientNoteID";
      AccountIDColumn.Caption = "AccountID";
      AccountNoteAlertLevelIDColumn.Caption = "AccountNoteAlertLevelID";
      SubjectColumn.Caption = "Subject";
      ClientNoteColumn.Caption = "ClientNote";
      AlertStartDateColumn.Caption = "AlertStartDate";
      AlertEndDateColumn.Caption = "AlertEndDate";
      CreatedByColumn.Caption = "CreatedBy";
      CreatedOnColumn.Caption = "CreatedOn";
      ModifiedByColumn.Caption = "ModifiedBy";
      ModifiedOnColumn.Caption = "ModifiedOn";
      RowVersionColumn.Caption = "RowVersion";
    }
    #endregion
  }
}
