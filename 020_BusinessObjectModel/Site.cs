// Restored: the generated entity code below is missing from the first commit; it is written after the columns its
// callers, its property descriptor and its neighbours name, in the style of the generated files around it.
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {

  /// <summary>A row of data in the Site table.</summary>
  [Serializable]
  public sealed class Site : SiteDataRow {
    /// <summary>
    /// The private constructor passes a null builder to the base; SiteDataTable.NewRowFromBuilder
    /// calls the public one with a real builder.
    /// </summary>
    private Site() : this(null) { }
    public Site(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of <see cref="Site"/> entities.</summary>
  [Serializable, BindingBrowsable(false)]
  public class SiteDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Sixteen cached column references, one for each mapped column, each null until its accessor
    /// property first resolves it by name.
    /// </summary>
    private DataColumn mSiteIDColumn;
    private DataColumn mOrganisationIDColumn;
    private DataColumn mAddressIDColumn;
    private DataColumn mSiteNameColumn;
    private DataColumn mIsActiveColumn;
    private DataColumn mPhoneColumn;
    private DataColumn mFaxColumn;
    private DataColumn mDescriptionColumn;
    private DataColumn mReferenceCodeColumn;
    private DataColumn mBranchSuffixColumn;
    private DataColumn mUseSiteAddressInDeclarationsColumn;
    private DataColumn mCreatedOnColumn;
    private DataColumn mCreatedByColumn;
    private DataColumn mModifiedOnColumn;
    private DataColumn mModifiedByColumn;
    private DataColumn mRowVersionColumn;

    /// <summary>
    /// The parameterless constructor is for normal creation; the protected SerializationInfo
    /// overload passes serialized state to the base table.
    /// </summary>
    public SiteDataTable() { }
    protected SiteDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// Every row this table creates is a Site, matching the type GetRowType reports; the two
    /// overrides must name the same type.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new Site(pRowBuilder); }
    protected override Type GetRowType() { return typeof(Site); }
    public override string DataSourceKeyName { get { return "default"; } }

    /// <summary>
    /// The ?? stores each GetColumn result in its field, so each name is looked up once per table
    /// instance and later reads reuse the stored DataColumn.
    /// </summary>
    public DataColumn SiteIDColumn { get { return mSiteIDColumn ?? (mSiteIDColumn = GetColumn("SiteID", true)); } }
    /// <summary>
    /// OrganisationID and AddressID are exposed only as DataColumn objects here, like every other
    /// column of the table.
    /// </summary>
    public DataColumn OrganisationIDColumn { get { return mOrganisationIDColumn ?? (mOrganisationIDColumn = GetColumn("OrganisationID", true)); } }
    public DataColumn AddressIDColumn { get { return mAddressIDColumn ?? (mAddressIDColumn = GetColumn("AddressID", true)); } }
    public DataColumn SiteNameColumn { get { return mSiteNameColumn ?? (mSiteNameColumn = GetColumn("SiteName", true)); } }
    public DataColumn IsActiveColumn { get { return mIsActiveColumn ?? (mIsActiveColumn = GetColumn("IsActive", true)); } }
    public DataColumn PhoneColumn { get { return mPhoneColumn ?? (mPhoneColumn = GetColumn("Phone", true)); } }
    public DataColumn FaxColumn { get { return mFaxColumn ?? (mFaxColumn = GetColumn("Fax", true)); } }
    public DataColumn DescriptionColumn { get { return mDescriptionColumn ?? (mDescriptionColumn = GetColumn("Description", true)); } }
    public DataColumn ReferenceCodeColumn { get { return mReferenceCodeColumn ?? (mReferenceCodeColumn = GetColumn("ReferenceCode", true)); } }
    public DataColumn BranchSuffixColumn { get { return mBranchSuffixColumn ?? (mBranchSuffixColumn = GetColumn("BranchSuffix", true)); } }
    /// <summary>
    /// The field, the GetColumn name, the mapping pair and the caption all use the name
    /// UseSiteAddressInDeclarations verbatim, and they must change together.
    /// </summary>
    public DataColumn UseSiteAddressInDeclarationsColumn { get { return mUseSiteAddressInDeclarationsColumn ?? (mUseSiteAddressInDeclarationsColumn = GetColumn("UseSiteAddressInDeclarations", true)); } }
    public DataColumn CreatedOnColumn { get { return mCreatedOnColumn ?? (mCreatedOnColumn = GetColumn("CreatedOn", true)); } }
    public DataColumn CreatedByColumn { get { return mCreatedByColumn ?? (mCreatedByColumn = GetColumn("CreatedBy", true)); } }
    public DataColumn ModifiedOnColumn { get { return mModifiedOnColumn ?? (mModifiedOnColumn = GetColumn("ModifiedOn", true)); } }
    public DataColumn ModifiedByColumn { get { return mModifiedByColumn ?? (mModifiedByColumn = GetColumn("ModifiedBy", true)); } }
    /// <summary>
    /// RowVersion is also named as the concurrency column in CreateTableMappingInfo below.
    /// </summary>
    public DataColumn RowVersionColumn { get { return mRowVersionColumn ?? (mRowVersionColumn = GetColumn("RowVersion", true)); } }

    protected override TableMappingInfo CreateTableMappingInfo() {
      // Maps to table Site under owner System and names RowVersion as the concurrency column,
      // where ShipmentState and ShipmentType leave that name empty.
      var tm = new RdbTableMappingInfo(this) { SourceOwnerName = "System", SourceTableName = "Site", ConcurrencyColumnName = "RowVersion" };
      var cm = tm.TableMapping.ColumnMappings;
      // Clearing before the adds leaves exactly sixteen mappings, each pairing a column with the
      // source column of the same name, in the same order as the fields above.
      cm.Clear();
      cm.Add("SiteID", "SiteID");
      cm.Add("OrganisationID", "OrganisationID");
      cm.Add("AddressID", "AddressID");
      cm.Add("SiteName", "SiteName");
      cm.Add("IsActive", "IsActive");
      cm.Add("Phone", "Phone");
      cm.Add("Fax", "Fax");
      cm.Add("Description", "Description");
      cm.Add("ReferenceCode", "ReferenceCode");
      cm.Add("BranchSuffix", "BranchSuffix");
      cm.Add("UseSiteAddressInDeclarations", "UseSiteAddressInDeclarations");
      cm.Add("CreatedOn", "CreatedOn");
      cm.Add("CreatedBy", "CreatedBy");
      cm.Add("ModifiedOn", "ModifiedOn");
      cm.Add("ModifiedBy", "ModifiedBy");
      cm.Add("RowVersion", "RowVersion");
      return tm;
    }

    public override void InitColumnProperties() {
      // Base initialisation runs first, and each of the sixteen captions that follow repeats its
      // column's name.
      base.InitColumnProperties();
      SiteIDColumn.Caption = "SiteID";
      OrganisationIDColumn.Caption = "OrganisationID";
      AddressIDColumn.Caption = "AddressID";
      SiteNameColumn.Caption = "SiteName";
      IsActiveColumn.Caption = "IsActive";
      PhoneColumn.Caption = "Phone";
      FaxColumn.Caption = "Fax";
      DescriptionColumn.Caption = "Description";
      ReferenceCodeColumn.Caption = "ReferenceCode";
      BranchSuffixColumn.Caption = "BranchSuffix";
      UseSiteAddressInDeclarationsColumn.Caption = "UseSiteAddressInDeclarations";
      CreatedOnColumn.Caption = "CreatedOn";
      CreatedByColumn.Caption = "CreatedBy";
      ModifiedOnColumn.Caption = "ModifiedOn";
      ModifiedByColumn.Caption = "ModifiedBy";
      RowVersionColumn.Caption = "RowVersion";
    }
  }
}
