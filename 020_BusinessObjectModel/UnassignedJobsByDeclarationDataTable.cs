using System;
using System.Data;
using System.Data.Common;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Data Table containing rows of <see cref="UnassignedJobsByDeclaration" />.
	/// </summary>
	/// <remarks>
	/// <para>-------------------------------------------------------------------------------</para>
	/// <para>See <see cref="FensaFen.Persistence.Rdb.RdbEntityGenerator" /> for additional code generation comments.</para>
	/// <para>-------------------------------------------------------------------------------</para>
	/// </remarks>
	[Serializable()]
	[BindingBrowsable(false)]
	public class UnassignedJobsByDeclarationDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

		/// <summary>
		/// Dataset constructor.
		/// </summary>
		public UnassignedJobsByDeclarationDataTable() {}

		/// <summary>
		/// Internal serialization constructor -- doesn't hook events.
		/// </summary>
		/// <param name="pInfo">Serialized object instance.</param>
		/// <param name="pContext">Streaming context.</param>
		protected UnassignedJobsByDeclarationDataTable(SerializationInfo pInfo, StreamingContext pContext)
				: base(pInfo, pContext) {
		}

		/// <summary>
		/// Return a <see cref="System.Data.DataRow" /> of type <see cref="UnassignedJobsByDeclaration" />.
		/// </summary>
		/// <param name="pRowBuilder">Provides <see cref="System.Data.DataRow" /> with schema information.</param>
		/// <returns><see cref="System.Data.DataRow" /> of type <see cref="UnassignedJobsByDeclaration" /></returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new UnassignedJobsByDeclaration(pRowBuilder);
		}

		/// <summary>
		/// Method to return type of <see cref="UnassignedJobsByDeclaration" />.
		/// </summary>
		/// <returns><see cref="UnassignedJobsByDeclaration" /> type.</returns>
		protected override Type GetRowType() {
			return typeof(UnassignedJobsByDeclaration);
		}

		/// <summary>The Data Source key name.</summary>
		/// <remarks>This should point to a Database node with the same name in the configuration file ("FensaFen.Config").</remarks>
		public override string DataSourceKeyName { get { return "default"; } }

		/// <summary>
		/// <see cref="DataColumn">DataColumn</see> that corresponds to <see cref="UnassignedJobsByDeclaration.JobHeaderID" />.
		/// </summary>
		public DataColumn JobHeaderIDColumn {
			get {
				if (mJobHeaderIDColumn != null) return mJobHeaderIDColumn;
				mJobHeaderIDColumn = GetColumn("JobHeaderID", true);
				return mJobHeaderIDColumn;
			}
		}
		private DataColumn mJobHeaderIDColumn;

		/// <summary>
		/// <see cref="DataColumn">DataColumn</see> that corresponds to <see cref="UnassignedJobsByDeclaration.JobReference" />.
		/// </summary>
		public DataColumn JobReferenceColumn {
			get {
				if (mJobReferenceColumn != null) return mJobReferenceColumn;
				mJobReferenceColumn = GetColumn("JobReference", true);
				return mJobReferenceColumn;
			}
		}
		private DataColumn mJobReferenceColumn;

		/// <summary>
		/// <see cref="DataColumn">DataColumn</see> that corresponds to <see cref="UnassignedJobsByDeclaration.Customer" />.
		/// </summary>
		public DataColumn CustomerColumn {
			get {
				if (mCustomerColumn != null) return mCustomerColumn;
				mCustomerColumn = GetColumn("Customer", true);
				return mCustomerColumn;
			}
		}
		private DataColumn mCustomerColumn;

		/// <summary>
		/// <see cref="DataColumn">DataColumn</see> that corresponds to <see cref="UnassignedJobsByDeclaration.Origin" />.
		/// </summary>
		public DataColumn OriginColumn {
			get {
				if (mOriginColumn != null) return mOriginColumn;
				mOriginColumn = GetColumn("Origin", true);
				return mOriginColumn;
			}
		}
		private DataColumn mOriginColumn;

		/// <summary>
		/// <see cref="DataColumn">DataColumn</see> that corresponds to <see cref="UnassignedJobsByDeclaration.Destination" />.
		/// </summary>
		public DataColumn DestinationColumn {
			get {
				if (mDestinationColumn != null) return mDestinationColumn;
				mDestinationColumn = GetColumn("Destination", true);
				return mDestinationColumn;
			}
		}
		private DataColumn mDestinationColumn;

		/// <summary>
		/// <see cref="DataColumn">DataColumn</see> that corresponds to <see cref="UnassignedJobsByDeclaration.Packages" />.
		/// </summary>
		public DataColumn PackagesColumn {
			get {
				if (mPackagesColumn != null) return mPackagesColumn;
				mPackagesColumn = GetColumn("Packages", true);
				return mPackagesColumn;
			}
		}
		private DataColumn mPackagesColumn;

		/// <summary>
		/// <see cref="DataColumn">DataColumn</see> that corresponds to <see cref="UnassignedJobsByDeclaration.Consignor" />.
		/// </summary>
		public DataColumn ConsignorColumn {
			get {
				if (mConsignorColumn != null) return mConsignorColumn;
				mConsignorColumn = GetColumn("Consignor", true);
				return mConsignorColumn;
			}
		}
		private DataColumn mConsignorColumn;

		/// <summary>
		/// <see cref="DataColumn">DataColumn</see> that corresponds to <see cref="UnassignedJobsByDeclaration.Consignee" />.
		/// </summary>
		public DataColumn ConsigneeColumn {
			get {
				if (mConsigneeColumn != null) return mConsigneeColumn;
				mConsigneeColumn = GetColumn("Consignee", true);
				return mConsigneeColumn;
			}
		}
		private DataColumn mConsigneeColumn;

		/// <summary>
		/// <see cref="DataColumn">DataColumn</see> that corresponds to <see cref="UnassignedJobsByDeclaration.IsImport" />.
		/// </summary>
		public DataColumn IsImportColumn {
			get {
				if (mIsImportColumn != null) return mIsImportColumn;
				mIsImportColumn = GetColumn("IsImport", true);
				return mIsImportColumn;
			}
		}
		private DataColumn mIsImportColumn;

		/// <summary>
		/// <see cref="DataColumn">DataColumn</see> that corresponds to <see cref="UnassignedJobsByDeclaration.IsExport" />.
		/// </summary>
		public DataColumn IsExportColumn {
			get {
				if (mIsExportColumn != null) return mIsExportColumn;
				mIsExportColumn = GetColumn("IsExport", true);
				return mIsExportColumn;
			}
		}
		private DataColumn mIsExportColumn;

		/// <summary>
		/// <see cref="DataColumn">DataColumn</see> that corresponds to <see cref="UnassignedJobsByDeclaration.IsAir" />.
		/// </summary>
		public DataColumn IsAirColumn {
			get {
				if (mIsAirColumn != null) return mIsAirColumn;
				mIsAirColumn = GetColumn("IsAir", true);
				return mIsAirColumn;
			}
		}
		private DataColumn mIsAirColumn;

		/// <summary>
		/// <see cref="DataColumn">DataColumn</see> that corresponds to <see cref="UnassignedJobsByDeclaration.IsOcean" />.
		/// </summary>
		public DataColumn IsOceanColumn {
			get {
				if (mIsOceanColumn != null) return mIsOceanColumn;
				mIsOceanColumn = GetColumn("IsOcean", true);
				return mIsOceanColumn;
			}
		}
		private DataColumn mIsOceanColumn;

		/// <summary>
		/// <see cref="DataColumn">DataColumn</see> that corresponds to <see cref="UnassignedJobsByDeclaration.IsRoad" />.
		/// </summary>
		public DataColumn IsRoadColumn {
			get {
				if (mIsRoadColumn != null) return mIsRoadColumn;
				mIsRoadColumn = GetColumn("IsRoad", true);
				return mIsRoadColumn;
			}
		}
		private DataColumn mIsRoadColumn;

		/// <summary>
		/// Create a new <see cref="FensaFen.Persistence.Rdb.RdbTableMappingInfo" /> that defines the mapping
		/// between the table and its corresponding data source.
		/// </summary>
		/// <returns>An <see cref="FensaFen.Persistence.Rdb.RdbTableMappingInfo" /> instance.</returns>
		protected override TableMappingInfo CreateTableMappingInfo() {
			var info = new RdbTableMappingInfo(this);
			info.SourceOwnerName = "Job";
			info.SourceTableName = "UnassignedJobsByDeclarationView";
			info.ConcurrencyColumnName = "";
			info.SourceColumnNames = "*";

			DataColumnMappingCollection mappings = info.TableMapping.ColumnMappings;
			mappings.Clear();
			mappings.Add("JobHeaderID", "JobHeaderID");
			mappings.Add("JobReference", "JobReference");
			mappings.Add("Customer", "Customer");
			mappings.Add("Origin", "Origin");
			mappings.Add("Destination", "Destination");
			mappings.Add("Packages", "Packages");
			mappings.Add("Consignor", "Consignor");
			mappings.Add("Consignee", "Consignee");
			mappings.Add("IsImport", "IsImport");
			mappings.Add("IsExport", "IsExport");
			mappings.Add("IsAir", "IsAir");
			mappings.Add("IsOcean", "IsOcean");
			mappings.Add("IsRoad", "IsRoad");

			return info;
		}

		/// <summary>
		/// Override in the partial class to apply further customizations to the table mapping.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

		/// <summary>
		/// Defines the <see cref="DataColumn.Caption" /> for each column in the table.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			JobHeaderIDColumn.Caption = "JobHeaderID";
			JobReferenceColumn.Caption = "JobReference";
			CustomerColumn.Caption = "Customer";
			OriginColumn.Caption = "Origin";
			DestinationColumn.Caption = "Destination";
			PackagesColumn.Caption = "Packages";
			ConsignorColumn.Caption = "Consignor";
			ConsigneeColumn.Caption = "Consignee";
			IsImportColumn.Caption = "IsImport";
			IsExportColumn.Caption = "IsExport";
			IsAirColumn.Caption = "IsAir";
			IsOceanColumn.Caption = "IsOcean";
			IsRoadColumn.Caption = "IsRoad";
		}

	}
}
