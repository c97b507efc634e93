using System;
using System.Data;
using System.Runtime.Serialization;
using System.Linq;
using System.Linq.Expressions;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;


namespace CYRETIX.Sequoia.BusinessObjectModel
{
  ///<summary>
  /// There are no comments for NctsProfile in the schema.
  ///</summary>
  [Serializable]
  public sealed class NctsProfile : NctsProfileDataRow
  {

    #region Constructors
    /// <summary>
    /// Constructs a new <see cref="NctsProfile" />.
    /// </summary>
    NctsProfile () : this((DataRowBuilder) null) { }

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be used directly from your code.
    /// </summary>
    public NctsProfile (DataRowBuilder pRowBuilder) : base(pRowBuilder){} 

    #endregion


    #region ToString

    public override string ToString()
    {
      return ProfileDescription;
    }

    #endregion
  }
}


namespace CYRETIX.Sequoia.BusinessObjectModel
{
  ///<summary>
  /// Represents the strongly named DataTable class.
  ///</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class NctsProfileDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
  {
    #region Columns

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mNctsProfileIDColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mDefaultProcedureTypeIDColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mProfileDescriptionColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mAuthorisationNumberColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mCustomsOfficeCodeColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mAuthorisedConsignorColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mAuthorisedConsigneeColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mRepresentativeNameColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mRepresentativeCapacityColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mAgreedLocationOfGoodsColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mAgreedLocationOfGoodsCodeColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mCustomsSubPlaceColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mAuthorisedGoodsLocationCodeColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mResultsDaysColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mDefaultPackageKindColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mDefaultPackageMarksColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mSenderTinColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mDeclarationPlaceColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mCreatedByColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mCreatedOnColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mModifiedByColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mModifiedOnColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mTransitArrivalsOnlyColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mRowVersionColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mDefaultPrincipleShortCodeColumn;

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    private DataColumn mGuaranteeTypeIDColumn;

    #endregion


    #region Constructors

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    public NctsProfileDataTable ()
    {
    }

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    protected NctsProfileDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext)
    {
    }


    #endregion


    #region NewRow Methods

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    protected override DataRow NewRowFromBuilder (DataRowBuilder pRowBuilder)
    {
      return new NctsProfile(pRowBuilder);
    }

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    protected override Type GetRowType()
    {
      return typeof(NctsProfile);
    }

    #endregion

    #region Datasource Methods

    /// <summary>
    /// The name of the default datasource key as defined in the application config file.
    /// </summary>
    public override string DataSourceKeyName
    {
      get { return "default"; }
    }

    #endregion

