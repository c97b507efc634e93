/*
 * Defines the data table that holds NctsProfileGuarantee rows and maps them to the
 * Ncts.NctsProfileGuarantee source table. Row creation goes through NewRowFromBuilder, which uses
 * the row class's builder constructor; the row's own Create method then fills in the owning
 * profile and creation stamp. Column accessors look up each column by name on first use and keep
 * it in a field for later calls. The mapping methods pair every table column with a source column
 * of the same name, use RowVersion as the concurrency column, and set RowVersion to RowVersion+1
 * in the update map.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using CYRETIX.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
  /// <summary>
  /// Kept out of designer property browsing by the attribute; the serializable attribute goes with
  /// the protected deserialization constructor below.
  /// </summary>
  [Serializable()]
  [BindingBrowsableAttribute(false)]
  public class NctsProfileGuaranteeDataTable : CyretixBusinessObjectDataTable, IRdbTable
  {
    #region DataColumn members
    /// <summary>
    /// Cache fields for the column properties below; each starts null and is set the first time its
    /// property is read.
    /// </summary>
    private DataColumn mNctsProfileGuaranteeIDColumn;
    private DataColumn mNctsProfileIDColumn;
    private DataColumn mGuaranteeTypeColumn;
    private DataColumn mGuaranteeReferenceNumberColumn;
    private DataColumn mGuaranteeReferenceAccessCodeColumn;
    private DataColumn mIsGuaranteeValidityLimitationEcColumn;
    private DataColumn mGuaranteeValidityLimitationNonEcColumn;
    private DataColumn mCreatedByColumn;
    private DataColumn mCreatedOnColumn;
    private DataColumn mModifiedByColumn;
    private DataColumn mModifiedOnColumn;
    private DataColumn mRowVersionColumn;
    #endregion

    #region Constructors
    /// <summary>
    /// Required default constructor
    /// </summary>
    public NctsProfileGuaranteeDataTable() : base()
    {
    }

    /// <summary>
    /// Deserialization constructor
    /// </summary>
    protected NctsProfileGuaranteeDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext)
    {
    }
    #endregion

    #region DataRow factory methods
    /// <summary>
    /// Creates a new data row for the specified data row builder
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
    {
      // Uses the public builder constructor of NctsProfileGuarantee, since its parameterless
      // constructor is private; rows therefore come from this table rather than from direct
      // construction.
      return new NctsProfileGuarantee(pRowBuilder);
    }

    /// <summary>
    /// Returns the .NET type that is created by this DataTable.
    /// </summary>
    protected override Type GetRowType()
    {
      // Must name the same type that NewRowFromBuilder creates, so the table and the rows it
      // builds agree on the row class.
      return typeof(NctsProfileGuarantee);
    }
    #endregion

    #region properties
    /// <summary>
    /// Name used to identify the prototype data source to use as a default for saves etc.
    /// </summary>
    public override string DataSourceKeyName
    {
      get
      {
        // Every instance returns the same fixed key, so all guarantee tables resolve to one data
        // source.
        return "default";
      }
    }

    /// <summary>DataColumn for the NctsProfileGuaranteeID property.</summary>
    public DataColumn NctsProfileGuaranteeIDColumn
    {
      get
      {
        // The first read looks the column up by name through GetColumn and stores it; later reads
        // return the stored column. If GetColumn returns null, nothing is stored, so the next read
        // looks it up again. The other column properties follow the same pattern.
        if (mNctsProfileGuaranteeIDColumn != null) return mNctsProfileGuaranteeIDColumn;
        mNctsProfileGuaranteeIDColumn = GetColumn("NctsProfileGuaranteeID", true);
        return mNctsProfileGuaranteeIDColumn;
      }
    }

    /// <summary>DataColumn for the NctsProfileID property.</summary>
    public DataColumn NctsProfileIDColumn
    {
      get
      {
        if (mNctsProfileIDColumn != null) return mNctsProfileIDColumn;
        mNctsProfileIDColumn = GetColumn("NctsProfileID", true);
        return mNctsProfileIDColumn;
      }
    }

    /// <summary>DataColumn for the GuaranteeType property.</summary>
    public DataColumn GuaranteeTypeColumn
    {
      get
      {
        if (mGuaranteeTypeColumn != null) return mGuaranteeTypeColumn;
        mGuaranteeTypeColumn = GetColumn("GuaranteeType", true);
        return mGuaranteeTypeColumn;
      }
    }

    /// <summary>DataColumn for the GuaranteeReferenceNumber property.</summary>
    public DataColumn GuaranteeReferenceNumberColumn
    {
      get
      {
        if (mGuaranteeReferenceNumberColumn != null) return mGuaranteeReferenceNumberColumn;
        mGuaranteeReferenceNumberColumn = GetColumn("GuaranteeReferenceNumber", true);
        return mGuaranteeReferenceNumberColumn;
      }
    }

    /// <summary>DataColumn for the GuaranteeReferenceAccessCode property.</summary>
    public DataColumn GuaranteeReferenceAccessCodeColumn
    {
      get
      {
        if (mGuaranteeReferenceAccessCodeColumn != null) return mGuaranteeReferenceAccessCodeColumn;
        mGuaranteeReferenceAccessCodeColumn = GetColumn("GuaranteeReferenceAccessCode", true);
        return mGuaranteeReferenceAccessCodeColumn;
      }
    }

    /// <summary>DataColumn for the IsGuaranteeValidityLimitationEc property.</summary>
    public DataColumn IsGuaranteeValidityLimitationEcColumn
    {
      get
      {
        if (mIsGuaranteeValidityLimitationEcColumn != null) return mIsGuaranteeValidityLimitationEcColumn;
        mIsGuaranteeValidityLimitationEcColumn = GetColumn("IsGuaranteeValidityLimitationEc", true);
        return mIsGuaranteeValidityLimitationEcColumn;
      }
    }

    /// <summary>DataColumn for the GuaranteeValidityLimitationNonEc property.</summary>
    public DataColumn GuaranteeValidityLimitationNonEcColumn
    {
      get
      {
        if (mGuaranteeValidityLimitationNonEcColumn != null) return mGuaranteeValidityLimitationNonEcColumn;
        mGuaranteeValidityLimitationNonEcColumn = GetColumn("GuaranteeValidityLimitationNonEc", true);
        return mGuaranteeValidityLimitationNonEcColumn;
      }
    }

    /// <summary>DataColumn for the CreatedBy property.</summary>
    public DataColumn CreatedByColumn
    {
      get
      {
        if (mCreatedByColumn != null) return mCreatedByColumn;
        mCreatedByColumn = GetColumn("CreatedBy", true);
        return mCreatedByColumn;
      }
    }

    /// <summary>DataColumn for the CreatedOn property.</summary>
    public DataColumn CreatedOnColumn
    {
      get
      {
        if (mCreatedOnColumn != null) return mCreatedOnColumn;
        mCreatedOnColumn = GetColumn("CreatedOn", true);
        return mCreatedOnColumn;
      }
    }

    /// <summary>DataColumn for the ModifiedBy property.</summary>
    public DataColumn ModifiedByColumn
    {
      get
      {
        if (mModifiedByColumn != null) return mModifiedByColumn;
        mModifiedByColumn = GetColumn("ModifiedBy", true);
        return mModifiedByColumn;
      }
    }

    /// <summary>DataColumn for the ModifiedOn property.</summary>
    public DataColumn ModifiedOnColumn
    {
      get
      {
        if (mModifiedOnColumn != null) return mModifiedOnColumn;
        mModifiedOnColumn = GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      }
    }

    /// <summary>DataColumn for the RowVersion property.</summary>
    public DataColumn RowVersionColumn
    {
      get
      {
        if (mRowVersionColumn != null) return mRowVersionColumn;
        mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }
    #endregion

    #region methods
    /// <summary>
    /// Creates a TableMappingInfo instance that describes the default mappings
    /// between the entities in an EntityList instance and database table for this instance.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo()
    {
      // The mapping is built against this table instance, so it describes exactly the columns this
      // table defines.
      var tableMappingInfo = new RdbTableMappingInfo(this);
      tableMappingInfo.SourceOwnerName = "Ncts";
      tableMappingInfo.SourceTableName = "NctsProfileGuarantee";
      // Names RowVersion as the column used for concurrency checks on save; UpdateTableMappingInfo
      // sets how this column's value changes on update.
      tableMappingInfo.ConcurrencyColumnName = "RowVersion";
      // The source column list is given as "*" rather than as a list of names; the explicit
      // mappings below decide how each column pairs up.
      tableMappingInfo.SourceColumnNames = "*";
      
      var DataColumnMappingCollection = tableMappingInfo.TableMapping.ColumnMappings;
      // Clears any mappings already on the collection before adding the twelve pairs below, so
      // only these one-to-one name pairs remain. Adding a table column without a matching line
      // here leaves it unmapped.
      DataColumnMappingCollection.Clear();
      DataColumnMappingCollection.Add("NctsProfileGuaranteeID", "NctsProfileGuaranteeID");
      DataColumnMappingCollection.Add("NctsProfileID", "NctsProfileID");
      DataColumnMappingCollection.Add("GuaranteeType", "GuaranteeType");
      DataColumnMappingCollection.Add("GuaranteeReferenceNumber", "GuaranteeReferenceNumber");
      DataColumnMappingCollection.Add("GuaranteeReferenceAccessCode", "GuaranteeReferenceAccessCode");
      DataColumnMappingCollection.Add("IsGuaranteeValidityLimitationEc", "IsGuaranteeValidityLimitationEc");
      DataColumnMappingCollection.Add("GuaranteeValidityLimitationNonEc", "GuaranteeValidityLimitationNonEc");
      DataColumnMappingCollection.Add("CreatedBy", "CreatedBy");
      DataColumnMappingCollection.Add("CreatedOn", "CreatedOn");
      DataColumnMappingCollection.Add("ModifiedBy", "ModifiedBy");
      DataColumnMappingCollection.Add("ModifiedOn", "ModifiedOn");
      DataColumnMappingCollection.Add("RowVersion", "RowVersion");

      // Returns the mapping unchanged after the twelve mappings are added; the update rule for
      // RowVersion is applied later in UpdateTableMappingInfo.
      return tableMappingInfo;
    }

    protected override void UpdateTableMappingInfo()
    {
      // Runs the base update first, so the RowVersion entry set on the next line sits on top of
      // the map the base prepares.
      base.UpdateTableMappingInfo();
      // In the update map, RowVersion is written from the expression RowVersion+1 instead of a
      // value from the row. For example, a row read with version 7 is stored as 8, so a later save
      // that still holds 7 no longer matches the concurrency column.
      TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
    }

    public override void InitColumnProperties()
    {
      // Base initialisation runs first, then each caption is set to the column's own name.
      base.InitColumnProperties();

      // Reading each column property here also fills its cache field, so all twelve columns are
      // looked up once during initialisation.
      NctsProfileGuaranteeIDColumn.Caption = "NctsProfileGuaranteeID";
      NctsProfileIDColumn.Caption = "NctsProfileID";
      GuaranteeTypeColumn.Caption = "GuaranteeType";
      GuaranteeReferenceNumberColumn.Caption = "GuaranteeReferenceNumber";
      GuaranteeReferenceAccessCodeColumn.Caption = "GuaranteeReferenceAccessCode";
      IsGuaranteeValidityLimitationEcColumn.Caption = "IsGuaranteeValidityLimitationEc";
      GuaranteeValidityLimitationNonEcColumn.Caption = "GuaranteeValidityLimitationNonEc";
      CreatedByColumn.Caption = "CreatedBy";
      CreatedOnColumn.Caption = "CreatedOn";
      ModifiedByColumn.Caption = "ModifiedBy";
      ModifiedOnColumn.Caption = "ModifiedOn";
      RowVersionColumn.Caption = "RowVersion";
    }
    #endregion
  }
}
