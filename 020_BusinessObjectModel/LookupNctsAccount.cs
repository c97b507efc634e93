/*
 * Gives the LookupNctsAccount source table a typed in-memory form: the data table builds each row
 * as a LookupNctsAccount, looks up its seven columns by name on first use and keeps them, maps
 * each source column to the same-named data column, and sets each column caption to its name. Row
 * creation and column access go through the table, so the row type, the cached column fields and
 * the mapping list must stay in step when a column is added or renamed.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;


namespace CYRETIX.Sequoia.BusinessObjectModel
{
  [Serializable]
  
  public sealed class LookupNctsAccount : LookupNctsAccountDataRow  {
  
    /// <summary>
    /// Forwards a null builder to the public constructor, so every instance goes through the single
    /// base call.
    /// </summary>
    private LookupNctsAccount () : this((DataRowBuilder) null) {
    }
  
    public LookupNctsAccount (DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
  }

  /// <summary>
  /// Represents a strongly typed in-memory cache of LookupNctsAccountDataRow objects.
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class LookupNctsAccountDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    private DataColumn mAccountIDColumn;
    private DataColumn mShortCodeColumn;
    private DataColumn mNameColumn;
    private DataColumn mEoriColumn;
    private DataColumn mNctsDeclarationTraderIdentityColumn;
    private DataColumn mIsActiveColumn;
    private DataColumn mIsSingleUseColumn;

    public LookupNctsAccountDataTable () {

    }

    protected LookupNctsAccountDataTable (SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {

    }

    /// <summary>
    /// Every row this table builds is a LookupNctsAccount; GetRowType below must name the same type
    /// or the two overrides disagree.
    /// </summary>
    protected override DataRow NewRowFromBuilder (DataRowBuilder pRowBuilder) {

      return new LookupNctsAccount(pRowBuilder);
    }

    protected override Type GetRowType () {

      return typeof(LookupNctsAccount);
    }


    /// <summary>
    /// The table reports the key "default" as its data source, for whatever resolves connections by
    /// this key.
    /// </summary>
    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }

  
    /// <summary>
    /// Each column accessor looks its column up by name on first access and keeps it in the
    /// matching field, so later reads skip the lookup; if GetColumn returns null the field stays
    /// null and the lookup repeats on the next access.
    /// </summary>
    public DataColumn AccountIDColumn {
      get {
        if (mAccountIDColumn != null) {
          return (mAccountIDColumn);
        }
        mAccountIDColumn = GetColumn("AccountID", true);
        return mAccountIDColumn;
      }
    }
    public DataColumn ShortCodeColumn {
      get {
        if (mShortCodeColumn != null) {
          return (mShortCodeColumn);
        }
        mShortCodeColumn = GetColumn("ShortCode", true);
        return mShortCodeColumn;
      }
    }
    public DataColumn NameColumn {
      get {
        if (mNameColumn != null) {
          return (mNameColumn);
        }
        mNameColumn = GetColumn("Name", true);
        return mNameColumn;
      }
    }
    public DataColumn EoriColumn {
      get {
        if (mEoriColumn != null) {
          return (mEoriColumn);
        }
        mEoriColumn = GetColumn("Eori", true);
        return mEoriColumn;
      }
    }
    public DataColumn NctsDeclarationTraderIdentityColumn {
      get {
        if (mNctsDeclarationTraderIdentityColumn != null) {
          return (mNctsDeclarationTraderIdentityColumn);
        }
        mNctsDeclarationTraderIdentityColumn = GetColumn("NctsDeclarationTraderIdentity", true);
        return mNctsDeclarationTraderIdentityColumn;
      }
    }
    public DataColumn IsActiveColumn {
      get {
        if (mIsActiveColumn != null) {
          return (mIsActiveColumn);
        }
        mIsActiveColumn = GetColumn("IsActive", true);
        return mIsActiveColumn;
      }
    }
    public DataColumn IsSingleUseColumn {
      get {
        if (mIsSingleUseColumn != null) {
          return (mIsSingleUseColumn);
        }
        mIsSingleUseColumn = GetColumn("IsSingleUse", true);
        return mIsSingleUseColumn;
      }
    }


    /// <summary>
    /// Reads every source column ("*") from owner "Crm", table "LookupNctsAccount", with no
    /// concurrency column; Clear runs first so the list holds exactly these seven one-to-one
    /// mappings, with no leftovers from earlier calls.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo () {
      var lMappingInfo = new RdbTableMappingInfo(this);
      lMappingInfo.SourceOwnerName = "Crm";
      lMappingInfo.SourceTableName = "LookupNctsAccount";
      lMappingInfo.ConcurrencyColumnName = "";
      lMappingInfo.SourceColumnNames = "*"; 
      var lColumnMappings = lMappingInfo.TableMapping.ColumnMappings;
      lColumnMappings.Clear();
      lColumnMappings.Add("AccountID", "AccountID");
      lColumnMappings.Add("ShortCode", "ShortCode");
      lColumnMappings.Add("Name", "Name");
      lColumnMappings.Add("Eori", "Eori");
      lColumnMappings.Add("NctsDeclarationTraderIdentity", "NctsDeclarationTraderIdentity");
      lColumnMappings.Add("IsActive", "IsActive");
      lColumnMappings.Add("IsSingleUse", "IsSingleUse");
      return lMappingInfo;
    }

    /// <summary>
    /// Adds nothing to the base behaviour.
    /// </summary>
    protected override void UpdateTableMappingInfo () {
      base.UpdateTableMappingInfo();
    }
    
    /// <summary>
    /// Base setup runs first; each caption line then goes through its accessor, which also fills
    /// that accessor's cached column field.
    /// </summary>
    public override void InitColumnProperties () {
      base.InitColumnProperties();

      AccountIDColumn.Caption = "AccountID";
      ShortCodeColumn.Caption = "ShortCode";
      NameColumn.Caption = "Name";
      EoriColumn.Caption = "Eori";
      NctsDeclarationTraderIdentityColumn.Caption = "NctsDeclarationTraderIdentity";
      IsActiveColumn.Caption = "IsActive";
      IsSingleUseColumn.Caption = "IsSingleUse";
    }
  }
}
