/*
 * Defines the typed data table for AgentInventoryCdsDeclaration rows, which link an
 * AgentInventoryID to a DeclarationID under their own AgentInventoryCdsDeclarationID. New rows are
 * created through NewRowFromBuilder as the sealed AgentInventoryCdsDeclaration type. Each column
 * accessor looks up its DataColumn by name on first use and caches it. CreateTableMappingInfo maps
 * each of the three columns to a source column of the same name, and InitColumnProperties sets
 * their captions through the same accessors.
 */
using System;
using System.Data;
using System.Linq.Expressions;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Runtime.Serialization;
using FensaFen.Util;
///////////////////////////////////////////////////////////////////////////////
/// WARNING: This file is generated. Changes to this file may be lost when it 
/// is regenerated. For extensibility hookup, modify class AgentInventoryCdsDeclarationDataTable because
/// it is not generated.
///////////////////////////////////////////////////////////////////////////////
//<generation time="2010/06/11 07:52:10"/>

#pragma warning disable 109
namespace CYRETIX.Sequoia.BusinessObjectModel {
	#region AgentInventoryCdsDeclarationDataTable

	[Serializable]
	[BindingBrowsable(false)]
	public class AgentInventoryCdsDeclarationDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

		#region Ctor
		public AgentInventoryCdsDeclarationDataTable() {}

		/// <summary>
		/// Deserialization constructor; restoring the table's state is left entirely to the base
		/// class.
		/// </summary>
		protected AgentInventoryCdsDeclarationDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}
		#endregion

		#region "Core Table Implementation"
		/// <summary>
		/// Returning the customised subclass here makes every row built by this table that type,
		/// which matches what GetRowType reports.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new AgentInventoryCdsDeclaration(pRowBuilder);
		}

		protected override Type GetRowType() { 
			return typeof(AgentInventoryCdsDeclaration);
		}

		public override string DataSourceKeyName { get { return "default"; } }
		#endregion

		#region Columns
		DataColumn mAgentInventoryCdsDeclarationIDColumn;
		public DataColumn AgentInventoryCdsDeclarationIDColumn { get {
				// The column is looked up by name only while the field is still null; later calls
				// return the cached reference.
				if (mAgentInventoryCdsDeclarationIDColumn != null) return mAgentInventoryCdsDeclarationIDColumn;
				mAgentInventoryCdsDeclarationIDColumn = GetColumn("AgentInventoryCdsDeclarationID", true);
				return mAgentInventoryCdsDeclarationIDColumn;
			} }

		DataColumn mAgentInventoryIDColumn;
		public DataColumn AgentInventoryIDColumn { get {
				if (mAgentInventoryIDColumn != null) return mAgentInventoryIDColumn;
				mAgentInventoryIDColumn = GetColumn("AgentInventoryID", true);
				return mAgentInventoryIDColumn;
			} }

		DataColumn mDeclarationIDColumn;
		public DataColumn DeclarationIDColumn { get {
				if (mDeclarationIDColumn != null) return mDeclarationIDColumn;
				mDeclarationIDColumn = GetColumn("DeclarationID", true);
				return mDeclarationIDColumn;
			} }
		#endregion
		#region RDB Customizations

		
		protected override TableMappingInfo CreateTableMappingInfo() {
			var tableMapping = new RdbTableMappingInfo(this) {SourceOwnerName="System", SourceTableName="AgentInventoryCdsDeclaration",
														ConcurrencyColumnName=""};

			tableMapping.SourceColumnNames = "*";

			var columnMappings = tableMapping.TableMapping.ColumnMappings;
			// Existing mappings are cleared first so the table ends up with exactly these three
			// same-name column mappings.
			columnMappings.Clear();
			columnMappings.Add("AgentInventoryCdsDeclarationID", "AgentInventoryCdsDeclarationID");
			columnMappings.Add("AgentInventoryID", "AgentInventoryID");
			columnMappings.Add("DeclarationID", "DeclarationID");

			return tableMapping;
		}

		/// <summary>
		/// Customisation hook; keep the base call so the default mapping update still runs.
		/// </summary>
		protected override void UpdateTableMappingInfo() { 
			/// Place your customizations here. Your customizations will *not* be overwritten
			/// in subsequent code generations.
			base.UpdateTableMappingInfo();
		}

		public override void InitColumnProperties() {
			// Base initialisation runs before the captions are set, and reading each accessor here
			// also caches its column.
			base.InitColumnProperties();
			AgentInventoryCdsDeclarationIDColumn.Caption = "AgentInventoryCdsDeclarationID";
			AgentInventoryIDColumn.Caption = "AgentInventoryID";
			DeclarationIDColumn.Caption = "DeclarationID";
		}
		#endregion

	}
	#endregion
}
#pragma warning restore 109
