using System;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
 
namespace CYRETIX.Sequoia.BusinessObjectModel {
	[Serializable()] 
	[BindingBrowsable(false)]
	public class AgentInventoryCommunityHandlingCodeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		
		private System.Data.DataColumn mAgentInventoryCommunityHandlingCodeIDColumn;
		private System.Data.DataColumn mAgentInventoryIDColumn;
		private System.Data.DataColumn mCommunityHandlingCodeColumn;
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public AgentInventoryCommunityHandlingCodeDataTable() 
				: base() {
		}
		
		/// <summary>
		/// Constructor.
		/// </summary>
		protected AgentInventoryCommunityHandlingCodeDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) 
				: base(pInfo, pContext) {
		}

		/// <summary>
		/// Creates a <see cref="global::CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryCommunityHandlingCode"/> object using the supplied DataRowBuilder.
		/// </summary>
		protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
			return new global::CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryCommunityHandlingCode(pRowBuilder);
		}
		
		/// <summary>
		/// Returns the underlying type of the <see cref="global::CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryCommunityHandlingCode"/> object created by this data table.
		/// </summary>
		protected override System.Type GetRowType() {
			return typeof(AgentInventoryCommunityHandlingCode);
		}

		/// <summary>
		/// Returns the name of the default data source for this table.  
		/// </summary>
		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}
		
		#region Columns
		
		/// <summary>
		/// Returns the <see cref="System.Data.DataColumn"/> object bound to the AgentInventoryCommunityHandlingCodeID property of <see cref="AgentInventoryCommunityHandlingCode"/> objects in this table.
		/// </summary>
		public System.Data.DataColumn AgentInventoryCommunityHandlingCodeIDColumn {
			get {
				if ((this.mAgentInventoryCommunityHandlingCodeIDColumn != null)) {
					return this.mAgentInventoryCommunityHandlingCodeIDColumn;
				}
				this.mAgentInventoryCommunityHandlingCodeIDColumn = base.GetColumn("AgentInventoryCommunityHandlingCodeID", true);
				return this.mAgentInventoryCommunityHandlingCodeIDColumn;
			}
		}
		
		/// <summary>
		/// Returns the <see cref="System.Data.DataColumn"/> object bound to the AgentInventoryID property of <see cref="AgentInventoryCommunityHandlingCode"/> objects in this table.
		/// </summary>
		public System.Data.DataColumn AgentInventoryIDColumn {
			get {
				if ((this.mAgentInventoryIDColumn != null)) {
					return this.mAgentInventoryIDColumn;
				}
				this.mAgentInventoryIDColumn = base.GetColumn("AgentInventoryID", true);
				return this.mAgentInventoryIDColumn;
			}
		}
		
		/// <summary>
		/// Returns the <see cref="System.Data.DataColumn"/> object bound to the CommunityHandlingCode property of <see cref="AgentInventoryCommunityHandlingCode"/> objects in this table.
		/// </summary>
		public System.Data.DataColumn CommunityHandlingCodeColumn {
			get {
				if ((this.mCommunityHandlingCodeColumn != null)) {
					return this.mCommunityHandlingCodeColumn;
				}
				this.mCommunityHandlingCodeColumn = base.GetColumn("CommunityHandlingCode", true);
				return this.mCommunityHandlingCodeColumn;
			}
		}
		#endregion
		
		
		#region RDB Table Mapping
		/// <summary>
		/// Creates a new mapping object describing the mapping between this data table and its data source.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			global::FensaFen.Persistence.Rdb.RdbTableMappingInfo tableMapping = new global::FensaFen.Persistence.Rdb.RdbTableMappingInfo(this);
			tableMapping.SourceOwnerName = "Ccsuk";
			tableMapping.SourceTableName = "AgentInventoryCommunityHandlingCode";
			tableMapping.ConcurrencyColumnName = "";
			tableMapping.SourceColumnNames = "*";
			System.Data.Common.DataColumnMappingCollection columnMappings = tableMapping.TableMapping.ColumnMappings;
			columnMappings.Clear();
			columnMappings.Add("AgentInventoryCommunityHandlingCodeID", "AgentInventoryCommunityHandlingCodeID");
			columnMappings.Add("AgentInventoryID", "AgentInventoryID");
			columnMappings.Add("CommunityHandlingCode", "CommunityHandlingCode");
			return tableMapping;
		}
		
		/// <summary>
		/// Updates the table mapping information with any changes that may have been made made to the underlying table definition.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		#endregion


		/// <summary>
		/// Sets column properties and in some cases creates new properties for the columns in this table.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();				
			AgentInventoryCommunityHandlingCodeIDColumn.Caption = "AgentInventoryCommunityHandlingCodeID";
			AgentInventoryIDColumn.Caption = "AgentInventoryID";
			CommunityHandlingCodeColumn.Caption = "CommunityHandlingCode";
		}
    }
}