    #region Column Properties

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "NctsProfileID" field.
    /// </summary>
    public DataColumn NctsProfileIDColumn
    {
      get
      {
        if (mNctsProfileIDColumn != null) return mNctsProfileIDColumn;
        mNctsProfileIDColumn = base.GetColumn("NctsProfileID", true);
        return mNctsProfileIDColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "DefaultProcedureTypeID" field.
    /// </summary>
    public DataColumn DefaultProcedureTypeIDColumn
    {
      get
      {
        if (mDefaultProcedureTypeIDColumn != null) return mDefaultProcedureTypeIDColumn;
        mDefaultProcedureTypeIDColumn = base.GetColumn("DefaultProcedureTypeID", true);
        return mDefaultProcedureTypeIDColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "ProfileDescription" field.
    /// </summary>
    public DataColumn ProfileDescriptionColumn
    {
      get
      {
        if (mProfileDescriptionColumn != null) return mProfileDescriptionColumn;
        mProfileDescriptionColumn = base.GetColumn("ProfileDescription", true);
        return mProfileDescriptionColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "AuthorisationNumber" field.
    /// </summary>
    public DataColumn AuthorisationNumberColumn
    {
      get
      {
        if (mAuthorisationNumberColumn != null) return mAuthorisationNumberColumn;
        mAuthorisationNumberColumn = base.GetColumn("AuthorisationNumber", true);
        return mAuthorisationNumberColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "CustomsOfficeCode" field.
    /// </summary>
    public DataColumn CustomsOfficeCodeColumn
    {
      get
      {
        if (mCustomsOfficeCodeColumn != null) return mCustomsOfficeCodeColumn;
        mCustomsOfficeCodeColumn = base.GetColumn("CustomsOfficeCode", true);
        return mCustomsOfficeCodeColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "AuthorisedConsignor" field.
    /// </summary>
    public DataColumn AuthorisedConsignorColumn
    {
      get
      {
        if (mAuthorisedConsignorColumn != null) return mAuthorisedConsignorColumn;
        mAuthorisedConsignorColumn = base.GetColumn("AuthorisedConsignor", true);
        return mAuthorisedConsignorColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "AuthorisedConsignee" field.
    /// </summary>
    public DataColumn AuthorisedConsigneeColumn
    {
      get
      {
        if (mAuthorisedConsigneeColumn != null) return mAuthorisedConsigneeColumn;
        mAuthorisedConsigneeColumn = base.GetColumn("AuthorisedConsignee", true);
        return mAuthorisedConsigneeColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "RepresentativeName" field.
    /// </summary>
    public DataColumn RepresentativeNameColumn
    {
      get
      {
        if (mRepresentativeNameColumn != null) return mRepresentativeNameColumn;
        mRepresentativeNameColumn = base.GetColumn("RepresentativeName", true);
        return mRepresentativeNameColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "RepresentativeCapacity" field.
    /// </summary>
    public DataColumn RepresentativeCapacityColumn
    {
      get
      {
        if (mRepresentativeCapacityColumn != null) return mRepresentativeCapacityColumn;
        mRepresentativeCapacityColumn = base.GetColumn("RepresentativeCapacity", true);
        return mRepresentativeCapacityColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "AgreedLocationOfGoods" field.
    /// </summary>
    public DataColumn AgreedLocationOfGoodsColumn
    {
      get
      {
        if (mAgreedLocationOfGoodsColumn != null) return mAgreedLocationOfGoodsColumn;
        mAgreedLocationOfGoodsColumn = base.GetColumn("AgreedLocationOfGoods", true);
        return mAgreedLocationOfGoodsColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "AgreedLocationOfGoodsCode" field.
    /// </summary>
    public DataColumn AgreedLocationOfGoodsCodeColumn
    {
      get
      {
        if (mAgreedLocationOfGoodsCodeColumn != null) return mAgreedLocationOfGoodsCodeColumn;
        mAgreedLocationOfGoodsCodeColumn = base.GetColumn("AgreedLocationOfGoodsCode", true);
        return mAgreedLocationOfGoodsCodeColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "CustomsSubPlace" field.
    /// </summary>
    public DataColumn CustomsSubPlaceColumn
    {
      get
      {
        if (mCustomsSubPlaceColumn != null) return mCustomsSubPlaceColumn;
        mCustomsSubPlaceColumn = base.GetColumn("CustomsSubPlace", true);
        return mCustomsSubPlaceColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "AuthorisedGoodsLocationCode" field.
    /// </summary>
    public DataColumn AuthorisedGoodsLocationCodeColumn
    {
      get
      {
        if (mAuthorisedGoodsLocationCodeColumn != null) return mAuthorisedGoodsLocationCodeColumn;
        mAuthorisedGoodsLocationCodeColumn = base.GetColumn("AuthorisedGoodsLocationCode", true);
        return mAuthorisedGoodsLocationCodeColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "ResultsDays" field.
    /// </summary>
    public DataColumn ResultsDaysColumn
    {
      get
      {
        if (mResultsDaysColumn != null) return mResultsDaysColumn;
        mResultsDaysColumn = base.GetColumn("ResultsDays", true);
        return mResultsDaysColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "DefaultPackageKind" field.
    /// </summary>
    public DataColumn DefaultPackageKindColumn
    {
      get
      {
        if (mDefaultPackageKindColumn != null) return mDefaultPackageKindColumn;
        mDefaultPackageKindColumn = base.GetColumn("DefaultPackageKind", true);
        return mDefaultPackageKindColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "DefaultPackageMarks" field.
    /// </summary>
    public DataColumn DefaultPackageMarksColumn
    {
      get
      {
        if (mDefaultPackageMarksColumn != null) return mDefaultPackageMarksColumn;
        mDefaultPackageMarksColumn = base.GetColumn("DefaultPackageMarks", true);
        return mDefaultPackageMarksColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "SenderTin" field.
    /// </summary>
    public DataColumn SenderTinColumn
    {
      get
      {
        if (mSenderTinColumn != null) return mSenderTinColumn;
        mSenderTinColumn = base.GetColumn("SenderTin", true);
        return mSenderTinColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "DeclarationPlace" field.
    /// </summary>
    public DataColumn DeclarationPlaceColumn
    {
      get
      {
        if (mDeclarationPlaceColumn != null) return mDeclarationPlaceColumn;
        mDeclarationPlaceColumn = base.GetColumn("DeclarationPlace", true);
        return mDeclarationPlaceColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "CreatedBy" field.
    /// </summary>
    public DataColumn CreatedByColumn
    {
      get
      {
        if (mCreatedByColumn != null) return mCreatedByColumn;
        mCreatedByColumn = base.GetColumn("CreatedBy", true);
        return mCreatedByColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "CreatedOn" field.
    /// </summary>
    public DataColumn CreatedOnColumn
    {
      get
      {
        if (mCreatedOnColumn != null) return mCreatedOnColumn;
        mCreatedOnColumn = base.GetColumn("CreatedOn", true);
        return mCreatedOnColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "ModifiedBy" field.
    /// </summary>
    public DataColumn ModifiedByColumn
    {
      get
      {
        if (mModifiedByColumn != null) return mModifiedByColumn;
        mModifiedByColumn = base.GetColumn("ModifiedBy", true);
        return mModifiedByColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "ModifiedOn" field.
    /// </summary>
    public DataColumn ModifiedOnColumn
    {
      get
      {
        if (mModifiedOnColumn != null) return mModifiedOnColumn;
        mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "TransitArrivalsOnly" field.
    /// </summary>
    public DataColumn TransitArrivalsOnlyColumn
    {
      get
      {
        if (mTransitArrivalsOnlyColumn != null) return mTransitArrivalsOnlyColumn;
        mTransitArrivalsOnlyColumn = base.GetColumn("TransitArrivalsOnly", true);
        return mTransitArrivalsOnlyColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "RowVersion" field.
    /// </summary>
    public DataColumn RowVersionColumn
    {
      get
      {
        if (mRowVersionColumn != null) return mRowVersionColumn;
        mRowVersionColumn = base.GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "DefaultPrincipleShortCode" field.
    /// </summary>
    public DataColumn DefaultPrincipleShortCodeColumn
    {
      get
      {
        if (mDefaultPrincipleShortCodeColumn != null) return mDefaultPrincipleShortCodeColumn;
        mDefaultPrincipleShortCodeColumn = base.GetColumn("DefaultPrincipleShortCode", true);
        return mDefaultPrincipleShortCodeColumn;
      }
    }

    /// <summary>
    /// The strongly named <see cref="DataColumn" /> corresponding to the "GuaranteeTypeID" field.
    /// </summary>
    public DataColumn GuaranteeTypeIDColumn
    {
      get
      {
        if (mGuaranteeTypeIDColumn != null) return mGuaranteeTypeIDColumn;
        mGuaranteeTypeIDColumn = base.GetColumn("GuaranteeTypeID", true);
        return mGuaranteeTypeIDColumn;
      }
    }

    #endregion

    #region TableMappingInfo

    /// <summary>
    /// Create table mapping information.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo ()
    {
      var mappingInfo = new RdbTableMappingInfo(this);
      mappingInfo.SourceOwnerName = @"Ncts";
      mappingInfo.SourceTableName = @"NctsProfile";
      mappingInfo.ConcurrencyColumnName = "RowVersion";
      mappingInfo.SourceColumnNames = "*";

      var destMappings = mappingInfo.TableMapping.ColumnMappings;
      destMappings.Clear();
      destMappings.Add("NctsProfileID", "NctsProfileID");         
      destMappings.Add("DefaultProcedureTypeID", "DefaultProcedureTypeID");         
      destMappings.Add("ProfileDescription", "ProfileDescription");         
      destMappings.Add("AuthorisationNumber", "AuthorisationNumber");         
      destMappings.Add("CustomsOfficeCode", "CustomsOfficeCode");         
      destMappings.Add("AuthorisedConsignor", "AuthorisedConsignor");         
      destMappings.Add("AuthorisedConsignee", "AuthorisedConsignee");         
      destMappings.Add("RepresentativeName", "RepresentativeName");         
      destMappings.Add("RepresentativeCapacity", "RepresentativeCapacity");         
      destMappings.Add("AgreedLocationOfGoods", "AgreedLocationOfGoods");         
      destMappings.Add("AgreedLocationOfGoodsCOde", "AgreedLocationOfGoodsCode");         
      destMappings.Add("CustomsSubPlace", "CustomsSubPlace");         
      destMappings.Add("AuthorisedGoodsLocationCode", "AuthorisedGoodsLocationCode");         
      destMappings.Add("ResultsDays", "ResultsDays");         
      destMappings.Add("DefaultPackageKind", "DefaultPackageKind");         
      destMappings.Add("DefaultPackageMarks", "DefaultPackageMarks");         
      destMappings.Add("SenderTin", "SenderTin");         
      destMappings.Add("DeclarationPlace", "DeclarationPlace");         
      destMappings.Add("CreatedBy", "CreatedBy");         
      destMappings.Add("CreatedOn", "CreatedOn");         
      destMappings.Add("ModifiedBy", "ModifiedBy");         
      destMappings.Add("ModifiedOn", "ModifiedOn");         
      destMappings.Add("TransitArrivalsOnly", "TransitArrivalsOnly");         
      destMappings.Add("RowVersion", "RowVersion");         
      destMappings.Add("DefaultPrincipleShortCode", "DefaultPrincipleShortCode");         
      destMappings.Add("GuaranteeTypeID", "GuaranteeTypeID");         

      return mappingInfo;
    }

    /// <summary>
    /// Update table mapping information.
    /// </summary>
    protected override void UpdateTableMappingInfo ()
    {
      base.UpdateTableMappingInfo();
      base.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
    }
    #endregion

    #region EntityColumn Captions

    /// <summary>
    /// This member supports the CYRETIX B/O Model infrastructure, and is not intended to be accessed directly from your code.
    /// </summary>
    public override void InitColumnProperties ()
    {
      base.InitColumnProperties();
      this.NctsProfileIDColumn.Caption = "NctsProfileID";
      this.DefaultProcedureTypeIDColumn.Caption = "DefaultProcedureTypeID";
      this.ProfileDescriptionColumn.Caption = "ProfileDescription";
      this.AuthorisationNumberColumn.Caption = "AuthorisationNumber";
      this.CustomsOfficeCodeColumn.Caption = "CustomsOfficeCode";
      this.AuthorisedConsignorColumn.Caption = "AuthorisedConsignor";
      this.AuthorisedConsigneeColumn.Caption = "AuthorisedConsignee";
      this.RepresentativeNameColumn.Caption = "RepresentativeName";
      this.RepresentativeCapacityColumn.Caption = "RepresentativeCapacity";
      this.AgreedLocationOfGoodsColumn.Caption = "AgreedLocationOfGoods";
      this.AgreedLocationOfGoodsCodeColumn.Caption = "AgreedLocationOfGoodsCOde";
      this.CustomsSubPlaceColumn.Caption = "CustomsSubPlace";
      this.AuthorisedGoodsLocationCodeColumn.Caption = "AuthorisedGoodsLocationCode";
      this.ResultsDaysColumn.Caption = "ResultsDays";
      this.DefaultPackageKindColumn.Caption = "DefaultPackageKind";
      this.DefaultPackageMarksColumn.Caption = "DefaultPackageMarks";
      this.SenderTinColumn.Caption = "SenderTin";
      this.DeclarationPlaceColumn.Caption = "DeclarationPlace";
      this.CreatedByColumn.Caption = "CreatedBy";
      this.CreatedOnColumn.Caption = "CreatedOn";
      this.ModifiedByColumn.Caption = "ModifiedBy";
      this.ModifiedOnColumn.Caption = "ModifiedOn";
      this.TransitArrivalsOnlyColumn.Caption = "TransitArrivalsOnly";
      this.RowVersionColumn.Caption = "RowVersion";
      this.DefaultPrincipleShortCodeColumn.Caption = "DefaultPrincipleShortCode";
      this.GuaranteeTypeIDColumn.Caption = "GuaranteeTypeID";
    }
    #endregion
  }
}
