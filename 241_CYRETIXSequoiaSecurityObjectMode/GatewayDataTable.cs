/*
 * Defines the typed table for gateway rows. It creates Gateway rows and exposes the GatewayID,
 * GatewayName, IsAir and RowVersion columns through properties that look each column up once and
 * cache it. It also maps the table to the System.Gateway source for the persistence layer.
 * CreateTableMappingInfo pairs each column with a source column of the same name and names
 * RowVersion as the concurrency column, UpdateTableMappingInfo adds nothing beyond the base, and
 * InitColumnProperties sets each caption to the column's own name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	/// <summary>
	/// Represents the strongly named DataTable class.
	///</summary>
	[Serializable]
	[BindingBrowsable(false)]
	public class GatewayDataTable : CyretixBusinessObjectDataTable, IRdbTable
	{
		/// <summary>
		/// Cached columns, null until their property is first read.
		/// </summary>
		DataColumn mGatewayIDColumn;
		DataColumn mGatewayNameColumn;
		DataColumn mIsAirColumn;
		DataColumn mRowVersionColumn;

		public GatewayDataTable()
		{
		}

		protected GatewayDataTable(SerializationInfo pInfo, StreamingContext pContext)
			: base(pInfo, pContext)
		{
		}

		/// <summary>
		/// DataTable calls this to build each new row, so rows here are Gateway instances; it must
		/// match the type GetRowType returns.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new Gateway(pRowBuilder);
		}

		protected override Type GetRowType()
		{
			return typeof(Gateway);
		}
		
        public override string DataSourceKeyName
        {
            get
            {
                return "default";
            }
        }

		/// <summary>
		/// The "PK_Gateway" primary key DataTable column.
		///</summary>
		public DataColumn GatewayIDColumn		{ 
			get 			{ 
				if ((this.mGatewayIDColumn != null)) { 
					return this.mGatewayIDColumn; 
				} 
				// The first read fetches the column by name and stores it; later reads reuse the
				// stored column.
				this.mGatewayIDColumn = base.GetColumn("GatewayID", true); 
				return this.mGatewayIDColumn; 
			} 
		} 
 
		/// <summary>
		/// The "GatewayName" DataTable column.
		///</summary>
		public DataColumn GatewayNameColumn		{ 
			get 			{ 
				if ((this.mGatewayNameColumn != null)) { 
					return this.mGatewayNameColumn; 
				} 
				this.mGatewayNameColumn = base.GetColumn("GatewayName", true); 
				return this.mGatewayNameColumn; 
			} 
		} 
 
		/// <summary>
		/// The "IsAir" DataTable column.
		///</summary>
		public DataColumn IsAirColumn		{ 
			get 			{ 
				if ((this.mIsAirColumn != null)) { 
					return this.mIsAirColumn; 
				} 
				this.mIsAirColumn = base.GetColumn("IsAir", true); 
				return this.mIsAirColumn; 
			} 
		} 
 
		/// <summary>
		/// The "RowVersion" DataTable column.
		///</summary>
		public DataColumn RowVersionColumn		{ 
			get 			{ 
				if ((this.mRowVersionColumn != null)) { 
					return this.mRowVersionColumn; 
				} 
				this.mRowVersionColumn = base.GetColumn("RowVersion", true); 
				return this.mRowVersionColumn; 
			} 
		} 
 
		/// <summary>
		/// Gets a new RdbTableMappingInfo object, which holds mapping information used at runtime within the FensaFen.Persistence.Rdb namespace.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo()
		{
			RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this);
			mappingInfo.SourceOwnerName = "System";
			mappingInfo.SourceTableName = "Gateway";
			// RowVersion is named as the concurrency column for this table, unlike the
			// ExportOceanRoleSetting table, which leaves it empty.
			mappingInfo.ConcurrencyColumnName = "RowVersion";
			mappingInfo.SourceColumnNames = "*";
            DataColumnMappingCollection mappingCollection = mappingInfo.TableMapping.ColumnMappings;
			// Cleared first so the four mappings below are the only entries.
			mappingCollection.Clear();
			// 
			// GatewayIDColumn
			// 
			mappingCollection.Add("GatewayID", "GatewayID");
			// 
			// GatewayNameColumn
			// 
			mappingCollection.Add("GatewayName", "GatewayName");
			// 
			// IsAirColumn
			// 
			mappingCollection.Add("IsAir", "IsAir");
			// 
			// RowVersionColumn
			// 
			mappingCollection.Add("RowVersion", "RowVersion");
			return mappingInfo;
		}

		/// <summary>
		/// Only defers to the base; no update expression for RowVersion is set here.
		/// </summary>
		protected override void UpdateTableMappingInfo()
		{
            base.UpdateTableMappingInfo();

		}

		public override void InitColumnProperties()
		{
            base.InitColumnProperties();
			// Reading each property also fills its cached field if it was still null.
			this.GatewayIDColumn.Caption = "GatewayID";
			this.GatewayNameColumn.Caption = "GatewayName";
			this.IsAirColumn.Caption = "IsAir";
			this.RowVersionColumn.Caption = "RowVersion";
		}
	}
}
