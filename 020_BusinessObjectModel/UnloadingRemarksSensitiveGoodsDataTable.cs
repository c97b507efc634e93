namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
	using System.Linq;
  using System.Linq.Expressions;
  using System.Runtime.Serialization;
	
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
	using FensaFen.Rdb;
  using FensaFen.Util;

	using CYRETIX.Sequoia.Common;
  using CYRETIX.Sequoia.Common.Resources;

	/// <summary>
	/// Represents a strongly typed in-memory cache of <see cref="UnloadingRemarksSensitiveGoods"/> entities. 
	/// </summary>
	[Serializable()]
	[BindingBrowsable(false)]
	public class UnloadingRemarksSensitiveGoodsDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
	  private DataColumn mUnloadingRemarksSensitiveGoodsIDColumn;
    private DataColumn mNctsUnloadingRemarksItemIDColumn;
    private DataColumn mCodeColumn;
    private DataColumn mQuantityColumn;
		
		
		#region Constructors, Destructors, Finalizers
		
		public UnloadingRemarksSensitiveGoodsDataTable()
			: base() {}

		/// <summary>
		/// Initializes a new instance from serialized data.
		/// </summary>
		protected UnloadingRemarksSensitiveGoodsDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

		
		/// <summary>
		/// <see cref="DataTable.NewRowFromBuilder">DataTable.NewRowFromBuilder</see>
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new UnloadingRemarksSensitiveGoods(pRowBuilder);
		}

		/// <summary>
		/// <see cref="DataTable.GetRowType">DataTable.GetRowType</see>
		/// </summary>
		protected override Type GetRowType() {
			return typeof(UnloadingRemarksSensitiveGoods);
		}

    /// <summary>
    /// Gets the name of the data source this table will participate in
    /// if a <see cref="DataSourceKeyName"/> is unspecified when executing a query.
    /// </summary>
    /// <remarks>
    /// Generated to return a value of <c>"default"</c>.
    /// </remarks>
    public override string DataSourceKeyName {
      get { return @"default"; }
    }
		#endregion
		
		#region Columns
		
		public DataColumn UnloadingRemarksSensitiveGoodsIDColumn {
			get { if (mUnloadingRemarksSensitiveGoodsIDColumn != null) return mUnloadingRemarksSensitiveGoodsIDColumn; mUnloadingRemarksSensitiveGoodsIDColumn = GetColumn(@"UnloadingRemarksSensitiveGoodsID", true); return mUnloadingRemarksSensitiveGoodsIDColumn;  }
		}
    public DataColumn NctsUnloadingRemarksItemIDColumn {
			get { if (mNctsUnloadingRemarksItemIDColumn != null) return mNctsUnloadingRemarksItemIDColumn; mNctsUnloadingRemarksItemIDColumn = GetColumn(@"NctsUnloadingRemarksItemID", true); return mNctsUnloadingRemarksItemIDColumn;  }
		}
    public DataColumn CodeColumn {
			get { if (mCodeColumn != null) return mCodeColumn; mCodeColumn = GetColumn(@"Code", true); return mCodeColumn;  }
		}
    public DataColumn QuantityColumn {
			get { if (mQuantityColumn != null) return mQuantityColumn; mQuantityColumn = GetColumn(@"Quantity", true); return mQuantityColumn;  }
		}
		#endregion

		#region RdbTableMappingInfo Settings
		
    /// <summary>
    /// <see cref="FensaFen.Rdb.RdbTable.CreateTableMappingInfo">RdbTable.CreateTableMappingInfo</see>
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo tableMapping = new RdbTableMappingInfo(this);
      tableMapping.SourceOwnerName = "Ncts";
      tableMapping.SourceTableName = "UnloadingRemarksSensitiveGoods";
      tableMapping.ConcurrencyColumnName = "";
      tableMapping.SourceColumnNames = "*";
      DataColumnMappingCollection columnMappings = tableMapping.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add("UnloadingRemarksSensitiveGoodsID", "UnloadingRemarksSensitiveGoodsID");
      columnMappings.Add("NctsUnloadingRemarksItemID", "NctsUnloadingRemarksItemID");
      columnMappings.Add("Code", "Code");
      columnMappings.Add("Quantity", "Quantity");
      return tableMapping;
    }

    /// <summary>
    /// <see cref="FensaFen.Rdb.RdbTable.UpdateTableMappingInfo">RdbTable.UpdateTableMappingInfo</see>
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
		#endregion

    #region Overrides

    /// <summary>
    /// Sets the caption for each column.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties(); //Must call base class to get inherited column properties.
      UnloadingRemarksSensitiveGoodsIDColumn.Caption = @"UnloadingRemarksSensitiveGoodsID";
      NctsUnloadingRemarksItemIDColumn.Caption = @"NctsUnloadingRemarksItemID";
      CodeColumn.Caption = @"Code";
      QuantityColumn.Caption = @"Quantity";
    }
    #endregion
	}
}
