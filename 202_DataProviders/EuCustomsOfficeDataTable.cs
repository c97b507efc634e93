/*
 * Defines a typed row table for EU customs office records, and maps it by code rather than by
 * configuration onto the EuCustomsOffice source table under the Ncts owner. Rows created by the
 * table are EuCustomsOffice instances. Each of the 23 columns is exposed through a property that
 * looks the column up on first use and then caches it. CreateTableMappingInfo pairs every source
 * column with a same-named table column, and InitColumnProperties reuses the same getters to set
 * captions. A new column therefore has to be added in four places: a field, a getter, a mapping
 * line and a caption line.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  /// <summary>
  /// Marked serializable, with a protected SerializationInfo constructor that passes everything to
  /// the base, so the class adds no serialized state of its own. The column cache fields simply
  /// start empty on the rebuilt instance and fill again when first read.
  /// </summary>
  [Serializable()]
  [BindingBrowsable(false)]
  public class EuCustomsOfficeDataTable : EntityTable, IRdbTable {

  #region Private Fields
  /// <summary>
  /// Each field caches the DataColumn returned by its matching property. It stays null until that
  /// property is first read, so code inside this class should go through the properties rather than
  /// read the fields directly.
  /// </summary>
  private DataColumn mEuCustomsOfficeIDColumn;
  private DataColumn mCountryIDColumn;
  private DataColumn mCustomsOfficeReferenceColumn;
  private DataColumn mMainOfficeReferenceColumn;
  private DataColumn mHigherAuthorityReferenceColumn;
  private DataColumn mNameColumn;
  private DataColumn mStreet1Column;
  private DataColumn mStreet2Column;
  private DataColumn mStreet3Column;
  private DataColumn mCityColumn;
  private DataColumn mStateColumn;
  private DataColumn mPostCodeColumn;
  private DataColumn mTelephoneNumberColumn;
  private DataColumn mFaxNumberColumn;
  private DataColumn mEmailAddressColumn;
  private DataColumn mValidFromColumn;
  private DataColumn mNctsEntryDateColumn;
  private DataColumn mCreatedOnColumn;
  private DataColumn mCreatedByColumn;
  private DataColumn mModifiedOnColumn;
  private DataColumn mModifiedByColumn;
  private DataColumn mRowVersionColumn;
  private DataColumn mIsActiveColumn;
    #endregion

  #region Constructors and Destructors - Protected
    /// <summary>
    /// Initializes a new EuCustomsOfficeDataTable instance.
    /// </summary>
    public EuCustomsOfficeDataTable() { }

    /// <summary>
    /// Initializes a new EuCustomsOfficeDataTable instance with serialized information.
    /// </summary>
    /// <param name="pInfo">Object containing the data required to reinstantiate the table upon deserialization.</param>
    /// <param name="pContext">The context information regarding the source and destination of the serialized stream.</param>
    protected EuCustomsOfficeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// Overrides the System.Data hook that builds rows, so NewRow and rows loaded into this table
    /// come back as EuCustomsOffice rather than a plain DataRow. It must name the same type as
    /// GetRowType below.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new EuCustomsOffice(pRowBuilder); }
    /// <summary>
    /// The row type System.Data uses for this table, for example when it allocates typed row
    /// arrays. It has to agree with NewRowFromBuilder, or rows and arrays would disagree on type.
    /// </summary>
    protected override System.Type GetRowType() { return typeof(EuCustomsOffice); }
  #endregion

  #region Public Properties
  /// <summary>DataSource key name for the database where the associated data lives.</summary>
  public override string DataSourceKeyName { get { return "default"; } }

  /// <seealso cref="EuCustomsOffice.EuCustomsOfficeId" />
  public DataColumn EuCustomsOfficeIDColumn {
    // Lazy lookup shared by every column property: on the first call it asks GetColumn for the
    // column by name and stores the result, and later calls return the stored column. If GetColumn
    // returns null, nothing is cached, so the lookup runs again on the next call.
    get {
      if(mEuCustomsOfficeIDColumn != null) return mEuCustomsOfficeIDColumn;
      mEuCustomsOfficeIDColumn = GetColumn(@"EuCustomsOfficeID", true);
      return mEuCustomsOfficeIDColumn;
    }
  }

  /// <seealso cref="EuCustomsOffice.CountryId" />
  public DataColumn CountryIDColumn {
    // Same lazy pattern as above. The string passed to GetColumn has to match the table column
    // name used in CreateTableMappingInfo exactly, or the getter and the mapping would refer to
    // different columns.
    get {
      if(mCountryIDColumn != null) return mCountryIDColumn;
      mCountryIDColumn = GetColumn(@"CountryID", true);
      return mCountryIDColumn;
    }
  }

  /// <seealso cref="EuCustomsOffice.CustomsOfficeReference" />
  public DataColumn CustomsOfficeReferenceColumn {
    get {
      if(mCustomsOfficeReferenceColumn != null) return mCustomsOfficeReferenceColumn;
      mCustomsOfficeReferenceColumn = GetColumn(@"CustomsOfficeReference", true);
      return mCustomsOfficeReferenceColumn;
    }
  }

  /// <seealso cref="EuCustomsOffice.MainOfficeReference" />
  public DataColumn MainOfficeReferenceColumn {
    get {
      if(mMainOfficeReferenceColumn != null) return mMainOfficeReferenceColumn;
      mMainOfficeReferenceColumn = GetColumn(@"MainOfficeReference", true);
      return mMainOfficeReferenceColumn;
    }
  }

  /// <seealso cref="EuCustomsOffice.HigherAuthorityReference" />
  public DataColumn HigherAuthorityReferenceColumn {
    get {
      if(mHigherAuthorityReferenceColumn != null) return mHigherAuthorityReferenceColumn;
      mHigherAuthorityReferenceColumn = GetColumn(@"HigherAuthorityReference", true);
      return mHigherAuthorityReferenceColumn;
    }
  }

  /// <seealso cref="EuCustomsOffice.Name" />
  public DataColumn NameColumn {
    get {
      if(mNameColumn != null) return mNameColumn;
      mNameColumn = GetColumn(@"Name", true);
      return mNameColumn;
    }
  }

  /// <seealso cref="EuCustomsOffice.Street1" />
  public DataColumn Street1Column {
    get {
      if(mStreet1Column != null) return mStreet1Column;
      mStreet1Column = GetColumn(@"Street1", true);
      return mStreet1Column;
    }
  }

  /// <seealso cref="EuCustomsOffice.Street2" />
  public DataColumn Street2Column {
    get {
      if(mStreet2Column != null) return mStreet2Column;
      mStreet2Column = GetColumn(@"Street2", true);
      return mStreet2Column;
    }
  }

  /// <seealso cref="EuCustomsOffice.Street3" />
  public DataColumn Street3Column {
    get {
      if(mStreet3Column != null) return mStreet3Column;
      mStreet3Column = GetColumn(@"Street3", true);
      return mStreet3Column;
    }
  }

  /// <seealso cref="EuCustomsOffice.City" />
  public DataColumn CityColumn {
    get {
      if(mCityColumn != null) return mCityColumn;
      mCityColumn = GetColumn(@"City", true);
      return mCityColumn;
    }
  }

  /// <seealso cref="EuCustomsOffice.State" />
  public DataColumn StateColumn {
    get {
      if(mStateColumn != null) return mStateColumn;
      mStateColumn = GetColumn(@"State", true);
      return mStateColumn;
    }
  }

  /// <seealso cref="EuCustomsOffice.PostCode" />
  public DataColumn PostCodeColumn {
    get {
      if(mPostCodeColumn != null) return mPostCodeColumn;
      mPostCodeColumn = GetColumn(@"PostCode", true);
      return mPostCodeColumn;
    }
  }

  /// <seealso cref="EuCustomsOffice.TelephoneNumber" />
  public DataColumn TelephoneNumberColumn {
    get {
      if(mTelephoneNumberColumn != null) return mTelephoneNumberColumn;
      mTelephoneNumberColumn = GetColumn(@"TelephoneNumber", true);
      return mTelephoneNumberColumn;
    }
  }

  /// <seealso cref="EuCustomsOffice.FaxNumber" />
  public DataColumn FaxNumberColumn {
    get {
      if(mFaxNumberColumn != null) return mFaxNumberColumn;
      mFaxNumberColumn = GetColumn(@"FaxNumber", true);
      return mFaxNumberColumn;
    }
  }

  /// <seealso cref="EuCustomsOffice.EmailAddress" />
  public DataColumn EmailAddressColumn {
    get {
      if(mEmailAddressColumn != null) return mEmailAddressColumn;
      mEmailAddressColumn = GetColumn(@"EmailAddress", true);
      return mEmailAddressColumn;
    }
  }

  /// <seealso cref="EuCustomsOffice.ValidFrom" />
  public DataColumn ValidFromColumn {
    get {
      if(mValidFromColumn != null) return mValidFromColumn;
      mValidFromColumn = GetColumn(@"ValidFrom", true);
      return mValidFromColumn;
    }
  }

  /// <seealso cref="EuCustomsOffice.NctsEntryDate" />
  public DataColumn NctsEntryDateColumn {
    // Same lazy lookup. The name string appears here and again in the mapping and caption lists,
    // so renaming this column means changing all three places.
    get {
      if(mNctsEntryDateColumn != null) return mNctsEntryDateColumn;
      mNctsEntryDateColumn = GetColumn(@"NctsEntryDate", true);
      return mNctsEntryDateColumn;
    }
  }

  /// <seealso cref="EuCustomsOffice.CreatedOn" />
  public DataColumn CreatedOnColumn {
    get {
      if(mCreatedOnColumn != null) return mCreatedOnColumn;
      mCreatedOnColumn = GetColumn(@"CreatedOn", true);
      return mCreatedOnColumn;
    }
  }

  /// <seealso cref="EuCustomsOffice.CreatedBy" />
  public DataColumn CreatedByColumn {
    get {
      if(mCreatedByColumn != null) return mCreatedByColumn;
      mCreatedByColumn = GetColumn(@"CreatedBy", true);
      return mCreatedByColumn;
    }
  }

  /// <seealso cref="EuCustomsOffice.ModifiedOn" />
  public DataColumn ModifiedOnColumn {
    get {
      if(mModifiedOnColumn != null) return mModifiedOnColumn;
      mModifiedOnColumn = GetColumn(@"ModifiedOn", true);
      return mModifiedOnColumn;
    }
  }

  /// <seealso cref="EuCustomsOffice.ModifiedBy" />
  public DataColumn ModifiedByColumn {
    get {
      if(mModifiedByColumn != null) return mModifiedByColumn;
      mModifiedByColumn = GetColumn(@"ModifiedBy", true);
      return mModifiedByColumn;
    }
  }

  /// <seealso cref="EuCustomsOffice.RowVersion" />
  public DataColumn RowVersionColumn {
    get {
      if(mRowVersionColumn != null) return mRowVersionColumn;
      mRowVersionColumn = GetColumn(@"RowVersion", true);
      return mRowVersionColumn;
    }
  }

  /// <seealso cref="EuCustomsOffice.IsActive" />
  public DataColumn IsActiveColumn {
    // Last cached column. Every getter in this region reads and writes its own field without
    // locking, so two threads reading a property for the first time can each run GetColumn once.
    get {
      if(mIsActiveColumn != null) return mIsActiveColumn;
      mIsActiveColumn = GetColumn(@"IsActive", true);
      return mIsActiveColumn;
    }
  }
  #endregion

  #region Public Methods


  /// <summary>
  /// Builds the mapping in code on each call instead of reading it from a configuration file. It
  /// sets the source owner and table name, asks for all source columns, then rebuilds the column
  /// mapping list from scratch.
  /// </summary>
  protected override TableMappingInfo CreateTableMappingInfo() {
    // dynamically create tableMappingInfo versus from configuration file.
    var tmi = new RdbTableMappingInfo(this);
    // The owner and table name together identify the source table, here EuCustomsOffice under
    // Ncts. Changing either value points every load and save for this table at a different table.
    tmi.SourceOwnerName = "Ncts";
    tmi.SourceTableName = "EuCustomsOffice";
    ((TableMappingInfo)tmi).ConcurrencyColumnName = "";
    
    // Requests "*" as the source column list, while the explicit mappings below pair each expected
    // source column with its table column.
    tmi.SourceColumnNames = "*";
    // Clearing first means the list ends up holding exactly the 23 pairs added below, whatever
    // entries the new mapping info started with. A second entry for the same source column is
    // therefore never added.
    var columnMappings = ((TableMappingInfo)tmi).TableMapping.ColumnMappings;
    columnMappings.Clear();
    // Each Add pairs a source column name with a table column name. Here every pair uses the same
    // name on both sides, so values move between source and table columns without renaming. For
    // example, source "CountryID" fills the table column "CountryID" that CountryIDColumn looks
    // up.
    columnMappings.Add("EuCustomsOfficeID", "EuCustomsOfficeID");
    columnMappings.Add("CountryID", "CountryID");
    columnMappings.Add("CustomsOfficeReference", "CustomsOfficeReference");
    columnMappings.Add("MainOfficeReference", "MainOfficeReference");
    columnMappings.Add("HigherAuthorityReference", "HigherAuthorityReference");
    columnMappings.Add("Name", "Name");
    columnMappings.Add("Street1", "Street1");
    columnMappings.Add("Street2", "Street2");
    columnMappings.Add("Street3", "Street3");
    columnMappings.Add("City", "City");
    columnMappings.Add("State", "State");
    columnMappings.Add("PostCode", "PostCode");
    columnMappings.Add("TelephoneNumber", "TelephoneNumber");
    columnMappings.Add("FaxNumber", "FaxNumber");
    columnMappings.Add("EmailAddress", "EmailAddress");
    columnMappings.Add("ValidFrom", "ValidFrom");
    columnMappings.Add("NctsEntryDate", "NctsEntryDate");
    columnMappings.Add("CreatedOn", "CreatedOn");
    columnMappings.Add("CreatedBy", "CreatedBy");
    columnMappings.Add("ModifiedOn", "ModifiedOn");
    columnMappings.Add("ModifiedBy", "ModifiedBy");
    columnMappings.Add("RowVersion", "RowVersion");
    // The final mapped column. There are 23 mappings in all, one for each cached field and
    // property in this class.
    columnMappings.Add("IsActive", "IsActive");
   // Returns the freshly built mapping; the base class decides when to call this method and what
   // it does with the result.
   return tmi;
  }

  /// <summary>
  /// Adds nothing to the base behaviour and simply calls it. Any change to how the mapping is
  /// refreshed after creation would go here.
  /// </summary>
  protected override void UpdateTableMappingInfo() { base.UpdateTableMappingInfo(); }

  /// <summary>
  /// Runs the base column setup first, then sets one caption for each column. Each caption is read
  /// through its property, so this method also fills every cached column field.
  /// </summary>
  public override void InitColumnProperties () {
    base.InitColumnProperties();
    // Every caption here is identical to its column name. A renamed column needs its caption
    // changed here as well, or bound displays will keep showing the old name.
    EuCustomsOfficeIDColumn.Caption = "EuCustomsOfficeID";
    CountryIDColumn.Caption = "CountryID";
    CustomsOfficeReferenceColumn.Caption = "CustomsOfficeReference";
    MainOfficeReferenceColumn.Caption = "MainOfficeReference";
    HigherAuthorityReferenceColumn.Caption = "HigherAuthorityReference";
    NameColumn.Caption = "Name";
    Street1Column.Caption = "Street1";
    Street2Column.Caption = "Street2";
    Street3Column.Caption = "Street3";
    CityColumn.Caption = "City";
    StateColumn.Caption = "State";
    PostCodeColumn.Caption = "PostCode";
    TelephoneNumberColumn.Caption = "TelephoneNumber";
    FaxNumberColumn.Caption = "FaxNumber";
    EmailAddressColumn.Caption = "EmailAddress";
    ValidFromColumn.Caption = "ValidFrom";
    NctsEntryDateColumn.Caption = "NctsEntryDate";
    CreatedOnColumn.Caption = "CreatedOn";
    CreatedByColumn.Caption = "CreatedBy";
    ModifiedOnColumn.Caption = "ModifiedOn";
    ModifiedByColumn.Caption = "ModifiedBy";
    RowVersionColumn.Caption = "RowVersion";
    IsActiveColumn.Caption = "IsActive";
  }
  #endregion
  }
}
