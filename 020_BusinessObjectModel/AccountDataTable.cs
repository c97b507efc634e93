using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Table class for the <see cref="Account"/> entity 
  /// </summary>
  /// <remarks>
  /// <para>
  /// Derived from class <see cref="CYRETIXBusinessObjectDataTable"/>.
  /// </para>
  /// 
  /// <para>
  ///	 Owner        : Crm
  ///	 Table        : Account
  /// </para>
  /// 
  /// <para>
  /// This table has a concurrency column named RowVersion
  /// that is incremented by 1 each time a row is updated.
  /// </para>
  /// 
  /// </remarks>
  [Serializable]
  [BindingBrowsable(false)]
  public class AccountDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    public AccountDataTable() { }

    protected AccountDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

    #region Entity Factory 

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new Account(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(Account);
    }

    #endregion

    #region Columns 

    /// <summary>
    /// The Column that references the AccountID property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn AccountIDColumn {
      get { return mAccountIDColumn ?? (mAccountIDColumn = GetColumn("AccountID", true)); }
    }

    /// <summary>
    /// The Column that references the SiteID property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn SiteIDColumn {
      get { return mSiteIDColumn ?? (mSiteIDColumn = GetColumn("SiteID", true)); }
    }

    /// <summary>
    /// The Column that references the CountryID property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn CountryIDColumn {
      get { return mCountryIDColumn ?? (mCountryIDColumn = GetColumn("CountryID", true)); }
    }

    /// <summary>
    /// The Column that references the ShortCode property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn ShortCodeColumn {
      get { return mShortCodeColumn ?? (mShortCodeColumn = GetColumn("ShortCode", true)); }
    }

    /// <summary>
    /// The Column that references the Name property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn NameColumn {
      get { return mNameColumn ?? (mNameColumn = GetColumn("Name", true)); }
    }

    /// <summary>
    /// The Column that references the AccountNumber property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn AccountNumberColumn {
      get { return mAccountNumberColumn ?? (mAccountNumberColumn = GetColumn("AccountNumber", true)); }
    }

    /// <summary>
    /// The Column that references the Eori property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn EoriColumn {
      get { return mEoriColumn ?? (mEoriColumn = GetColumn("Eori", true)); }
    }

    /// <summary>
    /// The Column that references the MainPhone property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn MainPhoneColumn {
      get { return mMainPhoneColumn ?? (mMainPhoneColumn = GetColumn("MainPhone", true)); }
    }

    /// <summary>
    /// The Column that references the Fax property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn FaxColumn {
      get { return mFaxColumn ?? (mFaxColumn = GetColumn("Fax", true)); }
    }

    /// <summary>
    /// The Column that references the Website property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn WebsiteColumn {
      get { return mWebsiteColumn ?? (mWebsiteColumn = GetColumn("Website", true)); }
    }

    /// <summary>
    /// The Column that references the IsCustomer property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn IsCustomerColumn {
      get { return mIsCustomerColumn ?? (mIsCustomerColumn = GetColumn("IsCustomer", true)); }
    }

    /// <summary>
    /// The Column that references the IsProspect property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn IsProspectColumn {
      get { return mIsProspectColumn ?? (mIsProspectColumn = GetColumn("IsProspect", true)); }
    }

    /// <summary>
    /// The Column that references the IsSupplier property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn IsSupplierColumn {
      get { return mIsSupplierColumn ?? (mIsSupplierColumn = GetColumn("IsSupplier", true)); }
    }

    /// <summary>
    /// The Column that references the IsActive property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn IsActiveColumn {
      get { return mIsActiveColumn ?? (mIsActiveColumn = GetColumn("IsActive", true)); }
    }

    /// <summary>
    /// The Column that references the IsSingleUse property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn IsSingleUseColumn {
      get { return mIsSingleUseColumn ?? (mIsSingleUseColumn = GetColumn("IsSingleUse", true)); }
    }

    /// <summary>
    /// The Column that references the Notes property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn NotesColumn {
      get { return mNotesColumn ?? (mNotesColumn = GetColumn("Notes", true)); }
    }

    /// <summary>
    /// The Column that references the CreatedBy property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn CreatedByColumn {
      get { return mCreatedByColumn ?? (mCreatedByColumn = GetColumn("CreatedBy", true)); }
    }

    /// <summary>
    /// The Column that references the CreatedOn property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn CreatedOnColumn {
      get { return mCreatedOnColumn ?? (mCreatedOnColumn = GetColumn("CreatedOn", true)); }
    }

    /// <summary>
    /// The Column that references the ModifiedBy property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn ModifiedByColumn {
      get { return mModifiedByColumn ?? (mModifiedByColumn = GetColumn("ModifiedBy", true)); }
    }

    /// <summary>
    /// The Column that references the ModifiedOn property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn ModifiedOnColumn {
      get { return mModifiedOnColumn ?? (mModifiedOnColumn = GetColumn("ModifiedOn", true)); }
    }

    /// <summary>
    /// The Column that references the UnpunctuatedName property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn UnpunctuatedNameColumn {
      get { return mUnpunctuatedNameColumn ?? (mUnpunctuatedNameColumn = GetColumn("UnpunctuatedName", true)); }
    }

    /// <summary>
    /// The Column that references the ExternalId property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn ExternalIdColumn {
      get { return mExternalIdColumn ?? (mExternalIdColumn = GetColumn("ExternalId", true)); }
    }

    /// <summary>
    /// The Column that references the IsInvoicee property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn IsInvoiceeColumn {
      get { return mIsInvoiceeColumn ?? (mIsInvoiceeColumn = GetColumn("IsInvoicee", true)); }
    }

    /// <summary>
    /// The Column that references the RowVersion property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn RowVersionColumn {
      get { return mRowVersionColumn ?? (mRowVersionColumn = GetColumn("RowVersion", true)); }
    }

    /// <summary>
    /// The Column that references the CurrencyID property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn CurrencyIDColumn {
      get { return mCurrencyIDColumn ?? (mCurrencyIDColumn = GetColumn("CurrencyID", true)); }
    }

    /// <summary>
    /// The Column that references the VatNumber property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn VatNumberColumn {
      get { return mVatNumberColumn ?? (mVatNumberColumn = GetColumn("VatNumber", true)); }
    }

    /// <summary>
    /// The Column that references the SecondaryEori property on <see cref="Account"/> class.
    /// </summary>
    public DataColumn SecondaryEoriColumn {
      get { return mSecondaryEoriColumn ?? (mSecondaryEoriColumn = GetColumn("SecondaryEori", true)); }
    }

    /// <summary>
    /// Returns the default data source key name used by this instance.
    /// </summary>
    public override string DataSourceKeyName {
      get { return "default"; }
    }

    private DataColumn mAccountIDColumn;
    private DataColumn mSiteIDColumn;
    private DataColumn mCountryIDColumn;
    private DataColumn mShortCodeColumn;
    private DataColumn mNameColumn;
    private DataColumn mAccountNumberColumn;
    private DataColumn mEoriColumn;
    private DataColumn mMainPhoneColumn;
    private DataColumn mFaxColumn;
    private DataColumn mWebsiteColumn;
    private DataColumn mIsCustomerColumn;
    private DataColumn mIsProspectColumn;
    private DataColumn mIsSupplierColumn;
    private DataColumn mIsActiveColumn;
    private DataColumn mIsSingleUseColumn;
    private DataColumn mNotesColumn;
    private DataColumn mCreatedByColumn;
    private DataColumn mCreatedOnColumn;
    private DataColumn mModifiedByColumn;
    private DataColumn mModifiedOnColumn;
    private DataColumn mUnpunctuatedNameColumn;
    private DataColumn mExternalIdColumn;
    private DataColumn mIsInvoiceeColumn;
    private DataColumn mRowVersionColumn;
    private DataColumn mCurrencyIDColumn;
    private DataColumn mVatNumberColumn;
    private DataColumn mSecondaryEoriColumn;

    #endregion

    #region Table Mapping 

    /// <summary>
    /// Creates the table mapping between an <see cref="AccountDataTable"/> object and the corresponding source and returns it.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo mi = new RdbTableMappingInfo(this);
      mi.SourceOwnerName = "Crm";
      mi.SourceTableName = "Account";
      mi.ConcurrencyColumnName = "RowVersion";
      mi.SourceColumnNames = "*" ;

      //  The defaults for the Columns map OriginalName to OriginalName.
      DataColumnMappingCollection cmcol = mi.TableMapping.ColumnMappings;
      cmcol.Clear();
      cmcol.Add("AccountID", "AccountID");
      cmcol.Add("SiteID", "SiteID");
      cmcol.Add("CountryID", "CountryID");
      cmcol.Add("ShortCode", "ShortCode");
      cmcol.Add("Name", "Name");
      cmcol.Add("AccountNumber", "AccountNumber");
      cmcol.Add("Eori", "Eori");
      cmcol.Add("MainPhone", "MainPhone");
      cmcol.Add("Fax", "Fax");
      cmcol.Add("Website", "Website");
      cmcol.Add("IsCustomer", "IsCustomer");
      cmcol.Add("IsProspect", "IsProspect");
      cmcol.Add("IsSupplier", "IsSupplier");
      cmcol.Add("IsActive", "IsActive");
      cmcol.Add("IsSingleUse", "IsSingleUse");
      cmcol.Add("Notes", "Notes");
      cmcol.Add("CreatedBy", "CreatedBy");
      cmcol.Add("CreatedOn", "CreatedOn");
      cmcol.Add("ModifiedBy", "ModifiedBy");
      cmcol.Add("ModifiedOn", "ModifiedOn");
      cmcol.Add("UnpunctuatedName", "UnpunctuatedName");
      cmcol.Add("ExternalId", "ExternalId");
      cmcol.Add("IsInvoicee", "IsInvoicee");
      cmcol.Add("RowVersion", "RowVersion");
      cmcol.Add("CurrencyID", "CurrencyID");
      cmcol.Add("VatNumber", "VatNumber");
      cmcol.Add("SecondaryEori", "SecondaryEori");
      
      return mi;
    }

    /// <summary>
    /// Called when SaveChanges is executed to make sure that the updated concurrency column values
    /// get properly interpreted for this table.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();

      // When the row is updated the updated version needs to be increment by 1.
      TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
    }

    #endregion Table Mapping

    #region InitColumnProperties 

    /// <summary>
    /// Sets the <see cref="P:System.Data.DataColumn.Caption"/> property of each column on this table.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();

      AccountIDColumn.Caption = "AccountID";
      SiteIDColumn.Caption = "SiteID";
      CountryIDColumn.Caption = "CountryID";
      ShortCodeColumn.Caption = "ShortCode";
      NameColumn.Caption = "Name";
      AccountNumberColumn.Caption = "AccountNumber";
      EoriColumn.Caption = "Eori";
      MainPhoneColumn.Caption = "MainPhone";
      FaxColumn.Caption = "Fax";
      WebsiteColumn.Caption = "Website";
      IsCustomerColumn.Caption = "IsCustomer";
      IsProspectColumn.Caption = "IsProspect";
      IsSupplierColumn.Caption = "IsSupplier";
      IsActiveColumn.Caption = "IsActive";
      IsSingleUseColumn.Caption = "IsSingleUse";
      NotesColumn.Caption = "Notes";
      CreatedByColumn.Caption = "CreatedBy";
      CreatedOnColumn.Caption = "CreatedOn";
      ModifiedByColumn.Caption = "ModifiedBy";
      ModifiedOnColumn.Caption = "ModifiedOn";
      UnpunctuatedNameColumn.Caption = "UnpunctuatedName";
      ExternalIdColumn.Caption = "ExternalId";
      IsInvoiceeColumn.Caption = "IsInvoicee";
      RowVersionColumn.Caption = "RowVersion";
      CurrencyIDColumn.Caption = "CurrencyID";
      VatNumberColumn.Caption = "VatNumber";
      SecondaryEoriColumn.Caption = "SecondaryEori";
    }

    #endregion

  }
}
