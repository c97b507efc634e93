/*
 * Describes the SadHeader table from the "Declaration" owner as a typed ADO.NET DataTable whose
 * rows are SadHeader objects. Each column is reached through a property that looks the column up
 * by name on first use and caches the DataColumn in a private field. CreateTableMappingInfo builds
 * the database mapping: owner and table name, RowVersion as the concurrency column, and a
 * one-to-one mapping for each of the 44 columns. InitColumnProperties runs the base setup first,
 * then sets every column's caption through the same cached properties, so that pass also fills the
 * whole cache. The same 44 name strings appear in the fields, the lookups, the mappings and the
 * captions, and they must stay in step.
 */
using System;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// A strongly-typed DataTable used to contain SadHeader entities.
  /// </summary>
  [Serializable]
  [BindingBrowsableAttribute(false)]
  public class SadHeaderDataTable : CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObjectDataTable, IRdbTable {

    #region Columns

    /// <summary>
    /// Each private DataColumn field below starts as null and is filled by its matching property on
    /// first read. After that the property returns the stored reference without a lookup. Only the
    /// matching property in this class assigns a field, and nothing here sets one back to null.
    /// </summary>
    private DataColumn mSadHeaderIDColumn;

    private DataColumn mDeclarationIDColumn;

    private DataColumn mDeclarationCurrencyIDColumn;

    private DataColumn mInvoiceAmountCurrencyIDColumn;

    private DataColumn mTransportModeAtBorderIDColumn;

    private DataColumn mInlandTransportModeIDColumn;

    private DataColumn mDeclarantRepresentationIDColumn;

    private DataColumn mFirstDefermentPrefixIDColumn;

    private DataColumn mSecondDefermentPrefixIDColumn;

    private DataColumn mTransportMethodOfPaymentIDColumn;

    private DataColumn mDeclarantBadgeIDColumn;

    private DataColumn mOfficeOfExitIDColumn;

    private DataColumn mDispatchCountryIDColumn;

    private DataColumn mDestinationCountryIDColumn;

    private DataColumn mTransportCountryIDColumn;

    private DataColumn mGoodsLocationShedIDColumn;

    private DataColumn mTypeSubDivisionsIDColumn;

    private DataColumn mDeclarationTypeIDColumn;

    private DataColumn mTotalPackagesColumn;

    private DataColumn mTraderReferenceColumn;

    private DataColumn mInvoiceAmountColumn;

    private DataColumn mGoodsLocationIDColumn;

    private DataColumn mDeclarationUcrColumn;

    /// <summary>
    /// The spelling "DeclartionUcrPartNumber" is used the same way in this field, in its property's
    /// lookup string, in the column mapping and in the caption. Renaming one of these without the
    /// others would break the name match between them.
    /// </summary>
    private DataColumn mDeclartionUcrPartNumberColumn;

    private DataColumn mMasterUcrColumn;

    private DataColumn mRegisteredConsigneeEoriColumn;

    private DataColumn mGovernmentContractorEoriColumn;

    private DataColumn mFirstDefermentNumberColumn;

    private DataColumn mSecondDefermentNumberColumn;

    private DataColumn mTaxPointAcceptanceTimeColumn;

    private DataColumn mRequireRouteFColumn;

    private DataColumn mTransportIdentificationColumn;

    private DataColumn mGoodsArrivalInlandColumn;

    private DataColumn mGoodsDepartureInlandColumn;

    private DataColumn mGoodsDepartureDateColumn;

    private DataColumn mRegisteredConsignorEoriColumn;

    private DataColumn mTransportIdentityInlandColumn;

    private DataColumn mNetMassColumn;

    private DataColumn mIsTestColumn;

    private DataColumn mCustomerReferenceColumn;

    private DataColumn mExportInvoiceAmountColumn;

    private DataColumn mExportInvoiceAmountInGbpColumn;

    private DataColumn mExportAncilliaryChargeColumn;

    /// <summary>
    /// Caches the column that CreateTableMappingInfo also names as ConcurrencyColumnName. This one
    /// column therefore plays two roles: an ordinary mapped column and the table's concurrency
    /// marker.
    /// </summary>
    private DataColumn mRowVersionColumn;

    #endregion

    #region Construction

    /// <summary>
    /// No columns are created or looked up here. Each column is resolved the first time its
    /// property is read, through the base class's GetColumn.
    /// </summary>
    public SadHeaderDataTable() {
    }

    /// <summary>
    /// Deserialization constructor in the standard ISerializable pattern that DataTable uses. It
    /// passes the serialized state straight to the base class and adds no state of its own, because
    /// the cached column fields start as null and are filled again on first property access.
    /// </summary>
    protected SadHeaderDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
        base(pInfo, pContext) {
    }


    #endregion

    /// <summary>
    /// DataTable calls this whenever it builds a new row, for example from NewRow. Returning a
    /// SadHeader here means rows created by this table are SadHeader instances that callers can
    /// cast to directly.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new SadHeader(pRowBuilder);
    }

    /// <summary>
    /// Reports the same type that NewRowFromBuilder creates. DataTable uses it when it needs the
    /// row type without building a row, for example to create typed row arrays. It must stay in
    /// step with NewRowFromBuilder.
    /// </summary>
    protected override Type GetRowType() {
      return typeof(SadHeader);
    }

    #region Properties

    /// <summary>
    /// The getter returns the fixed key "default" on every read. Which data source that key selects
    /// is decided outside this class.
    /// </summary>
    public override string DataSourceKeyName {
      get  {
        return "default";
      }
    }

    /// <summary>
    /// Worked trace: on the first read, mSadHeaderIDColumn is null, so GetColumn("SadHeaderID",
    /// true) is called and its result is stored. A second read finds the field non-null and returns
    /// it straight away. Every column property below follows this same two-step pattern.
    /// </summary>
    public DataColumn SadHeaderIDColumn {
      get {
        if ((mSadHeaderIDColumn != null)) {
          return mSadHeaderIDColumn;
        }
        // The lookup string must match both the DataTable column name and the dataset-side name in
        // CreateTableMappingInfo, because the mapping connects database columns to table columns
        // by that text.
        mSadHeaderIDColumn = this.GetColumn("SadHeaderID", true);
        return mSadHeaderIDColumn;
      }
    }

    public DataColumn DeclarationIDColumn {
      get {
        if ((mDeclarationIDColumn != null)) {
          return mDeclarationIDColumn;
        }
        mDeclarationIDColumn = this.GetColumn("DeclarationID", true);
        return mDeclarationIDColumn;
      }
    }

    public DataColumn DeclarationCurrencyIDColumn {
      get {
        if ((mDeclarationCurrencyIDColumn != null)) {
          return mDeclarationCurrencyIDColumn;
        }
        mDeclarationCurrencyIDColumn = this.GetColumn("DeclarationCurrencyID", true);
        return mDeclarationCurrencyIDColumn;
      }
    }

    public DataColumn InvoiceAmountCurrencyIDColumn {
      get {
        if ((mInvoiceAmountCurrencyIDColumn != null)) {
          return mInvoiceAmountCurrencyIDColumn;
        }
        mInvoiceAmountCurrencyIDColumn = this.GetColumn("InvoiceAmountCurrencyID", true);
        return mInvoiceAmountCurrencyIDColumn;
      }
    }

    public DataColumn TransportModeAtBorderIDColumn {
      get {
        if ((mTransportModeAtBorderIDColumn != null)) {
          return mTransportModeAtBorderIDColumn;
        }
        mTransportModeAtBorderIDColumn = this.GetColumn("TransportModeAtBorderID", true);
        return mTransportModeAtBorderIDColumn;
      }
    }

    public DataColumn InlandTransportModeIDColumn {
      get {
        if ((mInlandTransportModeIDColumn != null)) {
          return mInlandTransportModeIDColumn;
        }
        mInlandTransportModeIDColumn = this.GetColumn("InlandTransportModeID", true);
        return mInlandTransportModeIDColumn;
      }
    }

    public DataColumn DeclarantRepresentationIDColumn {
      get {
        if ((mDeclarantRepresentationIDColumn != null)) {
          return mDeclarantRepresentationIDColumn;
        }
        mDeclarantRepresentationIDColumn = this.GetColumn("DeclarantRepresentationID", true);
        return mDeclarantRepresentationIDColumn;
      }
    }

    public DataColumn FirstDefermentPrefixIDColumn {
      get {
        if ((mFirstDefermentPrefixIDColumn != null)) {
          return mFirstDefermentPrefixIDColumn;
        }
        mFirstDefermentPrefixIDColumn = this.GetColumn("FirstDefermentPrefixID", true);
        return mFirstDefermentPrefixIDColumn;
      }
    }

    public DataColumn SecondDefermentPrefixIDColumn {
      get {
        if ((mSecondDefermentPrefixIDColumn != null)) {
          return mSecondDefermentPrefixIDColumn;
        }
        mSecondDefermentPrefixIDColumn = this.GetColumn("SecondDefermentPrefixID", true);
        return mSecondDefermentPrefixIDColumn;
      }
    }

    public DataColumn TransportMethodOfPaymentIDColumn {
      get {
        if ((mTransportMethodOfPaymentIDColumn != null)) {
          return mTransportMethodOfPaymentIDColumn;
        }
        mTransportMethodOfPaymentIDColumn = this.GetColumn("TransportMethodOfPaymentID", true);
        return mTransportMethodOfPaymentIDColumn;
      }
    }

    public DataColumn DeclarantBadgeIDColumn {
      get {
        if ((mDeclarantBadgeIDColumn != null)) {
          return mDeclarantBadgeIDColumn;
        }
        mDeclarantBadgeIDColumn = this.GetColumn("DeclarantBadgeID", true);
        return mDeclarantBadgeIDColumn;
      }
    }

    public DataColumn OfficeOfExitIDColumn {
      get {
        if ((mOfficeOfExitIDColumn != null)) {
          return mOfficeOfExitIDColumn;
        }
        mOfficeOfExitIDColumn = this.GetColumn("OfficeOfExitID", true);
        return mOfficeOfExitIDColumn;
      }
    }

    public DataColumn DispatchCountryIDColumn {
      get {
        if ((mDispatchCountryIDColumn != null)) {
          return mDispatchCountryIDColumn;
        }
        mDispatchCountryIDColumn = this.GetColumn("DispatchCountryID", true);
        return mDispatchCountryIDColumn;
      }
    }

    public DataColumn DestinationCountryIDColumn {
      get {
        if ((mDestinationCountryIDColumn != null)) {
          return mDestinationCountryIDColumn;
        }
        mDestinationCountryIDColumn = this.GetColumn("DestinationCountryID", true);
        return mDestinationCountryIDColumn;
      }
    }

    public DataColumn TransportCountryIDColumn {
      get {
        if ((mTransportCountryIDColumn != null)) {
          return mTransportCountryIDColumn;
        }
        mTransportCountryIDColumn = this.GetColumn("TransportCountryID", true);
        return mTransportCountryIDColumn;
      }
    }

    public DataColumn GoodsLocationShedIDColumn {
      get {
        if ((mGoodsLocationShedIDColumn != null)) {
          return mGoodsLocationShedIDColumn;
        }
        mGoodsLocationShedIDColumn = this.GetColumn("GoodsLocationShedID", true);
        return mGoodsLocationShedIDColumn;
      }
    }

    public DataColumn TypeSubDivisionsIDColumn {
      get {
        if ((mTypeSubDivisionsIDColumn != null)) {
          return mTypeSubDivisionsIDColumn;
        }
        mTypeSubDivisionsIDColumn = this.GetColumn("TypeSubDivisionsID", true);
        return mTypeSubDivisionsIDColumn;
      }
    }

    public DataColumn DeclarationTypeIDColumn {
      get {
        if ((mDeclarationTypeIDColumn != null)) {
          return mDeclarationTypeIDColumn;
        }
        mDeclarationTypeIDColumn = this.GetColumn("DeclarationTypeID", true);
        return mDeclarationTypeIDColumn;
      }
    }

    public DataColumn TotalPackagesColumn {
      get {
        if ((mTotalPackagesColumn != null)) {
          return mTotalPackagesColumn;
        }
        mTotalPackagesColumn = this.GetColumn("TotalPackages", true);
        return mTotalPackagesColumn;
      }
    }

    public DataColumn TraderReferenceColumn {
      get {
        if ((mTraderReferenceColumn != null)) {
          return mTraderReferenceColumn;
        }
        mTraderReferenceColumn = this.GetColumn("TraderReference", true);
        return mTraderReferenceColumn;
      }
    }

    public DataColumn InvoiceAmountColumn {
      get {
        if ((mInvoiceAmountColumn != null)) {
          return mInvoiceAmountColumn;
        }
        mInvoiceAmountColumn = this.GetColumn("InvoiceAmount", true);
        return mInvoiceAmountColumn;
      }
    }

    public DataColumn GoodsLocationIDColumn {
      get {
        if ((mGoodsLocationIDColumn != null)) {
          return mGoodsLocationIDColumn;
        }
        mGoodsLocationIDColumn = this.GetColumn("GoodsLocationID", true);
        return mGoodsLocationIDColumn;
      }
    }

    public DataColumn DeclarationUcrColumn {
      get {
        if ((mDeclarationUcrColumn != null)) {
          return mDeclarationUcrColumn;
        }
        mDeclarationUcrColumn = this.GetColumn("DeclarationUcr", true);
        return mDeclarationUcrColumn;
      }
    }

    public DataColumn DeclartionUcrPartNumberColumn {
      get {
        if ((mDeclartionUcrPartNumberColumn != null)) {
          return mDeclartionUcrPartNumberColumn;
        }
        // This lookup uses the same spelling as the mapping at CreateTableMappingInfo, so the
        // cached column is the one that receives the database value.
        mDeclartionUcrPartNumberColumn = this.GetColumn("DeclartionUcrPartNumber", true);
        return mDeclartionUcrPartNumberColumn;
      }
    }

    public DataColumn MasterUcrColumn {
      get {
        if ((mMasterUcrColumn != null)) {
          return mMasterUcrColumn;
        }
        mMasterUcrColumn = this.GetColumn("MasterUcr", true);
        return mMasterUcrColumn;
      }
    }

    public DataColumn RegisteredConsigneeEoriColumn {
      get {
        if ((mRegisteredConsigneeEoriColumn != null)) {
          return mRegisteredConsigneeEoriColumn;
        }
        mRegisteredConsigneeEoriColumn = this.GetColumn("RegisteredConsigneeEori", true);
        return mRegisteredConsigneeEoriColumn;
      }
    }

    public DataColumn GovernmentContractorEoriColumn {
      get {
        if ((mGovernmentContractorEoriColumn != null)) {
          return mGovernmentContractorEoriColumn;
        }
        mGovernmentContractorEoriColumn = this.GetColumn("GovernmentContractorEori", true);
        return mGovernmentContractorEoriColumn;
      }
    }

    public DataColumn FirstDefermentNumberColumn {
      get {
        if ((mFirstDefermentNumberColumn != null)) {
          return mFirstDefermentNumberColumn;
        }
        mFirstDefermentNumberColumn = this.GetColumn("FirstDefermentNumber", true);
        return mFirstDefermentNumberColumn;
      }
    }

    public DataColumn SecondDefermentNumberColumn {
      get {
        if ((mSecondDefermentNumberColumn != null)) {
          return mSecondDefermentNumberColumn;
        }
        mSecondDefermentNumberColumn = this.GetColumn("SecondDefermentNumber", true);
        return mSecondDefermentNumberColumn;
      }
    }

    public DataColumn TaxPointAcceptanceTimeColumn {
      get {
        if ((mTaxPointAcceptanceTimeColumn != null)) {
          return mTaxPointAcceptanceTimeColumn;
        }
        mTaxPointAcceptanceTimeColumn = this.GetColumn("TaxPointAcceptanceTime", true);
        return mTaxPointAcceptanceTimeColumn;
      }
    }

    public DataColumn RequireRouteFColumn {
      get {
        if ((mRequireRouteFColumn != null)) {
          return mRequireRouteFColumn;
        }
        mRequireRouteFColumn = this.GetColumn("RequireRouteF", true);
        return mRequireRouteFColumn;
      }
    }

    public DataColumn TransportIdentificationColumn {
      get {
        if ((mTransportIdentificationColumn != null)) {
          return mTransportIdentificationColumn;
        }
        mTransportIdentificationColumn = this.GetColumn("TransportIdentification", true);
        return mTransportIdentificationColumn;
      }
    }

    public DataColumn GoodsArrivalInlandColumn {
      get {
        if ((mGoodsArrivalInlandColumn != null)) {
          return mGoodsArrivalInlandColumn;
        }
        mGoodsArrivalInlandColumn = this.GetColumn("GoodsArrivalInland", true);
        return mGoodsArrivalInlandColumn;
      }
    }

    public DataColumn GoodsDepartureInlandColumn {
      get {
        if ((mGoodsDepartureInlandColumn != null)) {
          return mGoodsDepartureInlandColumn;
        }
        mGoodsDepartureInlandColumn = this.GetColumn("GoodsDepartureInland", true);
        return mGoodsDepartureInlandColumn;
      }
    }

    public DataColumn GoodsDepartureDateColumn {
      get {
        if ((mGoodsDepartureDateColumn != null)) {
          return mGoodsDepartureDateColumn;
        }
        mGoodsDepartureDateColumn = this.GetColumn("GoodsDepartureDate", true);
        return mGoodsDepartureDateColumn;
      }
    }

    public DataColumn RegisteredConsignorEoriColumn {
      get {
        if ((mRegisteredConsignorEoriColumn != null)) {
          return mRegisteredConsignorEoriColumn;
        }
        mRegisteredConsignorEoriColumn = this.GetColumn("RegisteredConsignorEori", true);
        return mRegisteredConsignorEoriColumn;
      }
    }

    public DataColumn TransportIdentityInlandColumn {
      get {
        if ((mTransportIdentityInlandColumn != null)) {
          return mTransportIdentityInlandColumn;
        }
        mTransportIdentityInlandColumn = this.GetColumn("TransportIdentityInland", true);
        return mTransportIdentityInlandColumn;
      }
    }

    public DataColumn NetMassColumn {
      get {
        if ((mNetMassColumn != null)) {
          return mNetMassColumn;
        }
        mNetMassColumn = this.GetColumn("NetMass", true);
        return mNetMassColumn;
      }
    }

    public DataColumn IsTestColumn {
      get {
        if ((mIsTestColumn != null)) {
          return mIsTestColumn;
        }
        mIsTestColumn = this.GetColumn("IsTest", true);
        return mIsTestColumn;
      }
    }

    public DataColumn CustomerReferenceColumn {
      get {
        if ((mCustomerReferenceColumn != null)) {
          return mCustomerReferenceColumn;
        }
        mCustomerReferenceColumn = this.GetColumn("CustomerReference", true);
        return mCustomerReferenceColumn;
      }
    }

    public DataColumn ExportInvoiceAmountColumn {
      get {
        if ((mExportInvoiceAmountColumn != null)) {
          return mExportInvoiceAmountColumn;
        }
        mExportInvoiceAmountColumn = this.GetColumn("ExportInvoiceAmount", true);
        return mExportInvoiceAmountColumn;
      }
    }

    public DataColumn ExportInvoiceAmountInGbpColumn {
      get {
        if ((mExportInvoiceAmountInGbpColumn != null)) {
          return mExportInvoiceAmountInGbpColumn;
        }
        mExportInvoiceAmountInGbpColumn = this.GetColumn("ExportInvoiceAmountInGbp", true);
        return mExportInvoiceAmountInGbpColumn;
      }
    }

    public DataColumn ExportAncilliaryChargeColumn {
      get {
        if ((mExportAncilliaryChargeColumn != null)) {
          return mExportAncilliaryChargeColumn;
        }
        mExportAncilliaryChargeColumn = this.GetColumn("ExportAncilliaryCharge", true);
        return mExportAncilliaryChargeColumn;
      }
    }

    /// <summary>
    /// Same lazy lookup as the other properties. The column it returns is the one whose name
    /// CreateTableMappingInfo records as the concurrency column.
    /// </summary>
    public DataColumn RowVersionColumn {
      get {
        if ((mRowVersionColumn != null)) {
          return mRowVersionColumn;
        }
        mRowVersionColumn = this.GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }

    #endregion

    /// <summary>
    /// Builds the relational mapping for this table. It creates an RdbTableMappingInfo bound to
    /// this instance, names the source owner and table, marks RowVersion as the concurrency column,
    /// requests "*" as the source column list, and replaces the column mappings with an explicit
    /// identity mapping for every column. The base class decides when this is called; the method
    /// only builds and returns the object.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo()  {
      RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this);
      // Together with SourceTableName, this identifies the database table as SadHeader under the
      // owner "Declaration".
      mappingInfo.SourceOwnerName = "Declaration";
      mappingInfo.SourceTableName = "SadHeader";
      // The name given here has to match a mapped column. That is why "RowVersion" also appears as
      // the last entry in the mapping list below.
      mappingInfo.ConcurrencyColumnName = "RowVersion";
      // Asks for every source column with "*", while the explicit mappings below decide which
      // source columns link to which table columns.
      mappingInfo.SourceColumnNames = "*";

      // Works directly on the ColumnMappings collection owned by the mapping info's TableMapping,
      // so the additions below change the returned object itself.
      DataColumnMappingCollection columnMappings =
        mappingInfo.TableMapping.ColumnMappings;
      // Clearing first means the collection ends up holding exactly the 44 entries added below,
      // whatever the new mapping object held before.
      columnMappings.Clear();
      // DataColumnMappingCollection.Add takes the source (database) column name first and the
      // DataTable column name second. Both are identical for every entry here. For example, the
      // database column "SadHeaderID" fills the table column "SadHeaderID".
      columnMappings.Add("SadHeaderID", "SadHeaderID");
      columnMappings.Add("DeclarationID", "DeclarationID");
      columnMappings.Add("DeclarationCurrencyID", "DeclarationCurrencyID");
      columnMappings.Add("InvoiceAmountCurrencyID", "InvoiceAmountCurrencyID");
      columnMappings.Add("TransportModeAtBorderID", "TransportModeAtBorderID");
      columnMappings.Add("InlandTransportModeID", "InlandTransportModeID");
      columnMappings.Add("DeclarantRepresentationID", "DeclarantRepresentationID");
      columnMappings.Add("FirstDefermentPrefixID", "FirstDefermentPrefixID");
      columnMappings.Add("SecondDefermentPrefixID", "SecondDefermentPrefixID");
      columnMappings.Add("TransportMethodOfPaymentID", "TransportMethodOfPaymentID");
      columnMappings.Add("DeclarantBadgeID", "DeclarantBadgeID");
      columnMappings.Add("OfficeOfExitID", "OfficeOfExitID");
      columnMappings.Add("DispatchCountryID", "DispatchCountryID");
      columnMappings.Add("DestinationCountryID", "DestinationCountryID");
      columnMappings.Add("TransportCountryID", "TransportCountryID");
      columnMappings.Add("GoodsLocationShedID", "GoodsLocationShedID");
      columnMappings.Add("TypeSubDivisionsID", "TypeSubDivisionsID");
      columnMappings.Add("DeclarationTypeID", "DeclarationTypeID");
      columnMappings.Add("TotalPackages", "TotalPackages");
      columnMappings.Add("TraderReference", "TraderReference");
      columnMappings.Add("InvoiceAmount", "InvoiceAmount");
      // The entries follow the same order as the field declarations. Mappings are matched by name,
      // so reordering them would not change which database column fills which table column.
      columnMappings.Add("GoodsLocationID", "GoodsLocationID");
      columnMappings.Add("DeclarationUcr", "DeclarationUcr");
      columnMappings.Add("DeclartionUcrPartNumber", "DeclartionUcrPartNumber");
      columnMappings.Add("MasterUcr", "MasterUcr");
      columnMappings.Add("RegisteredConsigneeEori", "RegisteredConsigneeEori");
      columnMappings.Add("GovernmentContractorEori", "GovernmentContractorEori");
      columnMappings.Add("FirstDefermentNumber", "FirstDefermentNumber");
      columnMappings.Add("SecondDefermentNumber", "SecondDefermentNumber");
      columnMappings.Add("TaxPointAcceptanceTime", "TaxPointAcceptanceTime");
      columnMappings.Add("RequireRouteF", "RequireRouteF");
      columnMappings.Add("TransportIdentification", "TransportIdentification");
      columnMappings.Add("GoodsArrivalInland", "GoodsArrivalInland");
      columnMappings.Add("GoodsDepartureInland", "GoodsDepartureInland");
      columnMappings.Add("GoodsDepartureDate", "GoodsDepartureDate");
      columnMappings.Add("RegisteredConsignorEori", "RegisteredConsignorEori");
      columnMappings.Add("TransportIdentityInland", "TransportIdentityInland");
      columnMappings.Add("NetMass", "NetMass");
      columnMappings.Add("IsTest", "IsTest");
      columnMappings.Add("CustomerReference", "CustomerReference");
      columnMappings.Add("ExportInvoiceAmount", "ExportInvoiceAmount");
      columnMappings.Add("ExportInvoiceAmountInGbp", "ExportInvoiceAmountInGbp");
      columnMappings.Add("ExportAncilliaryCharge", "ExportAncilliaryCharge");
      // RowVersion is mapped like any other column. This lets the value named as the concurrency
      // column flow between the database and the row.
      columnMappings.Add("RowVersion", "RowVersion");

      // Hands the finished mapping back to the base class, which owns when and how it is used.
      return mappingInfo;
    }

    /// <summary>
    /// Adds nothing to the base behaviour. Any mapping refresh logic lives in the base class.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// The base initialisation runs first, so the caption assignments below come after whatever it
    /// sets and take effect over it. Each assignment goes through a lazy column property, so this
    /// one pass also resolves and caches all 44 columns.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
    
      // The first caption assignment is the first read of SadHeaderIDColumn if nothing has read it
      // before. That read performs the GetColumn lookup and stores the result.
      this.SadHeaderIDColumn.Caption = "SadHeaderID";
      this.DeclarationIDColumn.Caption = "DeclarationID";
      this.DeclarationCurrencyIDColumn.Caption = "DeclarationCurrencyID";
      this.InvoiceAmountCurrencyIDColumn.Caption = "InvoiceAmountCurrencyID";
      this.TransportModeAtBorderIDColumn.Caption = "TransportModeAtBorderID";
      this.InlandTransportModeIDColumn.Caption = "InlandTransportModeID";
      this.DeclarantRepresentationIDColumn.Caption = "DeclarantRepresentationID";
      this.FirstDefermentPrefixIDColumn.Caption = "FirstDefermentPrefixID";
      this.SecondDefermentPrefixIDColumn.Caption = "SecondDefermentPrefixID";
      this.TransportMethodOfPaymentIDColumn.Caption = "TransportMethodOfPaymentID";
      this.DeclarantBadgeIDColumn.Caption = "DeclarantBadgeID";
      this.OfficeOfExitIDColumn.Caption = "OfficeOfExitID";
      this.DispatchCountryIDColumn.Caption = "DispatchCountryID";
      this.DestinationCountryIDColumn.Caption = "DestinationCountryID";
      this.TransportCountryIDColumn.Caption = "TransportCountryID";
      this.GoodsLocationShedIDColumn.Caption = "GoodsLocationShedID";
      this.TypeSubDivisionsIDColumn.Caption = "TypeSubDivisionsID";
      this.DeclarationTypeIDColumn.Caption = "DeclarationTypeID";
      this.TotalPackagesColumn.Caption = "TotalPackages";
      // Each caption is set to the same text used to look up its column, so displayed captions
      // match the lookup and mapping names exactly.
      this.TraderReferenceColumn.Caption = "TraderReference";
      this.InvoiceAmountColumn.Caption = "InvoiceAmount";
      this.GoodsLocationIDColumn.Caption = "GoodsLocationID";
      this.DeclarationUcrColumn.Caption = "DeclarationUcr";
      this.DeclartionUcrPartNumberColumn.Caption = "DeclartionUcrPartNumber";
      this.MasterUcrColumn.Caption = "MasterUcr";
      this.RegisteredConsigneeEoriColumn.Caption = "RegisteredConsigneeEori";
      this.GovernmentContractorEoriColumn.Caption = "GovernmentContractorEori";
      this.FirstDefermentNumberColumn.Caption = "FirstDefermentNumber";
      this.SecondDefermentNumberColumn.Caption = "SecondDefermentNumber";
      this.TaxPointAcceptanceTimeColumn.Caption = "TaxPointAcceptanceTime";
      this.RequireRouteFColumn.Caption = "RequireRouteF";
      this.TransportIdentificationColumn.Caption = "TransportIdentification";
      this.GoodsArrivalInlandColumn.Caption = "GoodsArrivalInland";
      this.GoodsDepartureInlandColumn.Caption = "GoodsDepartureInland";
      this.GoodsDepartureDateColumn.Caption = "GoodsDepartureDate";
      this.RegisteredConsignorEoriColumn.Caption = "RegisteredConsignorEori";
      this.TransportIdentityInlandColumn.Caption = "TransportIdentityInland";
      this.NetMassColumn.Caption = "NetMass";
      this.IsTestColumn.Caption = "IsTest";
      this.CustomerReferenceColumn.Caption = "CustomerReference";
      this.ExportInvoiceAmountColumn.Caption = "ExportInvoiceAmount";
      this.ExportInvoiceAmountInGbpColumn.Caption = "ExportInvoiceAmountInGbp";
      this.ExportAncilliaryChargeColumn.Caption = "ExportAncilliaryCharge";
      // The last assignment covers RowVersion, the concurrency column, so the list of captions
      // matches the 44 mapped columns one for one.
      this.RowVersionColumn.Caption = "RowVersion";
    }

  }
}
