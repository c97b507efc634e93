using System;
using System.ComponentModel;
using System.Data;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Serialization;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// <summary>
  /// The proof of delivery recorded for an <see cref="ErtsDelivery"/>.
  /// </summary>
  [global::System.Serializable]  
  public sealed class ErtsProofOfDelivery : ErtsProofOfDeliveryDataRow
  {
    /// <summary>
    /// Needed for internal serialization. Do not use.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    private ErtsProofOfDelivery () : this(null) { }
    /// <summary>
    /// Instantiates an instance of this class given a .NET DataRowBuilder instance.
    /// </summary>
    /// <param name="pRowBuilder">A .NET instance of DataRowBuilder</param>
    public ErtsProofOfDelivery(global::System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    #region Factory Method
    internal static ErtsProofOfDelivery Create (ErtsDelivery delivery)
    {
      var proofOfDelivery = Create<ErtsProofOfDelivery>(delivery.PersistenceManager);
      proofOfDelivery.ErtsDelivery = delivery;
      return proofOfDelivery;
    }
    #endregion

    public bool IsEmpty()
    {
        return string.IsNullOrEmpty(Name) &&
            string.IsNullOrEmpty(IdentificationReference) &&
            string.IsNullOrEmpty(Company) &&
            string.IsNullOrEmpty(VehicleRegistration) &&
            string.IsNullOrEmpty(CollectionNoteReference) &&
            (IdentificationReferenceType.IsNullEntity);
    }
  }

  /// <summary>
  /// Class representing the underlying DataTable for the <see cref="ErtsProofOfDelivery"/> class. This table contains a strongly-typed accessor for each of the TDataColumn properties. 
  /// </summary>
  [global::System.Serializable]                                                                                                            
  [global::FensaFen.Util.BindingBrowsable(false)]
  public class ErtsProofOfDeliveryDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
  {  
    #region Column Caches
      private DataColumn mErtsProofOfDeliveryIDColumn; 
      private DataColumn mErtsDeliveryIDColumn; 
      private DataColumn mIdentificationReferenceTypeIDColumn; 
      private DataColumn mNameColumn; 
      private DataColumn mCompanyColumn; 
      private DataColumn mVehicleRegistrationColumn; 
      private DataColumn mCollectionNoteReferenceColumn; 
      private DataColumn mIdentificationReferenceColumn; 
      private DataColumn mNotesColumn; 
      private DataColumn mCreatedOnColumn; 
      private DataColumn mCreatedByColumn; 
      private DataColumn mModifiedOnColumn; 
      private DataColumn mModifiedByColumn; 
      private DataColumn mRowVersionColumn; 
    #endregion
    
    #region Constructors
    /// <summary>
    /// Needed for internal serialization. Do not use.
    /// </summary>
    public ErtsProofOfDeliveryDataTable ()  { } 
    /// <summary>
    /// Needed for internal serialization. Do not use.
    /// </summary>
    protected ErtsProofOfDeliveryDataTable (SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

    #endregion
    
    #region Conversion Support
    /// <summary>
    /// This method is for internal use only and is used internally by the FensaFen framework.
    /// </summary>    
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
    {
      return new ErtsProofOfDelivery(pRowBuilder);
    }

    /// <summary>
    /// This method is for internal use only and is used internally by the FensaFen framework.
    /// </summary>    
    protected override System.Type GetRowType()
    {
      return typeof(ErtsProofOfDelivery);  
    }

    /// <summary>
    /// This property is for internal use and should not be used directly - it may be changed or removed in future versions.
    /// </summary>
    public override string DataSourceKeyName
    {
        get { return "default"; } 
    }
    #endregion DataSourceKeyName
    
    #region Columns
        /// <summary>
        /// Gets the underlying DataColumn for ErtsProofOfDeliveryID.
        /// </summary>
    public DataColumn ErtsProofOfDeliveryIDColumn
      { get {
        if (mErtsProofOfDeliveryIDColumn != null) return mErtsProofOfDeliveryIDColumn;
        mErtsProofOfDeliveryIDColumn = GetColumn("ErtsProofOfDeliveryID", true);
        return mErtsProofOfDeliveryIDColumn;
      } }

        /// <summary>
        /// Gets the underlying DataColumn for ErtsDeliveryID.
        /// </summary>
    public DataColumn ErtsDeliveryIDColumn
      { get {
        if (mErtsDeliveryIDColumn != null) return mErtsDeliveryIDColumn;
        mErtsDeliveryIDColumn = GetColumn("ErtsDeliveryID", true);
        return mErtsDeliveryIDColumn;
      } }

        /// <summary>
        /// Gets the underlying DataColumn for IdentificationReferenceTypeID.
        /// </summary>
    public DataColumn IdentificationReferenceTypeIDColumn
      { get {
        if (mIdentificationReferenceTypeIDColumn != null) return mIdentificationReferenceTypeIDColumn;
        mIdentificationReferenceTypeIDColumn = GetColumn("IdentificationReferenceTypeID", true);
        return mIdentificationReferenceTypeIDColumn;
      } }

        /// <summary>
        /// Gets the underlying DataColumn for Name.
        /// </summary>
    public DataColumn NameColumn
      { get {
        if (mNameColumn != null) return mNameColumn;
        mNameColumn = GetColumn("Name", true);
        return mNameColumn;
      } }

        /// <summary>
        /// Gets the underlying DataColumn for Company.
        /// </summary>
    public DataColumn CompanyColumn
      { get {
        if (mCompanyColumn != null) return mCompanyColumn;
        mCompanyColumn = GetColumn("Company", true);
        return mCompanyColumn;
      } }

        /// <summary>
        /// Gets the underlying DataColumn for VehicleRegistration.
        /// </summary>
    public DataColumn VehicleRegistrationColumn
      { get {
        if (mVehicleRegistrationColumn != null) return mVehicleRegistrationColumn;
        mVehicleRegistrationColumn = GetColumn("VehicleRegistration", true);
        return mVehicleRegistrationColumn;
      } }

        /// <summary>
        /// Gets the underlying DataColumn for CollectionNoteReference.
        /// </summary>
    public DataColumn CollectionNoteReferenceColumn
      { get {
        if (mCollectionNoteReferenceColumn != null) return mCollectionNoteReferenceColumn;
        mCollectionNoteReferenceColumn = GetColumn("CollectionNoteReference", true);
        return mCollectionNoteReferenceColumn;
      } }

        /// <summary>
        /// Gets the underlying DataColumn for IdentificationReference.
        /// </summary>
    public DataColumn IdentificationReferenceColumn
      { get {
        if (mIdentificationReferenceColumn != null) return mIdentificationReferenceColumn;
        mIdentificationReferenceColumn = GetColumn("IdentificationReference", true);
        return mIdentificationReferenceColumn;
      } }

        /// <summary>
        /// Gets the underlying DataColumn for Notes.
        /// </summary>
    public DataColumn NotesColumn
      { get {
        if (mNotesColumn != null) return mNotesColumn;
        mNotesColumn = GetColumn("Notes", true);
        return mNotesColumn;
      } }

        /// <summary>
        /// Gets the underlying DataColumn for CreatedOn.
        /// </summary>
    public DataColumn CreatedOnColumn
      { get {
        if (mCreatedOnColumn != null) return mCreatedOnColumn;
        mCreatedOnColumn = GetColumn("CreatedOn", true);
        return mCreatedOnColumn;
      } }

        /// <summary>
        /// Gets the underlying DataColumn for CreatedBy.
        /// </summary>
    public DataColumn CreatedByColumn
      { get {
        if (mCreatedByColumn != null) return mCreatedByColumn;
        mCreatedByColumn = GetColumn("CreatedBy", true);
        return mCreatedByColumn;
      } }

        /// <summary>
        /// Gets the underlying DataColumn for ModifiedOn.
        /// </summary>
    public DataColumn ModifiedOnColumn
      { get {
        if (mModifiedOnColumn != null) return mModifiedOnColumn;
        mModifiedOnColumn = GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      } }

        /// <summary>
        /// Gets the underlying DataColumn for ModifiedBy.
        /// </summary>
    public DataColumn ModifiedByColumn
      { get {
        if (mModifiedByColumn != null) return mModifiedByColumn;
        mModifiedByColumn = GetColumn("ModifiedBy", true);
        return mModifiedByColumn;
      } }

        /// <summary>
        /// Gets the underlying DataColumn for RowVersion.
        /// </summary>
    public DataColumn RowVersionColumn
      { get {
        if (mRowVersionColumn != null) return mRowVersionColumn;
        mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      } }

    #endregion Columns
    
    #region CreateTableMappingInfo
    /// <summary>
    /// This method is for internal use only and is used internally by the FensaFen framework.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() 
    {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Dormelio";
      info.SourceTableName = "ErtsProofOfDelivery";
      info.ConcurrencyColumnName = "RowVersion";
      info.SourceColumnNames = "*";
      
      var pMap = info.TableMapping.ColumnMappings;
      
      pMap.Clear();
      pMap.Add("ErtsProofOfDeliveryID", "ErtsProofOfDeliveryID");
      pMap.Add("ErtsDeliveryID", "ErtsDeliveryID");
      pMap.Add("IdentificationReferenceTypeID", "IdentificationReferenceTypeID");
      pMap.Add("Name", "Name");
      pMap.Add("Company", "Company");
      pMap.Add("VehicleRegistration", "VehicleRegistration");
      pMap.Add("CollectionNoteReference", "CollectionNoteReference");
      pMap.Add("IdentificationReference", "IdentificationReference");
      pMap.Add("Notes", "Notes");
      pMap.Add("CreatedOn", "CreatedOn");
      pMap.Add("CreatedBy", "CreatedBy");
      pMap.Add("ModifiedOn", "ModifiedOn");
      pMap.Add("ModifiedBy", "ModifiedBy");
      pMap.Add("RowVersion", "RowVersion");
      return info;
    }

    /// <summary>
    /// This method is for internal use and should not be used directly - it may be changed or removed in future versions.
    /// </summary>
    protected override void UpdateTableMappingInfo()       
    {
      base.UpdateTableMappingInfo();
      TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
    }
    #endregion
    
    #region InitColumnProperties
    /// <summary>
    /// This method is for internal use and should not be used directly - it may be changed or removed in future versions.
    /// </summary>    
    public override void InitColumnProperties() 
    {
      base.InitColumnProperties();
          this.ErtsProofOfDeliveryIDColumn.Caption = "ErtsProofOfDeliveryID";
          this.ErtsDeliveryIDColumn.Caption = "ErtsDeliveryID";
          this.IdentificationReferenceTypeIDColumn.Caption = "IdentificationReferenceTypeID";
          this.NameColumn.Caption = "Name";
          this.CompanyColumn.Caption = "Company";
          this.VehicleRegistrationColumn.Caption = "VehicleRegistration";
          this.CollectionNoteReferenceColumn.Caption = "CollectionNoteReference";
          this.IdentificationReferenceColumn.Caption = "IdentificationReference";
          this.NotesColumn.Caption = "Notes";
          this.CreatedOnColumn.Caption = "CreatedOn";
          this.CreatedByColumn.Caption = "CreatedBy";
          this.ModifiedOnColumn.Caption = "ModifiedOn";
          this.ModifiedByColumn.Caption = "ModifiedBy";
          this.RowVersionColumn.Caption = "RowVersion";
    }
    #endregion
  }
}
