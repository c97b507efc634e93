/*
 * Table class for supervising-office party rows, mapped to the Party table of the Declaration
 * owner. The table builds its rows as QuasalixSupervisingOfficeParty entities and exposes its
 * eleven columns through properties that look each column up once and cache it. The mapping info
 * maps each column to a source column of the same name. RowVersion serves as the concurrency
 * column and is raised by one in the update map. InitColumnProperties sets each column's caption
 * to its name after the base initialisation.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce 
{
  #region Table Class

  /// <summary>
  /// Represents the strongly named DataTable class.
  /// </summary>
  [Serializable(), BindingBrowsable(false)]
  public class QuasalixSupervisingOfficePartyDataTable : PartyBaseDataTable, IRdbTable
  {
    #region DataColumn members

    /// <summary>
    /// Column caches: each field stays null until its property is first read, then holds the column
    /// returned by GetColumn.
    /// </summary>
    DataColumn mPartyIDColumn;
    DataColumn mPartyTypeIDColumn;
    DataColumn mAccountIDColumn;
    DataColumn mCountryIDColumn;
    DataColumn mTradersIdentityNumberColumn;
    DataColumn mNameColumn;
    DataColumn mShortCodeColumn;
    DataColumn mStreetColumn;
    DataColumn mCityColumn;
    DataColumn mPostCodeColumn;
    DataColumn mRowVersionColumn;
    #endregion

    #region Construction

    public QuasalixSupervisingOfficePartyDataTable() {
    }

    /// <summary>Constructor used by framework during serialization</summary>
    protected QuasalixSupervisingOfficePartyDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

    #endregion

    #region Protected Methods

    /// <summary>Creates table-specific DataRow instances </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      // Every row this table creates is a QuasalixSupervisingOfficeParty, which is how the table's
      // rows gain the entity behaviour of that class.
      return new QuasalixSupervisingOfficeParty(pRowBuilder);
    }
    /// <summary>Returns the Type for the current DataTable's DataRow.</summary>
    protected override System.Type GetRowType() {
      return typeof(QuasalixSupervisingOfficeParty);
    }

    #endregion

    #region Public Properties

    public override string DataSourceKeyName {
      // Fixed key naming the data source this table belongs to.
      get { return "default"; }
    }
    #endregion

    #region Column Properties

    /// <summary>Gets the PartyID column.</summary>
    public DataColumn PartyIDColumn {
      get {
        // Lazy lookup: the first read calls GetColumn and stores the result, and later reads
        // return the stored column. A null result is not cached, so the lookup would run again on
        // the next read.
        if (mPartyIDColumn != null)
          return mPartyIDColumn;
        mPartyIDColumn = GetColumn("PartyID", true);
        return mPartyIDColumn;
      }
    }
    /// <summary>Gets the PartyTypeID column.</summary>
    public DataColumn PartyTypeIDColumn {
      get {
        if (mPartyTypeIDColumn != null)
          return mPartyTypeIDColumn;
        mPartyTypeIDColumn = GetColumn("PartyTypeID", true);
        return mPartyTypeIDColumn;
      }
    }
    /// <summary>Gets the AccountID column.</summary>
    public DataColumn AccountIDColumn {
      get {
        if (mAccountIDColumn != null)
          return mAccountIDColumn;
        mAccountIDColumn = GetColumn("AccountID", true);
        return mAccountIDColumn;
      }
    }
    /// <summary>Gets the CountryID column.</summary>
    public DataColumn CountryIDColumn {
      get {
        if (mCountryIDColumn != null)
          return mCountryIDColumn;
        mCountryIDColumn = GetColumn("CountryID", true);
        return mCountryIDColumn;
      }
    }
    /// <summary>Gets the TradersIdentityNumber column.</summary>
    public DataColumn TradersIdentityNumberColumn {
      get {
        if (mTradersIdentityNumberColumn != null)
          return mTradersIdentityNumberColumn;
        mTradersIdentityNumberColumn = GetColumn("TradersIdentityNumber", true);
        return mTradersIdentityNumberColumn;
      }
    }
    /// <summary>Gets the Name column.</summary>
    public DataColumn NameColumn {
      get {
        if (mNameColumn != null)
          return mNameColumn;
        mNameColumn = GetColumn("Name", true);
        return mNameColumn;
      }
    }
    /// <summary>Gets the ShortCode column.</summary>
    public DataColumn ShortCodeColumn {
      get {
        if (mShortCodeColumn != null)
          return mShortCodeColumn;
        mShortCodeColumn = GetColumn("ShortCode", true);
        return mShortCodeColumn;
      }
    }
    /// <summary>Gets the Street column.</summary>
    public DataColumn StreetColumn {
      get {
        if (mStreetColumn != null)
          return mStreetColumn;
        mStreetColumn = GetColumn("Street", true);
        return mStreetColumn;
      }
    }
    /// <summary>Gets the City column.</summary>
    public DataColumn CityColumn {
      get {
        if (mCityColumn != null)
          return mCityColumn;
        mCityColumn = GetColumn("City", true);
        return mCityColumn;
      }
    }
    /// <summary>Gets the PostCode column.</summary>
    public DataColumn PostCodeColumn {
      get {
        if (mPostCodeColumn != null)
          return mPostCodeColumn;
        mPostCodeColumn = GetColumn("PostCode", true);
        return mPostCodeColumn;
      }
    }
    /// <summary>Gets the RowVersion column.</summary>
    public DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn != null)
          return mRowVersionColumn;
        mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }
    #endregion

    #region TableMappingInfo

    protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
      // Source owner and table name, together with the column list below, decide which database
      // table and columns load and save these rows.
      var tableMappingInfo = new RdbTableMappingInfo(this) { SourceOwnerName = "Declaration", SourceTableName = "Party" };
      // RowVersion is named as the concurrency column; the same column gets its increment in
      // UpdateTableMappingInfo.
      tableMappingInfo.ConcurrencyColumnName = "RowVersion";
      tableMappingInfo.SourceColumnNames = "*";
      // Existing column mappings are cleared first so each column is mapped exactly once. Every
      // pair below uses the same name on the table and source side, so for example the Name column
      // maps to the source column Name.
      var i = tableMappingInfo.TableMapping.ColumnMappings; i.Clear();
      i.Add("PartyID", "PartyID");
      i.Add("PartyTypeID", "PartyTypeID");
      i.Add("AccountID", "AccountID");
      i.Add("CountryID", "CountryID");
      i.Add("TradersIdentityNumber", "TradersIdentityNumber");
      i.Add("Name", "Name");
      i.Add("ShortCode", "ShortCode");
      i.Add("Street", "Street");
      i.Add("City", "City");
      i.Add("PostCode", "PostCode");
      i.Add("RowVersion", "RowVersion");            
      return tableMappingInfo;
    }

    protected override void UpdateTableMappingInfo() {
      // Base mapping setup runs first, and the RowVersion entry is set afterwards, so this
      // increment is the value left in the update map.
      base.UpdateTableMappingInfo();
      // On update, RowVersion is written as the expression RowVersion+1, so a row saved at version
      // 3 is stored as version 4.
      TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
    }
		
    #endregion

    #region InitColumnProperties

    public override void InitColumnProperties() {
      // Captions are set after the base initialisation, and each caption equals its column name.
      // Reading each property here also fills its cached column field.
      base.InitColumnProperties();

      PartyIDColumn.Caption = "PartyID";
      PartyTypeIDColumn.Caption = "PartyTypeID";
      AccountIDColumn.Caption = "AccountID";
      CountryIDColumn.Caption = "CountryID";
      TradersIdentityNumberColumn.Caption = "TradersIdentityNumber";
      NameColumn.Caption = "Name";
      ShortCodeColumn.Caption = "ShortCode";
      StreetColumn.Caption = "Street";
      CityColumn.Caption = "City";
      PostCodeColumn.Caption = "PostCode";
      RowVersionColumn.Caption = "RowVersion";
    }
    #endregion
  }
  #endregion
}
