using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel {
  /// <summary>
  /// The DataTable for Country.  It holds all the DataColumns for the
  /// Country DataTable, and creates the <see cref="Country"/> rows.
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class CountryDataTable : CyretixBusinessObjectDataTable, IRdbTable {
    private DataColumn mCountryIDColumn;
    private DataColumn mCountryNameColumn;
    private DataColumn mIsoCodeColumn;
    private DataColumn mCreatedOnColumn;
    private DataColumn mCreatedByIDColumn;
    private DataColumn mModifiedOnColumn;
    private DataColumn mModifiedByIDColumn;
    private DataColumn mRowVersionColumn;

    /// <summary>
    /// Standard constructor.
    /// </summary>
    public CountryDataTable( ) {
    }

    #region Construction and Serialization Infrastructure

    /// <summary>Protected constructor used in deserialization.</summary>
    /// <param name="pInfo">The object containing the serialized data.</param>
    /// <param name="pContext">The source of the deserialized stream.</param>
    /// <remarks>This constructor is required for binary serialization.</remarks>
    protected CountryDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
    }

    #endregion

    #region New Row Infrastructure

    /// <summary>
    /// This DataTable is factory for its row objects.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
        return new Country(pRowBuilder);
    }

    /// <summary>
    /// This method is used internally by FensaFen and is not intended for public use.
    /// </summary>
    protected override Type GetRowType() {
        return typeof(Country);
    }

    #endregion

    #region Entity DataSource Info

    /// <summary>
    /// The data source key associated with this DataTable. This value is read-only.
    /// </summary>
    public override string DataSourceKeyName {
      get { return "default"; }
    }

    #endregion

    #region DataColumn Property Declarations
    /// <summary>
    /// Gets the DataColumn for CountryID.
    /// </summary>
    public DataColumn CountryIDColumn {
      get {
        if (mCountryIDColumn != null)
          return mCountryIDColumn;
    
        mCountryIDColumn = GetColumn("CountryID", true);
        return mCountryIDColumn;
      }
    }

    /// <summary>
    /// Gets the DataColumn for CountryName.
    /// </summary>
    public DataColumn CountryNameColumn {
      get {
        if (mCountryNameColumn != null)
          return mCountryNameColumn;
    
        mCountryNameColumn = GetColumn("CountryName", true);
        return mCountryNameColumn;
      }
    }

    /// <summary>
    /// Gets the DataColumn for IsoCode.
    /// </summary>
    public DataColumn IsoCodeColumn {
      get {
        if (mIsoCodeColumn != null)
          return mIsoCodeColumn;
    
        mIsoCodeColumn = GetColumn("IsoCode", true);
        return mIsoCodeColumn;
      }
    }

    /// <summary>
    /// Gets the DataColumn for CreatedOn.
    /// </summary>
    public DataColumn CreatedOnColumn {
      get {
        if (mCreatedOnColumn != null)
          return mCreatedOnColumn;
    
        mCreatedOnColumn = GetColumn("CreatedOn", true);
        return mCreatedOnColumn;
      }
    }

    /// <summary>
    /// Gets the DataColumn for CreatedByID.
    /// </summary>
    public DataColumn CreatedByIDColumn {
      get {
        if (mCreatedByIDColumn != null)
          return mCreatedByIDColumn;
    
        mCreatedByIDColumn = GetColumn("CreatedByID", true);
        return mCreatedByIDColumn;
      }
    }

    /// <summary>
    /// Gets the DataColumn for ModifiedOn.
    /// </summary>
    public DataColumn ModifiedOnColumn {
      get {
        if (mModifiedOnColumn != null)
          return mModifiedOnColumn;
    
        mModifiedOnColumn = GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      }
    }

    /// <summary>
    /// Gets the DataColumn for ModifiedByID.
    /// </summary>
    public DataColumn ModifiedByIDColumn {
      get {
        if (mModifiedByIDColumn != null)
          return mModifiedByIDColumn;
    
        mModifiedByIDColumn = GetColumn("ModifiedByID", true);
        return mModifiedByIDColumn;
      }
    }

    /// <summary>
    /// Gets the DataColumn for RowVersion.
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

    #region Public/Protected Methods
    #region CreateTableMappingInfo, UpdateTableMappingInfo

    /// <summary>
    /// This method is used internally by FensaFen and is not intended for public use.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var mapping = new RdbTableMappingInfo(this) {
        SourceOwnerName = "System",
        SourceTableName = "Country"
      };
      mapping.ConcurrencyColumnName = "RowVersion";
      mapping.SourceColumnNames = "*";
      var colMappings = mapping.TableMapping.ColumnMappings;
      colMappings.Clear();
      colMappings.Add("CountryID", "CountryID");
      colMappings.Add("CountryName", "CountryName");
      colMappings.Add("IsoCode", "IsoCode");
      colMappings.Add("CreatedOn", "CreatedOn");
      colMappings.Add("CreatedByID", "CreatedByID");
      colMappings.Add("ModifiedOn", "ModifiedOn");
      colMappings.Add("ModifiedByID", "ModifiedByID");
      colMappings.Add("RowVersion", "RowVersion");
      return mapping;
    }

    /// <summary>
    /// This method is used internally by FensaFen and is not intended for public use.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    #endregion

    #region InitColumnProperties

    /// <summary>
    /// This method is used internally by FensaFen and is not intended for public use.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      this.CountryIDColumn.Caption = "CountryID";
      this.CountryNameColumn.Caption = "CountryName";
      this.IsoCodeColumn.Caption = "IsoCode";
      this.CreatedOnColumn.Caption = "CreatedOn";
      this.CreatedByIDColumn.Caption = "CreatedByID";
      this.ModifiedOnColumn.Caption = "ModifiedOn";
      this.ModifiedByIDColumn.Caption = "ModifiedByID";
      this.RowVersionColumn.Caption = "RowVersion";
    }

    #endregion

    #endregion
  }
}
