/*
 * Typed DataTable for CpcMeasureType rows. Each new row is built as a CpcMeasureType object, and
 * the four columns are exposed through accessors that look each column up once and then reuse it.
 * CreateTableMappingInfo maps every column by the same name onto the CpcMeasureType source table
 * under the Declaration owner. InitColumnProperties sets the captions through those same
 * accessors.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
  [Serializable]
  [BindingBrowsable(false)]
  public class CpcMeasureTypeDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable
  {

    /// <summary>
    /// Cached column objects, filled on first access by the matching property getter, so GetColumn
    /// runs once per column and table instance.
    /// </summary>
    private DataColumn mCpcMeasureTypeIDColumn;
    private DataColumn mCodeColumn;
    private DataColumn mDescriptionColumn;
    private DataColumn mModifiedOnColumn;
    
    public CpcMeasureTypeDataTable()
    {
    }
    protected CpcMeasureTypeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
    {
    }
    /// <summary>
    /// Makes every row this table creates a CpcMeasureType object rather than a plain DataRow;
    /// GetRowType below must name the same class.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
    {
        return new CpcMeasureType(pRowBuilder);
    }
    protected override Type GetRowType()
    {
      return typeof(CpcMeasureType);
    }
    
    public override string DataSourceKeyName
    {
      get { return "default"; }
    }

    public DataColumn CpcMeasureTypeIDColumn
    {
      get
      {
        // A null field means the column has not been looked up yet; after the first call the
        // cached object is returned.
        if (mCpcMeasureTypeIDColumn != null)
          return mCpcMeasureTypeIDColumn;
        mCpcMeasureTypeIDColumn = GetColumn("CpcMeasureTypeID", true);
        return mCpcMeasureTypeIDColumn;
      }
    }

    public DataColumn CodeColumn
    {
      get
      {
        if (mCodeColumn != null)
          return mCodeColumn;
        mCodeColumn = GetColumn("Code", true);
        return mCodeColumn;
      }
    }

    public DataColumn DescriptionColumn
    {
      get
      {
        if (mDescriptionColumn != null)
          return mDescriptionColumn;
        mDescriptionColumn = GetColumn("Description", true);
        return mDescriptionColumn;
      }
    }

    public DataColumn ModifiedOnColumn
    {
      get
      {
        if (mModifiedOnColumn != null)
          return mModifiedOnColumn;
        mModifiedOnColumn = GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      }
    }


    /// <summary>
    /// Clears any existing column mappings before adding the four one-to-one pairs, so only these
    /// columns are mapped even if the collection already held entries.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo()
    { 
      RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this) {SourceOwnerName = "Declaration", SourceTableName = "CpcMeasureType"};
      // The concurrency column name is set to an empty string here.
      mappingInfo.ConcurrencyColumnName = "";
      mappingInfo.SourceColumnNames = "*";
      System.Data.Common.DataColumnMappingCollection columnMappings = mappingInfo.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add("CpcMeasureTypeID", "CpcMeasureTypeID");
      columnMappings.Add("Code", "Code");
      columnMappings.Add("Description", "Description");
      columnMappings.Add("ModifiedOn", "ModifiedOn");
      return mappingInfo;
    }

    protected override void UpdateTableMappingInfo()
    {
      base.UpdateTableMappingInfo();
    }
    
    /// <summary>
    /// Base initialisation runs first; the captions are then set to the column names.
    /// </summary>
    public override void InitColumnProperties()
    {
      base.InitColumnProperties();

	  
      CpcMeasureTypeIDColumn.Caption = "CpcMeasureTypeID";
      CodeColumn.Caption = "Code";
      DescriptionColumn.Caption = "Description";
      ModifiedOnColumn.Caption = "ModifiedOn";
    }

  }
}
