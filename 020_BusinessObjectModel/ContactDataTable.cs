namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Runtime.Serialization;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Represents the <c>Contact</c> database table.
  /// </summary>    
  [Serializable]
  [BindingBrowsable(false)]
  public class ContactDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Initializes a new instance of the <see cref="ContactDataTable"/> class.
    /// </summary>
    public ContactDataTable() : base() {}

    /// <summary>
    /// Initializes a new instance of the <see cref="ContactDataTable"/> class with serialized properties.
    /// </summary>
    /// <param name="pInfo">Serialized object properties.</param>
    /// <param name="pContext">Context of the serialization.</param>
    protected ContactDataTable(SerializationInfo pInfo, StreamingContext pContext)
        : base(pInfo, pContext) {}

    /// <summary>
    /// Creates a new row instance from a DataRowBuilder without adding it to the RowCollection. 
    /// </summary>
    /// <param name="pRowBuilder">An implementation of a <c>DataRowBuilder</c>.</param>
    /// <returns>A new row instance.</returns>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new Contact(pRowBuilder);
    }

    /// <summary>
    /// Returns the Type of Entity contained in this EntityTable.
    /// </summary>
    /// <returns>Type</returns>
    protected override System.Type GetRowType() {
      return typeof(Contact);
    }

    /// <summary>
    /// Get associated data source name.
    /// </summary>
    /// <returns>Data source name.</returns>
    public override string DataSourceKeyName {
      get { return "default"; }
    }

    #region IRdbTable implementation

    private DataColumn mContactIDColumn;

    /// <summary>
    /// Gets the <see cref="DataColumn"/> which stores the <c>ContactID</c> value for a row of data.
    /// </summary>
    public DataColumn ContactIDColumn {
      get {
        if (mContactIDColumn != null)
          return mContactIDColumn;
        mContactIDColumn = GetColumn("ContactID", true);
        return mContactIDColumn;
      }
    }

    private DataColumn mAccountIDColumn;

    /// <summary>
    /// Gets the <see cref="DataColumn"/> which stores the <c>AccountID</c> value for a row of data.
    /// </summary>
    public DataColumn AccountIDColumn {
      get {
        if (mAccountIDColumn != null)
          return mAccountIDColumn;
        mAccountIDColumn = GetColumn("AccountID", true);
        return mAccountIDColumn;
      }
    }

    private DataColumn mTitleColumn;

    /// <summary>
    /// Gets the <see cref="DataColumn"/> which stores the <c>Title</c> value for a row of data.
    /// </summary>
    public DataColumn TitleColumn {
      get {
        if (mTitleColumn != null)
          return mTitleColumn;
        mTitleColumn = GetColumn("Title", true);
        return mTitleColumn;
      }
    }

    private DataColumn mFirstNameColumn;

    /// <summary>
    /// Gets the <see cref="DataColumn"/> which stores the <c>FirstName</c> value for a row of data.
    /// </summary>
    public DataColumn FirstNameColumn {
      get {
        if (mFirstNameColumn != null)
          return mFirstNameColumn;
        mFirstNameColumn = GetColumn("FirstName", true);
        return mFirstNameColumn;
      }
    }

    private DataColumn mLastNameColumn;

    /// <summary>
    /// Gets the <see cref="DataColumn"/> which stores the <c>LastName</c> value for a row of data.
    /// </summary>
    public DataColumn LastNameColumn {
      get {
        if (mLastNameColumn != null)
          return mLastNameColumn;
        mLastNameColumn = GetColumn("LastName", true);
        return mLastNameColumn;
      }
    }

    private DataColumn mTelephoneColumn;

    /// <summary>
    /// Gets the <see cref="DataColumn"/> which stores the <c>Telephone</c> value for a row of data.
    /// </summary>
    public DataColumn TelephoneColumn {
      get {
        if (mTelephoneColumn != null)
          return mTelephoneColumn;
        mTelephoneColumn = GetColumn("Telephone", true);
        return mTelephoneColumn;
      }
    }

    private DataColumn mFaxColumn;

    /// <summary>
    /// Gets the <see cref="DataColumn"/> which stores the <c>Fax</c> value for a row of data.
    /// </summary>
    public DataColumn FaxColumn {
      get {
        if (mFaxColumn != null)
          return mFaxColumn;
        mFaxColumn = GetColumn("Fax", true);
        return mFaxColumn;
      }
    }

    private DataColumn mMobileColumn;

    /// <summary>
    /// Gets the <see cref="DataColumn"/> which stores the <c>Mobile</c> value for a row of data.
    /// </summary>
    public DataColumn MobileColumn {
      get {
        if (mMobileColumn != null)
          return mMobileColumn;
        mMobileColumn = GetColumn("Mobile", true);
        return mMobileColumn;
      }
    }

    private DataColumn mEmailColumn;

    /// <summary>
    /// Gets the <see cref="DataColumn"/> which stores the <c>Email</c> value for a row of data.
    /// </summary>
    public DataColumn EmailColumn {
      get {
        if (mEmailColumn != null)
          return mEmailColumn;
        mEmailColumn = GetColumn("Email", true);
        return mEmailColumn;
      }
    }

    private DataColumn mPositionColumn;

    /// <summary>
    /// Gets the <see cref="DataColumn"/> which stores the <c>Position</c> value for a row of data.
    /// </summary>
    public DataColumn PositionColumn {
      get {
        if (mPositionColumn != null)
          return mPositionColumn;
        mPositionColumn = GetColumn("Position", true);
        return mPositionColumn;
      }
    }

    private DataColumn mNotesColumn;

    /// <summary>
    /// Gets the <see cref="DataColumn"/> which stores the <c>Notes</c> value for a row of data.
    /// </summary>
    public DataColumn NotesColumn {
      get {
        if (mNotesColumn != null)
          return mNotesColumn;
        mNotesColumn = GetColumn("Notes", true);
        return mNotesColumn;
      }
    }

    private DataColumn mIsPrimaryContactColumn;

    /// <summary>
    /// Gets the <see cref="DataColumn"/> which stores the <c>IsPrimaryContact</c> value for a row of data.
    /// </summary>
    public DataColumn IsPrimaryContactColumn {
      get {
        if (mIsPrimaryContactColumn != null)
          return mIsPrimaryContactColumn;
        mIsPrimaryContactColumn = GetColumn("IsPrimaryContact", true);
        return mIsPrimaryContactColumn;
      }
    }

    private DataColumn mCreatedByColumn;

    /// <summary>
    /// Gets the <see cref="DataColumn"/> which stores the <c>CreatedBy</c> value for a row of data.
    /// </summary>
    public DataColumn CreatedByColumn {
      get {
        if (mCreatedByColumn != null)
          return mCreatedByColumn;
        mCreatedByColumn = GetColumn("CreatedBy", true);
        return mCreatedByColumn;
      }
    }

    private DataColumn mCreatedOnColumn;

    /// <summary>
    /// Gets the <see cref="DataColumn"/> which stores the <c>CreatedOn</c> value for a row of data.
    /// </summary>
    public DataColumn CreatedOnColumn {
      get {
        if (mCreatedOnColumn != null)
          return mCreatedOnColumn;
        mCreatedOnColumn = GetColumn("CreatedOn", true);
        return mCreatedOnColumn;
      }
    }

    private DataColumn mModifiedByColumn;

    /// <summary>
    /// Gets the <see cref="DataColumn"/> which stores the <c>ModifiedBy</c> value for a row of data.
    /// </summary>
    public DataColumn ModifiedByColumn {
      get {
        if (mModifiedByColumn != null)
          return mModifiedByColumn;
        mModifiedByColumn = GetColumn("ModifiedBy", true);
        return mModifiedByColumn;
      }
    }

    private DataColumn mModifiedOnColumn;

    /// <summary>
    /// Gets the <see cref="DataColumn"/> which stores the <c>ModifiedOn</c> value for a row of data.
    /// </summary>
    public DataColumn ModifiedOnColumn {
      get {
        if (mModifiedOnColumn != null)
          return mModifiedOnColumn;
        mModifiedOnColumn = GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      }
    }

    private DataColumn mRowVersionColumn;

    /// <summary>
    /// Gets the <see cref="DataColumn"/> which stores the <c>RowVersion</c> value for a row of data.
    /// </summary>
    public DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn != null)
          return mRowVersionColumn;
        mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }
    #endregion

    /// <summary>
    /// Creates the <c>RdbTableMappingInfo</c> for this <c>EntityTable</c>.
    /// </summary>
    /// <returns>Populated <see cref="RdbTableMappingInfo"/> instance.</returns>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var rdbTableMappingInfo = new RdbTableMappingInfo(this) {
          SourceOwnerName = "Crm"
        , SourceTableName = "Contact"
      };
      rdbTableMappingInfo.ConcurrencyColumnName = "RowVersion";
      rdbTableMappingInfo.SourceColumnNames = "*";
      var columnMappings = rdbTableMappingInfo.TableMapping.ColumnMappings;
      columnMappings.Clear();

      #region Column mappings
      columnMappings.Add("ContactID", "ContactID");
      columnMappings.Add("AccountID", "AccountID");
      columnMappings.Add("Title", "Title");
      columnMappings.Add("FirstName", "FirstName");
      columnMappings.Add("LastName", "LastName");
      columnMappings.Add("Telephone", "Telephone");
      columnMappings.Add("Fax", "Fax");
      columnMappings.Add("Mobile", "Mobile");
      columnMappings.Add("Email", "Email");
      columnMappings.Add("Position", "Position");
      columnMappings.Add("Notes", "Notes");
      columnMappings.Add("IsPrimaryContact", "IsPrimaryContact");
      columnMappings.Add("CreatedBy", "CreatedBy");
      columnMappings.Add("CreatedOn", "CreatedOn");
      columnMappings.Add("ModifiedBy", "ModifiedBy");
      columnMappings.Add("ModifiedOn", "ModifiedOn");
      columnMappings.Add("RowVersion", "RowVersion");
      #endregion

      return rdbTableMappingInfo;
    }

    /// <summary>
    /// Updates the <c>RdbTableMappingInfo</c> for the table.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
      TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
    }

    /// <summary>
    /// Initializes column properties like Captions.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      ContactIDColumn.Caption = "ContactID";
      AccountIDColumn.Caption = "AccountID";
      TitleColumn.Caption = "Title";
      FirstNameColumn.Caption = "FirstName";
      LastNameColumn.Caption = "LastName";
      TelephoneColumn.Caption = "Telephone";
      FaxColumn.Caption = "Fax";
      MobileColumn.Caption = "Mobile";
      EmailColumn.Caption = "Email";
      PositionColumn.Caption = "Position";
      NotesColumn.Caption = "Notes";
      IsPrimaryContactColumn.Caption = "IsPrimaryContact";
      CreatedByColumn.Caption = "CreatedBy";
      CreatedOnColumn.Caption = "CreatedOn";
      ModifiedByColumn.Caption = "ModifiedBy";
      ModifiedOnColumn.Caption = "ModifiedOn";
      RowVersionColumn.Caption = "RowVersion";
    }

  }
}
