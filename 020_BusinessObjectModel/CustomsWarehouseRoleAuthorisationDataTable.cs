/*
 * Typed DataTable whose rows hold three ID columns. DataTable row creation goes through
 * NewRowFromBuilder, so each new row is a CustomsWarehouseRoleAuthorisation. Each column property
 * looks up its DataColumn by name on first use and caches it. CreateTableMappingInfo binds the
 * table to a System-owned source table with same-name column mappings. InitColumnProperties reads
 * columns through those cached properties to set captions.
 */
using System;
using System.Runtime.Serialization;
using System.Data;
using System.Data.Common;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	[Serializable, BindingBrowsable(false)]
	public class CustomsWarehouseRoleAuthorisationDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

		/// <summary>
		/// Cached column references, null until the matching property first resolves them by name.
		/// </summary>
		private DataColumn mCustomsWarehouseRoleAuthorisationIDColumn;
		private DataColumn mCustomsWarehouseRoleIDColumn;
		private DataColumn mAuthorisationIDColumn;

		public CustomsWarehouseRoleAuthorisationDataTable() {}

		protected CustomsWarehouseRoleAuthorisationDataTable(SerializationInfo pInfo, StreamingContext pContext) 
			: base(pInfo, pContext) {}

		/// <summary>
		/// DataTable.NewRow calls this, so rows come back as the typed class that GetRowType also
		/// reports.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new CustomsWarehouseRoleAuthorisation(pRowBuilder);
		}

		protected override System.Type GetRowType() {
			return typeof(CustomsWarehouseRoleAuthorisation);
		}
		public override string DataSourceKeyName { 
			get { return "default"; } 
		}

		#region CustomsWarehouseRoleAuthorisationIDColumn

		public DataColumn CustomsWarehouseRoleAuthorisationIDColumn {
			get { 
				if (mCustomsWarehouseRoleAuthorisationIDColumn != null)
					return mCustomsWarehouseRoleAuthorisationIDColumn;
				// Looked up once, then reused, so this name must match the column name used in the
				// mappings below.
				mCustomsWarehouseRoleAuthorisationIDColumn = GetColumn("CustomsWarehouseRoleAuthorisationID", true);
				return mCustomsWarehouseRoleAuthorisationIDColumn;
			}
		}
		#endregion
		#region CustomsWarehouseRoleIDColumn

		public DataColumn CustomsWarehouseRoleIDColumn {
			get { 
				if (mCustomsWarehouseRoleIDColumn != null)
					return mCustomsWarehouseRoleIDColumn;
				mCustomsWarehouseRoleIDColumn = GetColumn("CustomsWarehouseRoleID", true);
				return mCustomsWarehouseRoleIDColumn;
			}
		}
		#endregion
		#region AuthorisationIDColumn

		public DataColumn AuthorisationIDColumn {
			get { 
				if (mAuthorisationIDColumn != null)
					return mAuthorisationIDColumn;
				mAuthorisationIDColumn = GetColumn("AuthorisationID", true);
				return mAuthorisationIDColumn;
			}
		}
		#endregion
		/// <summary>
		/// Clear removes any mappings the new info already holds, so the table maps exactly these
		/// three columns, each to a source column of the same name.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			var tmi = new RdbTableMappingInfo(this);
			tmi.SourceOwnerName = @"System";
			tmi.SourceTableName = @"CustomsWarehouseRoleAuthorisation";
			tmi.ConcurrencyColumnName = "";
			tmi.SourceColumnNames = "*";
			DataColumnMappingCollection cms = tmi.TableMapping.ColumnMappings;
			cms.Clear();
			cms.Add("CustomsWarehouseRoleAuthorisationID","CustomsWarehouseRoleAuthorisationID");
			cms.Add("CustomsWarehouseRoleID","CustomsWarehouseRoleID");
			cms.Add("AuthorisationID","AuthorisationID");
			return tmi;
		}
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		/// <summary>
		/// Base setup runs first; each accessor then resolves and caches its column while its
		/// caption is set to the column name.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			CustomsWarehouseRoleAuthorisationIDColumn.Caption = "CustomsWarehouseRoleAuthorisationID";
			CustomsWarehouseRoleIDColumn.Caption = "CustomsWarehouseRoleID";
			AuthorisationIDColumn.Caption = "AuthorisationID";
		}
	}
}
