/*
 * A typed DataTable for Container rows. It creates Container objects for new rows and maps four
 * columns one to one onto the Container source table under the Declaration owner. Each column
 * property looks up its DataColumn by name the first time it is used and keeps it in a field, and
 * InitColumnProperties then sets every caption to the column's own name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	[BindingBrowsable(false)]
	public class ContainerDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable
	{
		#region Column Members
		/// <summary>
		/// These fields stay null until the matching column property is first read, and after that
		/// they hold the looked-up column.
		/// </summary>
		private System.Data.DataColumn mContainerIDColumn;
		private System.Data.DataColumn mItemIDColumn;
		private System.Data.DataColumn mNumberColumn;
		private System.Data.DataColumn mRowVersionColumn;
		#endregion
		#region Constructors
		public ContainerDataTable() {
		}
		protected ContainerDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
		}
		#endregion
		#region Overridden Methods
		/// <summary>
		/// Makes sure every row the table builds is a Container, so callers can cast its rows to
		/// that type.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new Container(pRowBuilder);
		}
		protected override System.Type GetRowType() {
			return typeof(Container);
		}
		#endregion
		#region Data Access Properties
		public override string DataSourceKeyName {
			get {
				// Every Container table uses the data source registered under the key "default".
				return "default";
			}
		}
		#endregion
		#region Columns
		public System.Data.DataColumn ContainerIDColumn {
			get {
				// The first read does the name lookup, and later reads return the cached column.
				if (mContainerIDColumn != null) return mContainerIDColumn;
				mContainerIDColumn = GetColumn("ContainerID", true);
				return mContainerIDColumn;
			}
		}
		public System.Data.DataColumn ItemIDColumn {
			get {
				if (mItemIDColumn != null) return mItemIDColumn;
				mItemIDColumn = GetColumn("ItemID", true);
				return mItemIDColumn;
			}
		}
		public System.Data.DataColumn NumberColumn {
			get {
				if (mNumberColumn != null) return mNumberColumn;
				mNumberColumn = GetColumn("Number", true);
				return mNumberColumn;
			}
		}
		public System.Data.DataColumn RowVersionColumn {
			get {
				if (mRowVersionColumn != null) return mRowVersionColumn;
				mRowVersionColumn = GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}
		#endregion
		#region TableMappingInfo Members
		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this);
			// The table is read from Declaration.Container. The concurrency column name is left
			// empty and all source columns are selected with "*".
			tableMappingInfo.SourceOwnerName = "Declaration";
			tableMappingInfo.SourceTableName = "Container";
			tableMappingInfo.ConcurrencyColumnName = "";
			tableMappingInfo.SourceColumnNames = "*";
			DataColumnMappingCollection columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
			// Existing mappings are cleared first, so only the four explicit pairs below remain,
			// each mapping a column to the source column of the same name.
			columnMappings.Clear();
			// Add mappings for each of the non-calculated columns.
			columnMappings.Add("ContainerID", "ContainerID");
			columnMappings.Add("ItemID", "ItemID");
			columnMappings.Add("Number", "Number");
			columnMappings.Add("RowVersion", "RowVersion");
			return tableMappingInfo;
		}
		/// <summary>
		/// Adds nothing and only passes the call through to the base.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		#endregion
		#region Column Caption
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
			// Each caption is simply the column's own name.
			ContainerIDColumn.Caption = "ContainerID";
			ItemIDColumn.Caption = "ItemID";
			NumberColumn.Caption = "Number";
			RowVersionColumn.Caption = "RowVersion";
		}
		#endregion
	}
}
