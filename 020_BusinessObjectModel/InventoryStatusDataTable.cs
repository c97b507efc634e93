/*
 * Defines the data table that holds InventoryStatus rows, creating that row type from each
 * DataRowBuilder and mapping its two columns to a source table named InventoryStatus. Column
 * objects are looked up by name on first use and cached in fields. InitColumnProperties sets their
 * captions after the base setup runs.
 */
using System;
using System.Data;

using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.Serialization;

using FensaFen.Rdb;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

using FensaFen.Util;
using CYRETIX.Sequoia.Common; 

namespace CYRETIX.Sequoia.BusinessObjectModel 
{  
	[Serializable()] 
    [BindingBrowsable(false)]
	public class InventoryStatusDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{
		/// <summary>
		/// Cached column references, filled lazily by the accessors below and null until first use.
		/// </summary>
		private DataColumn mInventoryStatusIDColumn;
		private DataColumn mDescriptionColumn;

		#region Constructors
		public InventoryStatusDataTable() : base()
		{
		}

        protected InventoryStatusDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
        {
        }
        
		#endregion

		#region Column Accessors
		 
		 
		protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
			// Every row this table creates is an InventoryStatus, and GetRowType must name the
			// same type.
			return new InventoryStatus(pRowBuilder);
		}
		 
		protected override System.Type GetRowType() {
			return typeof(InventoryStatus);
		}
		 
		public override string DataSourceKeyName {
			// Names the configured data source this table uses.
			get { return "default"; } 
		} 
		 
		public DataColumn InventoryStatusIDColumn {
			get {
				if (mInventoryStatusIDColumn != null) return mInventoryStatusIDColumn;
				// GetColumn runs only on the first access; later calls return the cached field.
				mInventoryStatusIDColumn = GetColumn("InventoryStatusID", true);
				return mInventoryStatusIDColumn;
			}
		}
		 
		public DataColumn DescriptionColumn {
			get {
				if (mDescriptionColumn != null) return mDescriptionColumn;
				mDescriptionColumn = GetColumn("Description", true);
				return mDescriptionColumn;
			}
		}
		 
		#endregion

		#region Table Mapping
		/// <summary>
		/// Builds the source mapping with all source columns selected and an empty concurrency
		/// column name. It clears the existing column mappings first, so only these two same-name
		/// pairs remain.
		/// </summary>
		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() { 			RdbTableMappingInfo tableMapping = new RdbTableMappingInfo(this); 			tableMapping.SourceOwnerName = "Dormelio"; 			tableMapping.SourceTableName = "InventoryStatus"; 			tableMapping.ConcurrencyColumnName = ""; 			tableMapping.SourceColumnNames = "*"; 			System.Data.Common.DataColumnMappingCollection columnMappings = tableMapping.TableMapping.ColumnMappings; 			columnMappings.Clear(); 			columnMappings.Add("InventoryStatusID", "InventoryStatusID"); 			columnMappings.Add("Description", "Description"); 			return tableMapping; 		} 
		 
		/// <summary>
		/// Adds nothing to the base behaviour.
		/// </summary>
		protected override void UpdateTableMappingInfo() { 			base.UpdateTableMappingInfo(); 		} 
		
		#endregion

		#region Misc
		public override void InitColumnProperties() {
			// The base setup runs first, so the captions set here are applied after it.
			base.InitColumnProperties();
			
			InventoryStatusIDColumn.Caption = "InventoryStatusID";
			DescriptionColumn.Caption = "Description";
			
		}

		#endregion
	}
}
