/*
 * AgentDataTable describes the Agent table to the persistence layer. It maps 23 source columns one
 * to one onto same-named DataColumns, names RowVersion as the concurrency column, and makes every
 * new row an Agent. Each column accessor looks up its DataColumn by name on first use and keeps it
 * in a private field, so later calls skip the lookup. InitColumnProperties then sets every
 * column's caption. Adding a column means adding an accessor, a mapping entry and a caption line,
 * all using the same name string.
 */
using System;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

using FensaFen.Util;
using CYRETIX.Sequoia.Common;



namespace CYRETIX.Sequoia.BusinessObjectModel
{
  [Serializable]
  [BindingBrowsable(false)]
  public class AgentDataTable : CYRETIXBusinessObjectDataTable, 
    IRdbTable
  {

    #region Properties

    #region AgentIDColumn

    /// <summary>
    /// Holds the column after the first successful lookup. A null result from GetColumn is not
    /// stored, so the lookup repeats on the next access.
    /// </summary>
    private DataColumn mAgentIDColumn;
    /// <summary>
    /// Every accessor below follows this pattern: return the cached field if set, otherwise call
    /// GetColumn with the literal column name, store the result and return it. These literals are
    /// the same strings used in CreateTableMappingInfo.
    /// </summary>
    public DataColumn AgentIDColumn
    {
      get
      {
        if (mAgentIDColumn != null)
          return mAgentIDColumn;
        mAgentIDColumn = base.GetColumn("AgentID", true);
        return mAgentIDColumn;
      }
    }

    #endregion

    #region CountryIDColumn

    /// <summary>
    /// Same lazy pattern as AgentIDColumn, keyed by "CountryID".
    /// </summary>
    private DataColumn mCountryIDColumn;
    public DataColumn CountryIDColumn
    {
      get
      {
        if (mCountryIDColumn != null)
          return mCountryIDColumn;
        mCountryIDColumn = base.GetColumn("CountryID", true);
        return mCountryIDColumn;
      }
    }

    #endregion

    #region UnLocationIDColumn

    private DataColumn mUnLocationIDColumn;
    /// <summary>
    /// Same lazy pattern, keyed by "UnLocationID".
    /// </summary>
    public DataColumn UnLocationIDColumn
    {
      get
      {
        if (mUnLocationIDColumn != null)
          return mUnLocationIDColumn;
        mUnLocationIDColumn = base.GetColumn("UnLocationID", true);
        return mUnLocationIDColumn;
      }
    }

    #endregion

    #region CommunityServiceProviderIDColumn

    private DataColumn mCommunityServiceProviderIDColumn;
    /// <summary>
    /// Same lazy pattern, keyed by "CommunityServiceProviderID".
    /// </summary>
    public DataColumn CommunityServiceProviderIDColumn
    {
      get
      {
        if (mCommunityServiceProviderIDColumn != null)
          return mCommunityServiceProviderIDColumn;
        mCommunityServiceProviderIDColumn = base.GetColumn("CommunityServiceProviderID", true);
        return mCommunityServiceProviderIDColumn;
      }
    }

    #endregion

    #region CodeColumn

    private DataColumn mCodeColumn;
    /// <summary>
    /// Same lazy pattern, keyed by "Code", the column whose value Agent's duplicate check and
    /// message code read through the Code property.
    /// </summary>
    public DataColumn CodeColumn
    {
      get
      {
        if (mCodeColumn != null)
          return mCodeColumn;
        mCodeColumn = base.GetColumn("Code", true);
        return mCodeColumn;
      }
    }

    #endregion

    #region AgentNameColumn

    private DataColumn mAgentNameColumn;
    /// <summary>
    /// Same lazy pattern, keyed by "AgentName".
    /// </summary>
    public DataColumn AgentNameColumn
    {
      get
      {
        if (mAgentNameColumn != null)
          return mAgentNameColumn;
        mAgentNameColumn = base.GetColumn("AgentName", true);
        return mAgentNameColumn;
      }
    }

    #endregion

    #region EmailColumn

    private DataColumn mEmailColumn;
    public DataColumn EmailColumn
    {
      get
      {
        if (mEmailColumn != null)
          return mEmailColumn;
        mEmailColumn = base.GetColumn("Email", true);
        return mEmailColumn;
      }
    }

    #endregion

    #region DefaultStatus2Column

    private DataColumn mDefaultStatus2Column;
    /// <summary>
    /// Same lazy pattern, keyed by "DefaultStatus2"; the name string must stay exactly as written
    /// to match the mapping.
    /// </summary>
    public DataColumn DefaultStatus2Column
    {
      get
      {
        if (mDefaultStatus2Column != null)
          return mDefaultStatus2Column;
        mDefaultStatus2Column = base.GetColumn("DefaultStatus2", true);
        return mDefaultStatus2Column;
      }
    }

    #endregion

    #region Street1Column

    private DataColumn mStreet1Column;
    public DataColumn Street1Column
    {
      get
      {
        if (mStreet1Column != null)
          return mStreet1Column;
        mStreet1Column = base.GetColumn("Street1", true);
        return mStreet1Column;
      }
    }

    #endregion

    #region Street2Column

    private DataColumn mStreet2Column;
    public DataColumn Street2Column
    {
      get
      {
        if (mStreet2Column != null)
          return mStreet2Column;
        mStreet2Column = base.GetColumn("Street2", true);
        return mStreet2Column;
      }
    }

    #endregion

    #region Street3Column

    private DataColumn mStreet3Column;
    public DataColumn Street3Column
    {
      get
      {
        if (mStreet3Column != null)
          return mStreet3Column;
        mStreet3Column = base.GetColumn("Street3", true);
        return mStreet3Column;
      }
    }

    #endregion

    #region CityColumn

    private DataColumn mCityColumn;
    public DataColumn CityColumn
    {
      get
      {
        if (mCityColumn != null)
          return mCityColumn;
        mCityColumn = base.GetColumn("City", true);
        return mCityColumn;
      }
    }

    #endregion

    #region StateColumn

    private DataColumn mStateColumn;
    public DataColumn StateColumn
    {
      get
      {
        if (mStateColumn != null)
          return mStateColumn;
        mStateColumn = base.GetColumn("State", true);
        return mStateColumn;
      }
    }

    #endregion

    #region PostCodeColumn

    private DataColumn mPostCodeColumn;
    public DataColumn PostCodeColumn
    {
      get
      {
        if (mPostCodeColumn != null)
          return mPostCodeColumn;
        mPostCodeColumn = base.GetColumn("PostCode", true);
        return mPostCodeColumn;
      }
    }

    #endregion

    #region TelephoneColumn

    private DataColumn mTelephoneColumn;
    public DataColumn TelephoneColumn
    {
      get
      {
        if (mTelephoneColumn != null)
          return mTelephoneColumn;
        mTelephoneColumn = base.GetColumn("Telephone", true);
        return mTelephoneColumn;
      }
    }

    #endregion

    #region FaxColumn

    private DataColumn mFaxColumn;
    public DataColumn FaxColumn
    {
      get
      {
        if (mFaxColumn != null)
          return mFaxColumn;
        mFaxColumn = base.GetColumn("Fax", true);
        return mFaxColumn;
      }
    }

    #endregion

    #region WebsiteColumn

    private DataColumn mWebsiteColumn;
    public DataColumn WebsiteColumn
    {
      get
      {
        if (mWebsiteColumn != null)
          return mWebsiteColumn;
        mWebsiteColumn = base.GetColumn("Website", true);
        return mWebsiteColumn;
      }
    }

    #endregion

    #region IsActiveColumn

    private DataColumn mIsActiveColumn;
    /// <summary>
    /// Same lazy pattern, keyed by "IsActive". The name matches the flag that Agent.Create sets and
    /// Agent.Delete clears.
    /// </summary>
    public DataColumn IsActiveColumn
    {
      get
      {
        if (mIsActiveColumn != null)
          return mIsActiveColumn;
        mIsActiveColumn = base.GetColumn("IsActive", true);
        return mIsActiveColumn;
      }
    }

    #endregion

    #region CreatedOnColumn

    private DataColumn mCreatedOnColumn;
    public DataColumn CreatedOnColumn
    {
      get
      {
        if (mCreatedOnColumn != null)
          return mCreatedOnColumn;
        mCreatedOnColumn = base.GetColumn("CreatedOn", true);
        return mCreatedOnColumn;
      }
    }

    #endregion

    #region CreatedByColumn

    private DataColumn mCreatedByColumn;
    public DataColumn CreatedByColumn
    {
      get
      {
        if (mCreatedByColumn != null)
          return mCreatedByColumn;
        mCreatedByColumn = base.GetColumn("CreatedBy", true);
        return mCreatedByColumn;
      }
    }

    #endregion

    #region ModifiedByColumn

    private DataColumn mModifiedByColumn;
    public DataColumn ModifiedByColumn
    {
      get
      {
        if (mModifiedByColumn != null)
          return mModifiedByColumn;
        mModifiedByColumn = base.GetColumn("ModifiedBy", true);
        return mModifiedByColumn;
      }
    }

    #endregion

    #region ModifiedOnColumn

    private DataColumn mModifiedOnColumn;
    public DataColumn ModifiedOnColumn
    {
      get
      {
        if (mModifiedOnColumn != null)
          return mModifiedOnColumn;
        mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      }
    }

    #endregion

    #region RowVersionColumn

    private DataColumn mRowVersionColumn;
    /// <summary>
    /// RowVersion is also set as ConcurrencyColumnName in CreateTableMappingInfo, so this column is
    /// the one the mapping uses for concurrency.
    /// </summary>
    public DataColumn RowVersionColumn
    {
      get
      {
        if (mRowVersionColumn != null)
          return mRowVersionColumn;
        mRowVersionColumn = base.GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }

    #endregion

    /// <summary>
    /// Every instance reports the same fixed data source key, "default".
    /// </summary>
    public override String DataSourceKeyName
    {
      get { return "default"; }
    }

    #endregion

    #region Construction

    /// <summary>
    /// The parameterless constructor is used for new tables; the protected overload rebuilds one
    /// during deserialization.
    /// </summary>
    public AgentDataTable()
      : base()
    { }

    // Add the deserialization constructor.
    protected AgentDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext)
    { }

    #endregion

    #region Entity Configuration

    /// <summary>
    /// Every row this table creates is an Agent, built through Agent's public builder constructor.
    /// GetRowType below reports the same type, and the two need to agree.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
    {
      return new Agent(pRowBuilder);
    }

    protected override Type GetRowType()
    {
      return typeof(Agent);
    }

    /// <summary>
    /// The mapping targets the source table "Agent" under owner "System".
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo()
    {
      var mappingInfo = new RdbTableMappingInfo(this)
        {
          SourceOwnerName = "System", 
          SourceTableName = "Agent",
        };
      mappingInfo.ConcurrencyColumnName = "RowVersion";
      // The "*" value selects all source columns; the explicit mappings below then pair each one
      // with its same-named DataColumn.
      mappingInfo.SourceColumnNames = "*"; // load all columns

      System.Data.Common.DataColumnMappingCollection columnMappings = mappingInfo.TableMapping.ColumnMappings;
      // Clear removes any mappings already on the new mapping info, so the collection holds
      // exactly the 23 pairs added here, in this order.
      columnMappings.Clear();
      columnMappings.Add("AgentID", "AgentID");
      columnMappings.Add("CountryID", "CountryID");
      columnMappings.Add("UnLocationID", "UnLocationID");
      columnMappings.Add("CommunityServiceProviderID", "CommunityServiceProviderID");
      columnMappings.Add("Code", "Code");
      columnMappings.Add("AgentName", "AgentName");
      columnMappings.Add("Email", "Email");
      columnMappings.Add("DefaultStatus2", "DefaultStatus2");
      columnMappings.Add("Street1", "Street1");
      columnMappings.Add("Street2", "Street2");
      columnMappings.Add("Street3", "Street3");
      columnMappings.Add("City", "City");
      columnMappings.Add("State", "State");
      columnMappings.Add("PostCode", "PostCode");
      columnMappings.Add("Telephone", "Telephone");
      columnMappings.Add("Fax", "Fax");
      columnMappings.Add("Website", "Website");
      columnMappings.Add("IsActive", "IsActive");
      columnMappings.Add("CreatedOn", "CreatedOn");
      columnMappings.Add("CreatedBy", "CreatedBy");
      columnMappings.Add("ModifiedBy", "ModifiedBy");
      columnMappings.Add("ModifiedOn", "ModifiedOn");
      // The last pair is the concurrency column named above; dropping it from this list would
      // leave RowVersion unmapped while still being named for concurrency.
      columnMappings.Add("RowVersion", "RowVersion");
      return mappingInfo;
    }

    /// <summary>
    /// Only defers to the base; no table-specific adjustment is made.
    /// </summary>
    protected override void UpdateTableMappingInfo()
    {
      base.UpdateTableMappingInfo();
    }

    #endregion

    #region InitColumnProperties

    /// <summary>
    /// Base initialisation runs first, then every accessor is read. That fills each column cache as
    /// a side effect.
    /// </summary>
    public override void InitColumnProperties()
    {
      base.InitColumnProperties();
      // Each caption is set to the raw column name, so any friendlier display label has to be set
      // here or elsewhere.
      AgentIDColumn.Caption = "AgentID";
      CountryIDColumn.Caption = "CountryID";
      UnLocationIDColumn.Caption = "UnLocationID";
      CommunityServiceProviderIDColumn.Caption = "CommunityServiceProviderID";
      CodeColumn.Caption = "Code";
      AgentNameColumn.Caption = "AgentName";
      EmailColumn.Caption = "Email";
      DefaultStatus2Column.Caption = "DefaultStatus2";
      Street1Column.Caption = "Street1";
      Street2Column.Caption = "Street2";
      Street3Column.Caption = "Street3";
      CityColumn.Caption = "City";
      StateColumn.Caption = "State";
      PostCodeColumn.Caption = "PostCode";
      TelephoneColumn.Caption = "Telephone";
      FaxColumn.Caption = "Fax";
      WebsiteColumn.Caption = "Website";
      IsActiveColumn.Caption = "IsActive";
      CreatedOnColumn.Caption = "CreatedOn";
      CreatedByColumn.Caption = "CreatedBy";
      ModifiedByColumn.Caption = "ModifiedBy";
      ModifiedOnColumn.Caption = "ModifiedOn";
      // The final caption line covers the concurrency column, keeping this list in the same order
      // and count as the 23 mapping entries.
      RowVersionColumn.Caption = "RowVersion";
    }

    #endregion
  }
} // End of namespace
