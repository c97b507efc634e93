/*
 * Typed DataTable for warehouse type codes. It creates WarehouseTypeCode rows and looks up its
 * four DataColumn objects by name on first use, then caches them. It maps each column one-to-one
 * onto the WarehouseTypeCode table under the CustomsWarehouse owner and sets each column's caption
 * to its name.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

#pragma warning disable 1591

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	/// <summary>
	/// DataTable class for the WarehouseTypeCode table.
	/// </summary>
	[Serializable, BindingBrowsable(false)]
	public class WarehouseTypeCodeDataTable : EntityTable, IRdbTable
	{
		#region Column Member Variables

		/// <summary>
		/// Cache fields stay null until the matching property first runs; GetColumn then fills
		/// them.
		/// </summary>
		private DataColumn mWarehouseTypeIDColumn;
		private DataColumn mCodeColumn;
		private DataColumn mNameColumn;
		private DataColumn mRowVersionColumn;

		#endregion

		#region Constructors
		/// <summary>
		/// WarehouseTypeCodeDataTable constructor.
		/// </summary>
		public WarehouseTypeCodeDataTable()
		{
		}

		/// <summary>
		/// WarehouseTypeCodeDataTable constructor used during deserialization.
		/// </summary>
		/// <param name="pInfo">Serialization info.</param>
		/// <param name="pContext">Streaming context.</param>
		protected WarehouseTypeCodeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
		{
		}

		#endregion

		#region NewRowFromBuilder

		/// <exclude/>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			// DataTable calls this override when it builds a row, so the rows it creates are
			// WarehouseTypeCode instances, the type the row's TypedTable cast pairs with.
			return new WarehouseTypeCode(pRowBuilder);
		}

		protected override Type GetRowType()
		{
			// Must name the same type that NewRowFromBuilder creates.
			return typeof(WarehouseTypeCode);
		}

		#endregion
		
		#region EntityDataSource

		/// <exclude/>
		public override string DataSourceKeyName
		{
			get { return "default"; }
		}
	
		#endregion

		#region Public Properties
		
		/// <exclude/>
		public DataColumn WarehouseTypeIDColumn
		{ 
			get 
			{
				// A null cache means the column has not been looked up yet, or the last lookup
				// returned null; in either case it is fetched again on the next access.
				if (mWarehouseTypeIDColumn != null)
					return mWarehouseTypeIDColumn; 
				mWarehouseTypeIDColumn = base.GetColumn("WarehouseTypeID", true);
				return mWarehouseTypeIDColumn;
			} 
		}

		/// <exclude/>
		public DataColumn CodeColumn
		{ 
			get 
			{
				if (mCodeColumn != null)
					return mCodeColumn; 
				mCodeColumn = base.GetColumn("Code", true);
				return mCodeColumn;
			} 
		}

		/// <exclude/>
		public DataColumn NameColumn
		{ 
			get 
			{
				if (mNameColumn != null)
					return mNameColumn; 
				mNameColumn = base.GetColumn("Name", true);
				return mNameColumn;
			} 
		}

		/// <exclude/>
		public DataColumn RowVersionColumn
		{ 
			get 
			{
				if (mRowVersionColumn != null)
					return mRowVersionColumn; 
				mRowVersionColumn = base.GetColumn("RowVersion", true);
				return mRowVersionColumn;
			} 
		}

			
		#endregion

		#region Table/Column Mappings

		/// <exclude/> 
		protected override TableMappingInfo CreateTableMappingInfo()
		{
			// The mapping is rebuilt from scratch. The existing column mappings are cleared before
			// the four same-named pairs are added, so the list holds only these entries.
			RdbTableMappingInfo tableMapping = new RdbTableMappingInfo(this);
			tableMapping.SourceOwnerName = "CustomsWarehouse";
			tableMapping.SourceTableName = "WarehouseTypeCode";
			tableMapping.ConcurrencyColumnName = "";
			tableMapping.SourceColumnNames = "*";
			tableMapping.TableMapping.ColumnMappings.Clear();
			tableMapping.TableMapping.ColumnMappings.Add("WarehouseTypeID", "WarehouseTypeID");
			tableMapping.TableMapping.ColumnMappings.Add("Code", "Code");
			tableMapping.TableMapping.ColumnMappings.Add("Name", "Name");
			tableMapping.TableMapping.ColumnMappings.Add("RowVersion", "RowVersion");
			return tableMapping;
		}

		/// <exclude/> 
		protected override void UpdateTableMappingInfo() 
		{
			// Call base type implementation
			base.UpdateTableMappingInfo();
		}
		#endregion

		#region Misc Overridden Methods


		/// <exclude/>
		public override void InitColumnProperties() 
		{
			// Call base type implementation
			base.InitColumnProperties();
			// These lines run after the base initialisation, and each property access also fills
			// its cached column if that cache is still empty.
			this.WarehouseTypeIDColumn.Caption = "WarehouseTypeID";
			this.CodeColumn.Caption = "Code";
			this.NameColumn.Caption = "Name";
			this.RowVersionColumn.Caption = "RowVersion";
		}

		#endregion
	}
}
