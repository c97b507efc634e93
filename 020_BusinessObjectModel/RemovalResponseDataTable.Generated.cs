using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Represents the strongly named <see cref="DataTable"/> class and Rdb schema information specific to a Rdb data source. 
  /// </summary>
  /// <remarks>
  /// This class is specific to Rdb and is therefore not suitable for use in non-desktop clients.
  /// </remarks> 
  /// <seealso cref="RemovalResponse"/>
  /// <seealso cref="RemovalResponseDataTable"/>
  /// <seealso cref="RemovalResponseDataRow"/>   
  [Serializable]
  [BindingBrowsableAttribute(false)]
  public class RemovalResponseDataTable : CYRETIXBusinessObjectDataTable, IRdbTable  {
  
    private DataColumn mRemovalResponseIDColumn;
    private DataColumn mRemovalIDColumn;
    private DataColumn mEntryNumberColumn;
    private DataColumn mCustomsStatusIDColumn;
    private DataColumn mCustomsStatusTextColumn;
    private DataColumn mDateOfEntryColumn;
  
    #region Constructors   

    /// <summary>
    /// Default <see cref="RemovalResponseDataTable"/> constructor.
    /// </summary>   
    public RemovalResponseDataTable() : base()  {}

    /// <summary>
    /// Constructs a <see cref="RemovalResponseDataTable"/> with SerializationInfo.
    /// </summary>
    /// <remarks>
    /// This constructor is used internall by serveral .Net serialization methods and probably should not 
    /// be called directly by user code.
    /// </remarks>
    /// <param name="pInfo">A SerializationInfo that holds the serialized object data about the object to be deserialized.</param>
    /// <param name="pContext">A StreamingContext that contains contextual information about the source of destination.</param>
    protected RemovalResponseDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)  {}

    #endregion   

    #region Base class overrides

    /// <summary>
    /// Creates a <see cref="RemovalResponseDataRow"/> based on a given DataRowBuilder.
    /// </summary>
    /// <param name="pRowBuilder">A <see cref="DataRowBuilder"/> instance that can be used during the row construction process.</param>
    /// <returns>A <see cref="RemovalResponseDataRow"/> object.</returns> 
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      // NOTE: This method should NEVER be called directly by any client.
      return new RemovalResponse(pRowBuilder);
    }

    /// <summary>
    /// Gets the <see cref="Type"/> of the row object contained in this table.
    /// </summary>
    /// <value>Returns a <see cref="RemovalResponse"/> object.</value>
    protected override Type GetRowType() {
      // NOTE: This method can called internally by base class to retrieve table's row type.
      return typeof(RemovalResponse);
    }
    
    /// <summary>
    /// Returns the value of the Rdb DataSourceKey property for this data store. For this key, see the app config file.
    /// </summary>
    public override String DataSourceKeyName { get { return "default"; } }
    
    #endregion

    #region Column accessors

    /// <summary>
    /// Gets the <see cref="DataColumn"/> object containing the RemovalResponseID value for this row.
    /// </summary>
    /// <value>
    /// The <see cref="DataColumn"/> object containing the RemovalResponseID value in the underlying row, or null.
    /// </value>  
    public DataColumn RemovalResponseIDColumn { 
      get { 
        if (mRemovalResponseIDColumn != null) return mRemovalResponseIDColumn;
        mRemovalResponseIDColumn = GetColumn("RemovalResponseID", true);
        return mRemovalResponseIDColumn;
      }
    }
    /// <summary>
    /// Gets the <see cref="DataColumn"/> object containing the RemovalID value for this row.
    /// </summary>
    /// <value>
    /// The <see cref="DataColumn"/> object containing the RemovalID value in the underlying row, or null.
    /// </value>  
    public DataColumn RemovalIDColumn { 
      get { 
        if (mRemovalIDColumn != null) return mRemovalIDColumn;
        mRemovalIDColumn = GetColumn("RemovalID", true);
        return mRemovalIDColumn;
      }
    }
    /// <summary>
    /// Gets the <see cref="DataColumn"/> object containing the EntryNumber value for this row.
    /// </summary>
    /// <value>
    /// The <see cref="DataColumn"/> object containing the EntryNumber value in the underlying row, or null.
    /// </value>  
    public DataColumn EntryNumberColumn { 
      get { 
        if (mEntryNumberColumn != null) return mEntryNumberColumn;
        mEntryNumberColumn = GetColumn("EntryNumber", true);
        return mEntryNumberColumn;
      }
    }
    /// <summary>
    /// Gets the <see cref="DataColumn"/> object containing the CustomsStatusID value for this row.
    /// </summary>
    /// <value>
    /// The <see cref="DataColumn"/> object containing the CustomsStatusID value in the underlying row, or null.
    /// </value>  
    public DataColumn CustomsStatusIDColumn { 
      get { 
        if (mCustomsStatusIDColumn != null) return mCustomsStatusIDColumn;
        mCustomsStatusIDColumn = GetColumn("CustomsStatusID", true);
        return mCustomsStatusIDColumn;
      }
    }
    /// <summary>
    /// Gets the <see cref="DataColumn"/> object containing the CustomsStatusText value for this row.
    /// </summary>
    /// <value>
    /// The <see cref="DataColumn"/> object containing the CustomsStatusText value in the underlying row, or null.
    /// </value>  
    public DataColumn CustomsStatusTextColumn { 
      get { 
        if (mCustomsStatusTextColumn != null) return mCustomsStatusTextColumn;
        mCustomsStatusTextColumn = GetColumn("CustomsStatusText", true);
        return mCustomsStatusTextColumn;
      }
    }
    /// <summary>
    /// Gets the <see cref="DataColumn"/> object containing the DateOfEntry value for this row.
    /// </summary>
    /// <value>
    /// The <see cref="DataColumn"/> object containing the DateOfEntry value in the underlying row, or null.
    /// </value>  
    public DataColumn DateOfEntryColumn { 
      get { 
        if (mDateOfEntryColumn != null) return mDateOfEntryColumn;
        mDateOfEntryColumn = GetColumn("DateOfEntry", true);
        return mDateOfEntryColumn;
      }
    }
    #endregion

    #region Internal methods
    /// <summary>
    /// Creates an <see cref="RdbTableMappingInfo"/> used to map the <see cref="PersistenceManager" /> to the underlying Rdb data source.
    /// </summary>
    /// <returns>An <see cref="RdbTableMappingInfo"/> containing information used to map the PersistenceManager to the underlying Rdb data source.</returns> 
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this);
      mappingInfo.SourceOwnerName = "Declaration";
      mappingInfo.SourceTableName = "RemovalResponse";
      mappingInfo.ConcurrencyColumnName = "";
      mappingInfo.SourceColumnNames = "*";
      var mappings = mappingInfo.TableMapping.ColumnMappings;
      mappings.Clear();
      mappings.Add("RemovalResponseID", "RemovalResponseID");
      mappings.Add("RemovalID", "RemovalID");
      mappings.Add("EntryNumber", "EntryNumber");
      mappings.Add("CustomsStatusID", "CustomsStatusID");
      mappings.Add("CustomsStatusText", "CustomsStatusText");
      mappings.Add("DateOfEntry", "DateOfEntry");
      return mappingInfo;
    }

    /// <summary>
    /// Updates the table mapping info.
    /// </summary>
    protected override void UpdateTableMappingInfo()
    {
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// Initializes the column definitions.
    /// </summary>
    public override void InitColumnProperties()
    {
      base.InitColumnProperties();
      RemovalResponseIDColumn.Caption = "RemovalResponseID";
      RemovalIDColumn.Caption = "RemovalID";
      EntryNumberColumn.Caption = "EntryNumber";
      CustomsStatusIDColumn.Caption = "CustomsStatusID";
      CustomsStatusTextColumn.Caption = "CustomsStatusText";
      DateOfEntryColumn.Caption = "DateOfEntry";
    }

    #endregion
  }

}
