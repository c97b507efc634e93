using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Represents the metadata for the <see cref="PackageKind" /> entity.
	/// </summary>
	[Serializable]
	[BindingBrowsable(false)]
	public class PackageKindDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

		private DataColumn mPackageKindIDColumn;
		private DataColumn mCodeColumn;
		private DataColumn mDescriptionColumn;
		private DataColumn mIsBulkKindColumn;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="PackageKindDataTable" /> class.
		/// </summary>
		public PackageKindDataTable () {}

		/// <summary>
		/// Initializes a new instance of the PackageKindDataTable class using serialization.
		/// </summary>
		protected PackageKindDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

		#endregion

		/// <summary>
		/// Creates a new <see cref="DataRow" /> using the specified builder.
		/// </summary>
		/// <param name="pRowBuilder">The <see cref="DataRowBuilder" />.</param>
		/// <returns>A new row instance.</returns>
		protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new PackageKind(pRowBuilder);
		}

		/// <summary>
		/// Gets the Type of the row.
		/// </summary>
		/// <returns>The row type.</returns>
		protected override Type GetRowType() {
			return typeof(PackageKind);
		}

		/// <summary>
		/// Gets the data source key name used by this table.
		/// </summary>
		public override string DataSourceKeyName {
			get { return "default"; }
		}

		#region DataColumn Properties

		/// <summary>
		///  Gets the PackageKindID column.
		/// </summary>
		public DataColumn PackageKindIDColumn {
			get { return mPackageKindIDColumn ?? (mPackageKindIDColumn = base.GetColumn("PackageKindID", true)); }
		}

		/// <summary>
		///  Gets the Code column.
		/// </summary>
		public DataColumn CodeColumn {
			get { return mCodeColumn ?? (mCodeColumn = base.GetColumn("Code", true)); }
		}

		/// <summary>
		///  Gets the Description column.
		/// </summary>
		public DataColumn DescriptionColumn {
			get { return mDescriptionColumn ?? (mDescriptionColumn = base.GetColumn("Description", true)); }
		}

		/// <summary>
		///  Gets the IsBulkKind column.
		/// </summary>
		public DataColumn IsBulkKindColumn {
			get { return mIsBulkKindColumn ?? (mIsBulkKindColumn = base.GetColumn("IsBulkKind", true)); }
		}
		#endregion

		#region TableMapping

		/// <summary>
		/// Creates the <see cref="TableMappingInfo">TableMapping metadata</see> for this <see cref="EntityTable" />.
		/// </summary>
		/// <returns>TableMappingInfo instance or a subclass.</returns>
		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo info = new RdbTableMappingInfo(this);
			info.SourceOwnerName = "Declaration";
			info.SourceTableName = "PackageKind";
			info.ConcurrencyColumnName = "";
			info.SourceColumnNames = "*";
			DataColumnMappingCollection columnMappings = info.TableMapping.ColumnMappings;
			columnMappings.Clear();
			columnMappings.Add("PackageKindID", "PackageKindID");
			columnMappings.Add("Code", "Code");
			columnMappings.Add("Description", "Description");
			columnMappings.Add("IsBulkKind", "IsBulkKind");
			return info;
		}

		/// <summary>
		/// Restores table mapping from serialization.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		#endregion

		/// <summary>
		/// Initializes the value and attributes of each DataColumn instance.
		/// This method should not be called.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();

			PackageKindIDColumn.Caption = "PackageKindID";
			CodeColumn.Caption = "Code";
			DescriptionColumn.Caption = "Description";
			IsBulkKindColumn.Caption = "IsBulkKind";
		}
	} // Class
}
