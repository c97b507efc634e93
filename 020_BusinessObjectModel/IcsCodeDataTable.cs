/*
 * Defines a typed data table whose rows are IcsCode objects and which is bound to the IcsCode
 * table under the Declaration owner on the "default" data source. Its overrides supply the row
 * class, the source table mapping and the column captions for the three columns IcsCodeID, Code
 * and Description. Each column property looks up its DataColumn by name once and caches it in a
 * private field.
 */
using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// The representation of a DataTable for the IcsCodeTable that is mapped to the IcsCode table on the default data source.
	///	Use this class as the base class for custom data tables.
	/// </summary>
	[global::System.Serializable]
	[global::FensaFen.Util.BindingBrowsableAttribute(false)]
	public class IcsCodeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{
	#region Constructors

		public IcsCodeDataTable()
		{
		}

		/// <summary>
		/// Serialization constructor that hands the stored state to the base class so a
		/// deserialized table is rebuilt from it.
		/// </summary>
		protected IcsCodeDataTable(global::System.Runtime.Serialization.SerializationInfo pInfo, global::System.Runtime.Serialization.StreamingContext pContext)
			: base(pInfo, pContext)
		{
		}

	#endregion Constructors

	#region CreateRow handlers

		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			// DataTable calls this for each new row, so rows of this table are IcsCode instances
			// and not plain DataRow objects.
			return new IcsCode(pRowBuilder);
		}

		protected override global::System.Type GetRowType() {
			return typeof(global::CYRETIX.Sequoia.BusinessObjectModel.IcsCode);
		}

	#endregion CreateRow handlers

	#region Public Members
		/// <summary>
		/// Gets the name of the data source where the IcsCode table is sourced.
		/// </summary>
		public override string DataSourceKeyName { get {
			return "default"; } }


	#endregion Public Members

	#region DataColumn properties

		public DataColumn IcsCodeIDColumn {
			get {
				// After the first successful lookup the cached column is returned. A null result
				// is not cached, so the lookup repeats on the next access.
				if (mIcsCodeIDColumn != null) return mIcsCodeIDColumn;
				mIcsCodeIDColumn = GetColumn("IcsCodeID", true);
				return mIcsCodeIDColumn;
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
	#endregion DataColumn properties

	#region DataColumn fields

		private DataColumn mIcsCodeIDColumn;
		private DataColumn mCodeColumn;
		private DataColumn mDescriptionColumn;
	#endregion DataColumn fields

	#region TableMappingInfo Handlers

		protected override TableMappingInfo CreateTableMappingInfo() {
			var mapping = new RdbTableMappingInfo(this) {
				SourceOwnerName = @"Declaration",
				SourceTableName = @"IcsCode",
				ConcurrencyColumnName = @"",
				SourceColumnNames = @"*",
			};

			var columnMappings = mapping.TableMapping.ColumnMappings;
			// The collection is cleared first so that it holds exactly these three same-name pairs
			// and nothing else.
			columnMappings.Clear();
			columnMappings.Add("IcsCodeID", "IcsCodeID");
			columnMappings.Add("Code", "Code");
			columnMappings.Add("Description", "Description");
			return mapping;
		}

		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
	#endregion TableMappingInfo Handlers

	#region MetadataInitializer Handlers

		public override void InitColumnProperties() {
			base.InitColumnProperties();


			// These captions are set after the base call, so they replace any caption the base
			// assigned.
			IcsCodeIDColumn.Caption = "IcsCodeID";
			CodeColumn.Caption = "Code";
			DescriptionColumn.Caption = "Description";
		}

	#endregion MetadataInitializer Handlers
	}
}
