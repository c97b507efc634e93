using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {

	/// <summary>
	/// Base class that encapsulates the generated 'BadgeMode' Table.
	/// </summary>
	/// <remarks>
	/// <para>
	/// The BadgeModeDataTable class is not itself instantiated directly in code.
	/// </para>
	/// <para>
	/// Each EntityTable/BusinessObject pair contain two classes: the "table" class and the
	/// "row" class.
	/// DataTables are those classes whose names end in "DataTable".
	/// Persistent [Business]Objects are those classes whose name end in "DataRow".
	/// </para>
	/// <para>
	/// DataTable classes contain methods that act on collections of [Business]Objects.
	/// [Business]Object classes contain methods that act on a single [Business]Object.
	/// </para>
	/// </remarks>
	/// <seealso cref="BadgeModeDataRow"/>
	/// <seealso cref="BadgeMode"/>

	[Serializable]
	[BindingBrowsable(false)]
	public class BadgeModeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable 
	{
		private DataColumn mBadgeModeIDColumn;
		private DataColumn mDescriptionColumn;
		private DataColumn mModifiedOnColumn;
		
		#region Constructors
		
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public BadgeModeDataTable() { }

		// Serialization Constructor
		protected BadgeModeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

		#endregion  // Constructors
		
		#region Misc support methods     

		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new BadgeMode(pRowBuilder);
		}

		protected override Type GetRowType() {
			return typeof(BadgeMode);
		}
		
		/// <summary>
		/// Return the key name to where this table will retrieve its data.
		/// </summary>
		public override string DataSourceKeyName { 
			get { return "default"; }
		}

		#endregion  // Misc support methods     
		
		#region Column public accessors
		public DataColumn BadgeModeIDColumn {
			get {
				if (mBadgeModeIDColumn != null) return mBadgeModeIDColumn;
				mBadgeModeIDColumn = base.GetColumn("BadgeModeID", true);
				return mBadgeModeIDColumn;
			}
		}
		public DataColumn DescriptionColumn {
			get {
				if (mDescriptionColumn != null) return mDescriptionColumn;
				mDescriptionColumn = base.GetColumn("Description", true);
				return mDescriptionColumn;
			}
		}
		public DataColumn ModifiedOnColumn {
			get {
				if (mModifiedOnColumn != null) return mModifiedOnColumn;
				mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
				return mModifiedOnColumn;
			}
		}
		#endregion  // Column public accessors

		#region Table Mapping

		protected override TableMappingInfo CreateTableMappingInfo() {
			var info = new RdbTableMappingInfo(this);
			info.SourceOwnerName = "System";
			info.SourceTableName = "BadgeMode";
			info.ConcurrencyColumnName = "";
			info.SourceColumnNames = "*";

			var mappings = info.TableMapping.ColumnMappings;
			mappings.Clear();
			mappings.Add("BadgeModeID","BadgeModeID");
			mappings.Add("Description","Description");
			mappings.Add("ModifiedOn","ModifiedOn");
			return info;
		}

		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

		#endregion  // Table Mapping

		#region Column caption assignments

		public override void InitColumnProperties() {
			base.InitColumnProperties();
			BadgeModeIDColumn.Caption = "BadgeModeID";
			DescriptionColumn.Caption = "Description";
			ModifiedOnColumn.Caption = "ModifiedOn";
		}

		#endregion  // Column caption assignments

	}
}
