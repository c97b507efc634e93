/*
 * Defines a typed DataTable for NctsProfile records, together with the metadata that maps it to a
 * relational source. Every row it creates is an NctsProfile. Each column is looked up by name from
 * the base table the first time its property is read, then kept in a field for later reads.
 * CreateTableMappingInfo maps the source table NctsProfile, under owner Ncts, to these columns one
 * pair at a time and names RowVersion as the concurrency column. UpdateTableMappingInfo then makes
 * every update raise RowVersion by one. InitColumnProperties runs after the base setup and gives
 * each column its caption.
 */
using System;
using System.Data;
using System.ComponentModel.Design.Serialization;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Xml.Schema;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.SecurityObjectModel {
    /// <summary>
    /// Represents a strongly typed in-memory cache of data.
    /// </summary>
    [Serializable]
    [BindingBrowsable(false)]
    public class NctsProfileDataTable : CyretixBusinessObjectDataTable, IRdbTable {

        /// <summary>
        /// The column fields below start out null and are filled lazily by the matching properties.
        /// Nothing else writes them, so each field holds either null or the column that
        /// base.GetColumn returned for its name.
        /// </summary>
        private DataColumn mNctsProfileIDColumn;
        private DataColumn mDefaultProcedureTypeIDColumn;
        private DataColumn mProfileDescriptionColumn;
        private DataColumn mAuthorisationNumberColumn;
        private DataColumn mCustomsOfficeCodeColumn;
        private DataColumn mAuthorisedConsignorColumn;
        private DataColumn mAuthorisedConsigneeColumn;
        private DataColumn mRepresentativeNameColumn;
        private DataColumn mRepresentativeCapacityColumn;
        private DataColumn mAgreedLocationOfGoodsColumn;
        private DataColumn mAgreedLocationOfGoodsCodeColumn;
        private DataColumn mCustomsSubPlaceColumn;
        private DataColumn mAuthorisedGoodsLocationCodeColumn;
        private DataColumn mResultsDaysColumn;
        private DataColumn mDefaultPackageKindColumn;
        private DataColumn mDefaultPackageMarksColumn;
        private DataColumn mSenderTinColumn;
        private DataColumn mDeclarationPlaceColumn;
        private DataColumn mCreatedByColumn;
        private DataColumn mCreatedOnColumn;
        private DataColumn mModifiedByColumn;
        private DataColumn mModifiedOnColumn;
        private DataColumn mTransitArrivalsOnlyColumn;
        private DataColumn mRowVersionColumn;
        private DataColumn mDefaultPrincipleShortCodeColumn;
        private DataColumn mAuthorisedConsignorNameColumn;
        private DataColumn mBusinessContinuityAuthorisationNumberColumn;
        private DataColumn mNextSerialNumberColumn;
        private DataColumn mEndSerialNumberColumn;
        private DataColumn mGuaranteeTypeIDColumn;
        private DataColumn mGuaranteeReferenceColumn;

    #region Public Constructor (s)
    /// <summary>
    /// The public constructor does no work of its own. Columns, captions and mappings are all set
    /// up later through the overrides and the lazy properties.
    /// </summary>
    public NctsProfileDataTable() {
    }
    #endregion 
    #region Protected Constructor
    /// <summary>
    /// This constructor restores a serialized table. It does not set the column fields, so they
    /// stay null afterwards, and each property fetches its column again on first use rather than
    /// holding a stale reference.
    /// </summary>
    protected NctsProfileDataTable(SerializationInfo pInfo, StreamingContext pContext) :
      base(pInfo, pContext) {
    }
    #endregion // Protected Constructor

    #region Overides
    /// <summary>
    /// DataTable.NewRow goes through this factory, so every row the table creates is an NctsProfile
    /// built from the supplied builder.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new NctsProfile(pRowBuilder);
    }

    /// <summary>
    /// This reports NctsProfile as the row type, and it has to agree with the type returned by
    /// NewRowFromBuilder. DataTable uses it when it makes typed row arrays.
    /// </summary>
    protected override Type GetRowType() {
      return typeof(NctsProfile);
    }


    /// <summary>
    /// The name of the IDataSource for this DataTable.
    /// </summary>
    public override string DataSourceKeyName {
      // This key is returned for every instance, so all NctsProfile tables use the data source
      // registered as "default".
      get { return @"default";}
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// Each column property below follows the same pattern. The first read calls base.GetColumn
    /// with the column's name and stores the result. Later reads return the stored column without
    /// another lookup.
    /// </summary>
    public DataColumn NctsProfileIDColumn {
      get {
        // The cast to object makes the null test a plain reference comparison, so no == operator
        // defined on a derived type can change the result.
        if ((object)(mNctsProfileIDColumn) != null) {
          return mNctsProfileIDColumn;
        }
        // The name passed here must match a column the base table holds, and it must match the
        // dataset side of the pairing in CreateTableMappingInfo.
        mNctsProfileIDColumn = base.GetColumn("NctsProfileID", true);
        return mNctsProfileIDColumn;
      }
    }

    public DataColumn DefaultProcedureTypeIDColumn {
      get {
        if ((object)(mDefaultProcedureTypeIDColumn) != null) {
          return mDefaultProcedureTypeIDColumn;
        }
        mDefaultProcedureTypeIDColumn = base.GetColumn("DefaultProcedureTypeID", true);
        return mDefaultProcedureTypeIDColumn;
      }
    }

    public DataColumn ProfileDescriptionColumn {
      get {
        if ((object)(mProfileDescriptionColumn) != null) {
          return mProfileDescriptionColumn;
        }
        mProfileDescriptionColumn = base.GetColumn("ProfileDescription", true);
        return mProfileDescriptionColumn;
      }
    }

    public DataColumn AuthorisationNumberColumn {
      get {
        if ((object)(mAuthorisationNumberColumn) != null) {
          return mAuthorisationNumberColumn;
        }
        mAuthorisationNumberColumn = base.GetColumn("AuthorisationNumber", true);
        return mAuthorisationNumberColumn;
      }
    }

    public DataColumn CustomsOfficeCodeColumn {
      get {
        if ((object)(mCustomsOfficeCodeColumn) != null) {
          return mCustomsOfficeCodeColumn;
        }
        mCustomsOfficeCodeColumn = base.GetColumn("CustomsOfficeCode", true);
        return mCustomsOfficeCodeColumn;
      }
    }

    public DataColumn AuthorisedConsignorColumn {
      get {
        if ((object)(mAuthorisedConsignorColumn) != null) {
          return mAuthorisedConsignorColumn;
        }
        mAuthorisedConsignorColumn = base.GetColumn("AuthorisedConsignor", true);
        return mAuthorisedConsignorColumn;
      }
    }

    public DataColumn AuthorisedConsigneeColumn {
      get {
        if ((object)(mAuthorisedConsigneeColumn) != null) {
          return mAuthorisedConsigneeColumn;
        }
        mAuthorisedConsigneeColumn = base.GetColumn("AuthorisedConsignee", true);
        return mAuthorisedConsigneeColumn;
      }
    }

    public DataColumn RepresentativeNameColumn {
      get {
        if ((object)(mRepresentativeNameColumn) != null) {
          return mRepresentativeNameColumn;
        }
        mRepresentativeNameColumn = base.GetColumn("RepresentativeName", true);
        return mRepresentativeNameColumn;
      }
    }

    public DataColumn RepresentativeCapacityColumn {
      get {
        if ((object)(mRepresentativeCapacityColumn) != null) {
          return mRepresentativeCapacityColumn;
        }
        mRepresentativeCapacityColumn = base.GetColumn("RepresentativeCapacity", true);
        return mRepresentativeCapacityColumn;
      }
    }

    public DataColumn AgreedLocationOfGoodsColumn {
      get {
        if ((object)(mAgreedLocationOfGoodsColumn) != null) {
          return mAgreedLocationOfGoodsColumn;
        }
        mAgreedLocationOfGoodsColumn = base.GetColumn("AgreedLocationOfGoods", true);
        return mAgreedLocationOfGoodsColumn;
      }
    }

    public DataColumn AgreedLocationOfGoodsCodeColumn {
      get {
        if ((object)(mAgreedLocationOfGoodsCodeColumn) != null) {
          return mAgreedLocationOfGoodsCodeColumn;
        }
        mAgreedLocationOfGoodsCodeColumn = base.GetColumn("AgreedLocationOfGoodsCode", true);
        return mAgreedLocationOfGoodsCodeColumn;
      }
    }

    public DataColumn CustomsSubPlaceColumn {
      get {
        if ((object)(mCustomsSubPlaceColumn) != null) {
          return mCustomsSubPlaceColumn;
        }
        mCustomsSubPlaceColumn = base.GetColumn("CustomsSubPlace", true);
        return mCustomsSubPlaceColumn;
      }
    }

    public DataColumn AuthorisedGoodsLocationCodeColumn {
      get {
        if ((object)(mAuthorisedGoodsLocationCodeColumn) != null) {
          return mAuthorisedGoodsLocationCodeColumn;
        }
        mAuthorisedGoodsLocationCodeColumn = base.GetColumn("AuthorisedGoodsLocationCode", true);
        return mAuthorisedGoodsLocationCodeColumn;
      }
    }

    public DataColumn ResultsDaysColumn {
      get {
        if ((object)(mResultsDaysColumn) != null) {
          return mResultsDaysColumn;
        }
        mResultsDaysColumn = base.GetColumn("ResultsDays", true);
        return mResultsDaysColumn;
      }
    }

    public DataColumn DefaultPackageKindColumn {
      get {
        if ((object)(mDefaultPackageKindColumn) != null) {
          return mDefaultPackageKindColumn;
        }
        mDefaultPackageKindColumn = base.GetColumn("DefaultPackageKind", true);
        return mDefaultPackageKindColumn;
      }
    }

    public DataColumn DefaultPackageMarksColumn {
      get {
        if ((object)(mDefaultPackageMarksColumn) != null) {
          return mDefaultPackageMarksColumn;
        }
        mDefaultPackageMarksColumn = base.GetColumn("DefaultPackageMarks", true);
        return mDefaultPackageMarksColumn;
      }
    }

    public DataColumn SenderTinColumn {
      get {
        if ((object)(mSenderTinColumn) != null) {
          return mSenderTinColumn;
        }
        mSenderTinColumn = base.GetColumn("SenderTin", true);
        return mSenderTinColumn;
      }
    }

    public DataColumn DeclarationPlaceColumn {
      get {
        if ((object)(mDeclarationPlaceColumn) != null) {
          return mDeclarationPlaceColumn;
        }
        mDeclarationPlaceColumn = base.GetColumn("DeclarationPlace", true);
        return mDeclarationPlaceColumn;
      }
    }

    public DataColumn CreatedByColumn {
      get {
        if ((object)(mCreatedByColumn) != null) {
          return mCreatedByColumn;
        }
        mCreatedByColumn = base.GetColumn("CreatedBy", true);
        return mCreatedByColumn;
      }
    }

    public DataColumn CreatedOnColumn {
      get {
        if ((object)(mCreatedOnColumn) != null) {
          return mCreatedOnColumn;
        }
        mCreatedOnColumn = base.GetColumn("CreatedOn", true);
        return mCreatedOnColumn;
      }
    }

    public DataColumn ModifiedByColumn {
      get {
        if ((object)(mModifiedByColumn) != null) {
          return mModifiedByColumn;
        }
        mModifiedByColumn = base.GetColumn("ModifiedBy", true);
        return mModifiedByColumn;
      }
    }

    public DataColumn ModifiedOnColumn {
      get {
        if ((object)(mModifiedOnColumn) != null) {
          return mModifiedOnColumn;
        }
        mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      }
    }

    public DataColumn TransitArrivalsOnlyColumn {
      get {
        if ((object)(mTransitArrivalsOnlyColumn) != null) {
          return mTransitArrivalsOnlyColumn;
        }
        mTransitArrivalsOnlyColumn = base.GetColumn("TransitArrivalsOnly", true);
        return mTransitArrivalsOnlyColumn;
      }
    }

    /// <summary>
    /// RowVersion appears in three places: it is the concurrency column, it is raised on every
    /// update, and it is mapped like any other column. Renaming it means changing each of these
    /// together.
    /// </summary>
    public DataColumn RowVersionColumn {
      get {
        if ((object)(mRowVersionColumn) != null) {
          return mRowVersionColumn;
        }
        mRowVersionColumn = base.GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }

    public DataColumn DefaultPrincipleShortCodeColumn {
      get {
        if ((object)(mDefaultPrincipleShortCodeColumn) != null) {
          return mDefaultPrincipleShortCodeColumn;
        }
        mDefaultPrincipleShortCodeColumn = base.GetColumn("DefaultPrincipleShortCode", true);
        return mDefaultPrincipleShortCodeColumn;
      }
    }

    public DataColumn AuthorisedConsignorNameColumn {
      get {
        if ((object)(mAuthorisedConsignorNameColumn) != null) {
          return mAuthorisedConsignorNameColumn;
        }
        mAuthorisedConsignorNameColumn = base.GetColumn("AuthorisedConsignorName", true);
        return mAuthorisedConsignorNameColumn;
      }
    }

    public DataColumn BusinessContinuityAuthorisationNumberColumn {
      get {
        if ((object)(mBusinessContinuityAuthorisationNumberColumn) != null) {
          return mBusinessContinuityAuthorisationNumberColumn;
        }
        mBusinessContinuityAuthorisationNumberColumn = base.GetColumn("BusinessContinuityAuthorisationNumber", true);
        return mBusinessContinuityAuthorisationNumberColumn;
      }
    }

    /// <summary>
    /// Only the column itself is exposed here. The table does not read, generate or advance the
    /// values stored in it.
    /// </summary>
    public DataColumn NextSerialNumberColumn {
      get {
        if ((object)(mNextSerialNumberColumn) != null) {
          return mNextSerialNumberColumn;
        }
        mNextSerialNumberColumn = base.GetColumn("NextSerialNumber", true);
        return mNextSerialNumberColumn;
      }
    }

    public DataColumn EndSerialNumberColumn {
      get {
        if ((object)(mEndSerialNumberColumn) != null) {
          return mEndSerialNumberColumn;
        }
        mEndSerialNumberColumn = base.GetColumn("EndSerialNumber", true);
        return mEndSerialNumberColumn;
      }
    }

    public DataColumn GuaranteeTypeIDColumn {
      get {
        if ((object)(mGuaranteeTypeIDColumn) != null) {
          return mGuaranteeTypeIDColumn;
        }
        mGuaranteeTypeIDColumn = base.GetColumn("GuaranteeTypeID", true);
        return mGuaranteeTypeIDColumn;
      }
    }

    public DataColumn GuaranteeReferenceColumn {
      get {
        if ((object)(mGuaranteeReferenceColumn) != null) {
          return mGuaranteeReferenceColumn;
        }
        mGuaranteeReferenceColumn = base.GetColumn("GuaranteeReference", true);
        return mGuaranteeReferenceColumn;
      }
    }

    #endregion

    #region Table Mapping
    /// <summary>
    /// A new RdbTableMappingInfo is created on every call. It describes the source owner and table,
    /// the concurrency column, which source columns to select, and an explicit pairing of source
    /// columns to table columns.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var map = new RdbTableMappingInfo(this);
      map.SourceOwnerName = @"Ncts";
      map.SourceTableName = @"NctsProfile";
      // RowVersion is the column used for concurrency checks, and UpdateTableMappingInfo also
      // names it for the increment.
      map.ConcurrencyColumnName = "RowVersion";
      // "*" asks for every source column. Only the columns paired below are then mapped into the
      // table.
      map.SourceColumnNames = "*";

      // Clear the column mapping built by default.
      var mappings = map.TableMapping.ColumnMappings;
      // The default mappings are cleared first so that the pairs added below are the only ones. A
      // pair from the default build therefore cannot sit alongside an explicit pair for the same
      // column.
      mappings.Clear();

          // In each pair, the first argument is the source column name and the second is the table
          // column name. Here the two are the same text, so a value read from source column
          // NctsProfileID lands in column NctsProfileID.
          mappings.Add( "NctsProfileID","NctsProfileID");
          mappings.Add( "DefaultProcedureTypeID","DefaultProcedureTypeID");
          mappings.Add( "ProfileDescription","ProfileDescription");
          mappings.Add( "AuthorisationNumber","AuthorisationNumber");
          mappings.Add( "CustomsOfficeCode","CustomsOfficeCode");
          mappings.Add( "AuthorisedConsignor","AuthorisedConsignor");
          mappings.Add( "AuthorisedConsignee","AuthorisedConsignee");
          mappings.Add( "RepresentativeName","RepresentativeName");
          mappings.Add( "RepresentativeCapacity","RepresentativeCapacity");
          mappings.Add( "AgreedLocationOfGoods","AgreedLocationOfGoods");
          mappings.Add( "AgreedLocationOfGoodsCOde","AgreedLocationOfGoodsCode");
          mappings.Add( "CustomsSubPlace","CustomsSubPlace");
          mappings.Add( "AuthorisedGoodsLocationCode","AuthorisedGoodsLocationCode");
          mappings.Add( "ResultsDays","ResultsDays");
          mappings.Add( "DefaultPackageKind","DefaultPackageKind");
          mappings.Add( "DefaultPackageMarks","DefaultPackageMarks");
          mappings.Add( "SenderTin","SenderTin");
          mappings.Add( "DeclarationPlace","DeclarationPlace");
          mappings.Add( "CreatedBy","CreatedBy");
          mappings.Add( "CreatedOn","CreatedOn");
          mappings.Add( "ModifiedBy","ModifiedBy");
          mappings.Add( "ModifiedOn","ModifiedOn");
          mappings.Add( "TransitArrivalsOnly","TransitArrivalsOnly");
          // The concurrency column is mapped like any other column, so its value is loaded into
          // each row along with the rest of the data.
          mappings.Add( "RowVersion","RowVersion");
          mappings.Add( "DefaultPrincipleShortCode","DefaultPrincipleShortCode");
          mappings.Add( "AuthorisedConsignorName","AuthorisedConsignorName");
          mappings.Add( "BusinessContinuityAuthorisationNumber","BusinessContinuityAuthorisationNumber");
          mappings.Add( "NextSerialNumber","NextSerialNumber");
          mappings.Add( "EndSerialNumber","EndSerialNumber");
          mappings.Add( "GuaranteeTypeID","GuaranteeTypeID");
          mappings.Add( "GuaranteeReference","GuaranteeReference");
      // The returned map pairs 31 columns, one for each column field declared above.
      return map;
    }

    /// <summary>
    /// The base call comes first, then RowVersion's entry is set. In that order, the expression
    /// below is the value left in the map once the base has built it.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
      // The entry is the expression RowVersion+1 rather than a value from the row. A row saved at
      // version 3 therefore leaves version 4, and the next update of that row moves it to 5.
      TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
    }
    #endregion

    #region InitClass, InitVars
    /// <summary>
    /// The base setup runs before the captions are set. Reading each property here also fills its
    /// cached column field, so after this method no further name lookups are needed.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
          // Each caption is set to its column's name. Any display that uses Caption will show the
          // raw column name.
          this.NctsProfileIDColumn.Caption = @"NctsProfileID";
          this.DefaultProcedureTypeIDColumn.Caption = @"DefaultProcedureTypeID";
          this.ProfileDescriptionColumn.Caption = @"ProfileDescription";
          this.AuthorisationNumberColumn.Caption = @"AuthorisationNumber";
          this.CustomsOfficeCodeColumn.Caption = @"CustomsOfficeCode";
          this.AuthorisedConsignorColumn.Caption = @"AuthorisedConsignor";
          this.AuthorisedConsigneeColumn.Caption = @"AuthorisedConsignee";
          this.RepresentativeNameColumn.Caption = @"RepresentativeName";
          this.RepresentativeCapacityColumn.Caption = @"RepresentativeCapacity";
          this.AgreedLocationOfGoodsColumn.Caption = @"AgreedLocationOfGoods";
          this.AgreedLocationOfGoodsCodeColumn.Caption = @"AgreedLocationOfGoodsCOde";
          this.CustomsSubPlaceColumn.Caption = @"CustomsSubPlace";
          this.AuthorisedGoodsLocationCodeColumn.Caption = @"AuthorisedGoodsLocationCode";
          this.ResultsDaysColumn.Caption = @"ResultsDays";
          this.DefaultPackageKindColumn.Caption = @"DefaultPackageKind";
          this.DefaultPackageMarksColumn.Caption = @"DefaultPackageMarks";
          this.SenderTinColumn.Caption = @"SenderTin";
          this.DeclarationPlaceColumn.Caption = @"DeclarationPlace";
          this.CreatedByColumn.Caption = @"CreatedBy";
          this.CreatedOnColumn.Caption = @"CreatedOn";
          this.ModifiedByColumn.Caption = @"ModifiedBy";
          this.ModifiedOnColumn.Caption = @"ModifiedOn";
          this.TransitArrivalsOnlyColumn.Caption = @"TransitArrivalsOnly";
          this.RowVersionColumn.Caption = @"RowVersion";
          this.DefaultPrincipleShortCodeColumn.Caption = @"DefaultPrincipleShortCode";
          this.AuthorisedConsignorNameColumn.Caption = @"AuthorisedConsignorName";
          this.BusinessContinuityAuthorisationNumberColumn.Caption = @"BusinessContinuityAuthorisationNumber";
          this.NextSerialNumberColumn.Caption = @"NextSerialNumber"; 
          this.EndSerialNumberColumn.Caption = @"EndSerialNumber"; 
          this.GuaranteeTypeIDColumn.Caption = @"GuaranteeTypeID"; 
          // GuaranteeReference is the last of the 31 columns given a caption, which matches the 31
          // columns paired in CreateTableMappingInfo.
          this.GuaranteeReferenceColumn.Caption = @"GuaranteeReference"; 
    }
    #endregion
  }
}
