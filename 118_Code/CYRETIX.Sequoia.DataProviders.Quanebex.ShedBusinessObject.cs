/*
 * Defines the Shed row type and its DataTable, which map 22 columns of the Dormelio.Shed source
 * table onto DataColumns with the same names. ShedDataTable creates Shed rows through
 * NewRowFromBuilder and reports "default" as its data source key, the same name
 * PersistenceManagerFactory passes when it builds managers. Each column accessor looks up its
 * DataColumn by name on first use and caches it in a private field, so later reads and
 * InitColumnProperties get the same object. Shed itself adds only constructors on top of
 * ShedDataRow.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ServiceModel;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce {
  //***********************************************************************************
  /// <summary>
  /// Auto generated 'posture' class for the 'Shed' business object.
  /// </summary>
  //***********************************************************************************
  [Serializable]
  public sealed class Shed : ShedDataRow {
  
    /// <summary>
    /// Chains to the builder constructor with a null builder; the table creates its rows through
    /// the public constructor instead.
    /// </summary>
    private Shed():this(null) {}
  
    /// <summary>
    /// NewRowFromBuilder calls this for every row the table creates.
    /// </summary>
    public Shed(DataRowBuilder pRowBuilder):base(pRowBuilder) {
    }

  }


  //***********************************************************************************
  /// <summary>
  /// Auto generated 'dataTable' class for the 'Shed' business object.
  /// </summary>
  //***********************************************************************************
  [Serializable]
  [BindingBrowsable(false)]
  public class ShedDataTable : QuanebexBusinessObjectBaseDataTable, IRdbTable {
    /// <summary>
    /// There is one cache field per mapped column, 22 in all. Each starts null and is filled by its
    /// accessor on first read.
    /// </summary>
    private DataColumn mShedIDColumn = null;
    private DataColumn mUnLocationIDColumn = null;
    private DataColumn mCountryIDColumn = null;
    private DataColumn mCodeColumn = null;
    private DataColumn mNameColumn = null;
    private DataColumn mEmailColumn = null;
    private DataColumn mShedLocationColumn = null;
    private DataColumn mStreet1Column = null;
    private DataColumn mStreet2Column = null;
    private DataColumn mStreet3Column = null;
    private DataColumn mCityColumn = null;
    private DataColumn mStateColumn = null;
    private DataColumn mPostCodeColumn = null;
    private DataColumn mTelephoneColumn = null;
    private DataColumn mFaxColumn = null;
    private DataColumn mNotesColumn = null;
    private DataColumn mIsActiveColumn = null;
    private DataColumn mCreatedOnColumn = null;
    private DataColumn mCreatedByColumn = null;
    private DataColumn mModifiedOnColumn = null;
    private DataColumn mModifiedByColumn = null;
    private DataColumn mRowVersionColumn = null;

    #region Constructors

    public ShedDataTable(): base() {
    }

    /// <summary>
    /// The serialization constructor hands all state to the base class; the column cache fields
    /// start null again and are refilled on demand.
    /// </summary>
    protected ShedDataTable(SerializationInfo pInfo, StreamingContext pContext): base(pInfo, pContext) {
    }
    #endregion Constructors

    //---------------------------------------------------------------------
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      // Returning Shed here makes every new row in this table a Shed. This must agree with
      // GetRowType.
      return new Shed(pRowBuilder);
    }

    //---------------------------------------------------------------------
    protected override Type GetRowType() {
      // Reports the same type NewRowFromBuilder creates, so the table's row type and its actual
      // rows match.
      return typeof(Shed);
    }


    //---------------------------------------------------------------------
    public override string DataSourceKeyName {
      // Ties this table to the "default" data source key.
      get { return "default";}
    }

    //---------------------------------------------------------------------
    public DataColumn ShedIDColumn {
      // This is the lazy pattern every column accessor below follows. On the first read, GetColumn
      // looks the column up by name and stores it; later reads return the stored DataColumn
      // without another lookup.
      get {
        if (mShedIDColumn != null)
          return mShedIDColumn;
        // The string "ShedID" must match the column name used in CreateTableMappingInfo, or the
        // lookup and the mapping refer to different columns.
        mShedIDColumn = GetColumn("ShedID", true);
        return mShedIDColumn;
      } 
    }

    public DataColumn UnLocationIDColumn {
      get {
        if (mUnLocationIDColumn != null)
          return mUnLocationIDColumn;
        mUnLocationIDColumn = GetColumn("UnLocationID", true);
        return mUnLocationIDColumn;
      } 
    }

    public DataColumn CountryIDColumn {
      get {
        if (mCountryIDColumn != null)
          return mCountryIDColumn;
        mCountryIDColumn = GetColumn("CountryID", true);
        return mCountryIDColumn;
      } 
    }

    public DataColumn CodeColumn {
      get {
        if (mCodeColumn != null)
          return mCodeColumn;
        mCodeColumn = GetColumn("Code", true);
        return mCodeColumn;
      } 
    }

    public DataColumn NameColumn {
      get {
        if (mNameColumn != null)
          return mNameColumn;
        mNameColumn = GetColumn("Name", true);
        return mNameColumn;
      } 
    }

    public DataColumn EmailColumn {
      get {
        if (mEmailColumn != null)
          return mEmailColumn;
        mEmailColumn = GetColumn("Email", true);
        return mEmailColumn;
      } 
    }

    public DataColumn ShedLocationColumn {
      get {
        if (mShedLocationColumn != null)
          return mShedLocationColumn;
        mShedLocationColumn = GetColumn("ShedLocation", true);
        return mShedLocationColumn;
      } 
    }

    public DataColumn Street1Column {
      get {
        if (mStreet1Column != null)
          return mStreet1Column;
        mStreet1Column = GetColumn("Street1", true);
        return mStreet1Column;
      } 
    }

    public DataColumn Street2Column {
      get {
        if (mStreet2Column != null)
          return mStreet2Column;
        mStreet2Column = GetColumn("Street2", true);
        return mStreet2Column;
      } 
    }

    public DataColumn Street3Column {
      get {
        if (mStreet3Column != null)
          return mStreet3Column;
        mStreet3Column = GetColumn("Street3", true);
        return mStreet3Column;
      } 
    }

    public DataColumn CityColumn {
      get {
        if (mCityColumn != null)
          return mCityColumn;
        mCityColumn = GetColumn("City", true);
        return mCityColumn;
      } 
    }

    public DataColumn StateColumn {
      get {
        if (mStateColumn != null)
          return mStateColumn;
        mStateColumn = GetColumn("State", true);
        return mStateColumn;
      } 
    }

    public DataColumn PostCodeColumn {
      get {
        if (mPostCodeColumn != null)
          return mPostCodeColumn;
        mPostCodeColumn = GetColumn("PostCode", true);
        return mPostCodeColumn;
      } 
    }

    public DataColumn TelephoneColumn {
      get {
        if (mTelephoneColumn != null)
          return mTelephoneColumn;
        mTelephoneColumn = GetColumn("Telephone", true);
        return mTelephoneColumn;
      } 
    }

    public DataColumn FaxColumn {
      get {
        if (mFaxColumn != null)
          return mFaxColumn;
        mFaxColumn = GetColumn("Fax", true);
        return mFaxColumn;
      } 
    }

    public DataColumn NotesColumn {
      get {
        if (mNotesColumn != null)
          return mNotesColumn;
        mNotesColumn = GetColumn("Notes", true);
        return mNotesColumn;
      } 
    }

    public DataColumn IsActiveColumn {
      get {
        if (mIsActiveColumn != null)
          return mIsActiveColumn;
        mIsActiveColumn = GetColumn("IsActive", true);
        return mIsActiveColumn;
      } 
    }

    public DataColumn CreatedOnColumn {
      get {
        if (mCreatedOnColumn != null)
          return mCreatedOnColumn;
        mCreatedOnColumn = GetColumn("CreatedOn", true);
        return mCreatedOnColumn;
      } 
    }

    public DataColumn CreatedByColumn {
      get {
        if (mCreatedByColumn != null)
          return mCreatedByColumn;
        mCreatedByColumn = GetColumn("CreatedBy", true);
        return mCreatedByColumn;
      } 
    }

    public DataColumn ModifiedOnColumn {
      get {
        if (mModifiedOnColumn != null)
          return mModifiedOnColumn;
        mModifiedOnColumn = GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      } 
    }

    public DataColumn ModifiedByColumn {
      get {
        if (mModifiedByColumn != null)
          return mModifiedByColumn;
        mModifiedByColumn = GetColumn("ModifiedBy", true);
        return mModifiedByColumn;
      } 
    }

    /// <summary>
    /// This accessor follows the same cache-then-return pattern as the others. RowVersion also
    /// appears in the column mappings like any other column.
    /// </summary>
    public DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn != null)
          return mRowVersionColumn;
        mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      } 
    }

    #region Private members related to mapping info and initialization
    #region Table Mapping Info Methods

    protected override TableMappingInfo CreateTableMappingInfo() {
      // Describes where the table's data comes from: the owner Dormelio, the table Shed, and one
      // mapping per column.
      RdbTableMappingInfo tmi = new RdbTableMappingInfo(this);
      tmi.SourceOwnerName = "Dormelio";
      tmi.SourceTableName = "Shed";
      tmi.ConcurrencyColumnName = "";
      // The column list is given as "*", while the mappings below still name each of the 22
      // columns one by one.
      tmi.SourceColumnNames = "*";
      DataColumnMappingCollection colsmi = tmi.TableMapping.ColumnMappings;
      // Clearing first means each call builds one fresh set of 22 mappings, and no source column
      // is added twice.
      colsmi.Clear();
      // Every mapping pairs a source column with a DataColumn of the same name, so names pass
      // through unchanged. Renaming a column means changing the mapping here, the GetColumn string
      // in its accessor and its caption.
      colsmi.Add("ShedID", "ShedID");
      colsmi.Add("UnLocationID", "UnLocationID");
      colsmi.Add("CountryID", "CountryID");
      colsmi.Add("Code", "Code");
      colsmi.Add("Name", "Name");
      colsmi.Add("Email", "Email");
      colsmi.Add("ShedLocation", "ShedLocation");
      colsmi.Add("Street1", "Street1");
      colsmi.Add("Street2", "Street2");
      colsmi.Add("Street3", "Street3");
      colsmi.Add("City", "City");
      colsmi.Add("State", "State");
      colsmi.Add("PostCode", "PostCode");
      colsmi.Add("Telephone", "Telephone");
      colsmi.Add("Fax", "Fax");
      colsmi.Add("Notes", "Notes");
      colsmi.Add("IsActive", "IsActive");
      colsmi.Add("CreatedOn", "CreatedOn");
      colsmi.Add("CreatedBy", "CreatedBy");
      colsmi.Add("ModifiedOn", "ModifiedOn");
      colsmi.Add("ModifiedBy", "ModifiedBy");
      colsmi.Add("RowVersion", "RowVersion");
      return tmi;
    }

    //---------------------------------------------------------------------
    protected override void UpdateTableMappingInfo() {
      // Only calls the base class; this is the place to adjust the mapping after it has been
      // created.
      base.UpdateTableMappingInfo();
    }
    #endregion Table Mapping Info Methods

    //---------------------------------------------------------------------
    public override void InitColumnProperties () {
      // The base initialisation runs first. Then each caption is set through its lazy accessor, so
      // one call to this method fills all 22 cached column fields. Each caption is the column's
      // own name.
      base.InitColumnProperties();
      ShedIDColumn.Caption = "ShedID";
      UnLocationIDColumn.Caption = "UnLocationID";
      CountryIDColumn.Caption = "CountryID";
      CodeColumn.Caption = "Code";
      NameColumn.Caption = "Name";
      EmailColumn.Caption = "Email";
      ShedLocationColumn.Caption = "ShedLocation";
      Street1Column.Caption = "Street1";
      Street2Column.Caption = "Street2";
      Street3Column.Caption = "Street3";
      CityColumn.Caption = "City";
      StateColumn.Caption = "State";
      PostCodeColumn.Caption = "PostCode";
      TelephoneColumn.Caption = "Telephone";
      FaxColumn.Caption = "Fax";
      NotesColumn.Caption = "Notes";
      IsActiveColumn.Caption = "IsActive";
      CreatedOnColumn.Caption = "CreatedOn";
      CreatedByColumn.Caption = "CreatedBy";
      ModifiedOnColumn.Caption = "ModifiedOn";
      ModifiedByColumn.Caption = "ModifiedBy";
      RowVersionColumn.Caption = "RowVersion";
    }
    #endregion Private members related to mapping info and initialization
  }
}
