/*
 * Holds package kind rows and maps them to the PackageKind table under owner Declaration.
 * NewRowFromBuilder makes each new row a PackageKind, which is what lets the row's TypedTable cast
 * succeed. Each column property looks up its column by name on first use and caches it in a field.
 * The mapping info built at construction pairs each column with a source column of the same name.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;


namespace CYRETIX.Sequoia.SecurityObjectModel {
	[Serializable]
	[BindingBrowsable(false)]
	public class PackageKindDataTable : CyretixBusinessObjectDataTable, IRdbTable {

		/// <summary>
		/// Each field stays null until its property is first read, then holds the column returned
		/// by GetColumn.
		/// </summary>
		private DataColumn mPackageKindIDColumn;
		private DataColumn mCodeColumn;
		private DataColumn mDescriptionColumn;
		private DataColumn mModifiedOnColumn;
		private DataColumn mIsBulkKindColumn;

		public PackageKindDataTable() {}

		protected PackageKindDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}


		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new PackageKind(pRowBuilder);
		}


		protected override Type GetRowType() {
			return typeof(PackageKind);
		}


		public override string DataSourceKeyName { get { return "default"; } }


		#region Property Columns

		public DataColumn PackageKindIDColumn {
			get {
				if (mPackageKindIDColumn != null) return mPackageKindIDColumn;
				// Later reads return the cached column without a second lookup; every column here
				// passes true as the second argument.
				mPackageKindIDColumn = GetColumn("PackageKindID", true);
				return mPackageKindIDColumn;
			}
		}

		public DataColumn CodeColumn {
			get {
				if (mCodeColumn != null) return mCodeColumn;
				mCodeColumn = GetColumn("Code", true);
				return mCodeColumn;
			}
		}

		public DataColumn DescriptionColumn {
			get {
				if (mDescriptionColumn != null) return mDescriptionColumn;
				mDescriptionColumn = GetColumn("Description", true);
				return mDescriptionColumn;
			}
		}

		public DataColumn ModifiedOnColumn {
			get {
				if (mModifiedOnColumn != null) return mModifiedOnColumn;
				mModifiedOnColumn = GetColumn("ModifiedOn", true);
				return mModifiedOnColumn;
			}
		}

		public DataColumn IsBulkKindColumn {
			get {
				if (mIsBulkKindColumn != null) return mIsBulkKindColumn;
				mIsBulkKindColumn = GetColumn("IsBulkKind", true);
				return mIsBulkKindColumn;
			}
		}
		#endregion


		// TableMappingInfo

		/// <summary>
		/// Called once when this instance is constructed to create and return a TableMappingInfo
		/// </summary>
		/// <returns>
		/// TableMappingInfo
		/// </returns>
		protected override TableMappingInfo CreateTableMappingInfo() {
			var mi =  ctorTableMappingInfo();
			return mi;
		}

		private RdbTableMappingInfo ctorTableMappingInfo() {
			// The source is owner Declaration and table PackageKind, with column names given as
			// "*" and no concurrency column named.
			var mi =  new RdbTableMappingInfo(this) { 
				SourceOwnerName = "Declaration", 
				SourceTableName = "PackageKind", 
				ConcurrencyColumnName = "" , 
				SourceColumnNames = "*" 
			};

			var cmc = mi.TableMapping.ColumnMappings;
			// Clearing first leaves exactly the five name-for-name pairs added below, whatever the
			// mapping held before.
			cmc.Clear();
			cmc.Add("PackageKindID", "PackageKindID");
			cmc.Add("Code", "Code");
			cmc.Add("Description", "Description");
			cmc.Add("ModifiedOn", "ModifiedOn");
			cmc.Add("IsBulkKind", "IsBulkKind");
			return mi;
		}

		// Table overrides
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

		public override void InitColumnProperties() {
			// The base call runs before the captions are set, so these captions replace anything
			// the base assigned; each caption equals its column name.
			base.InitColumnProperties();

			PackageKindIDColumn.Caption = "PackageKindID";
			CodeColumn.Caption = "Code";
			DescriptionColumn.Caption = "Description";
			ModifiedOnColumn.Caption = "ModifiedOn";
			IsBulkKindColumn.Caption = "IsBulkKind";
		}

	}
}
