/*
 * Typed DataTable for GoodsLocation rows, read from the Declaration.GoodsLocationView source under
 * the data source key "default". It creates GoodsLocation rows for System.Data, hands out its five
 * DataColumn objects through properties that look each column up by name once and cache it, and
 * builds the mapping that ties each table column to the source column of the same name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	[Serializable()]
	[BindingBrowsable(false)]
	public class GoodsLocationDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable
	{
		/// <summary>
		/// Column caches, null until the matching property is first read; nothing shown here resets
		/// them if the table's columns change later.
		/// </summary>
		private DataColumn mGoodsLocationIDColumn;
		private DataColumn mCodeColumn;
		private DataColumn mLocationColumn;
		private DataColumn mIsLocalClearanceOfficeColumn;
		private DataColumn mChiefCodeColumn;

		#region Construction ==================

		public GoodsLocationDataTable()
		{
		}

		protected GoodsLocationDataTable
		  (SerializationInfo pInfo, StreamingContext pContext)
		  : base(pInfo, pContext)
		{
		}

		/// <summary>
		/// System.Data calls this whenever the table makes a row, so every row is a GoodsLocation;
		/// GetRowType below must name the same class.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new GoodsLocation(pRowBuilder);
		}

		protected override Type GetRowType()
		{
			return typeof(GoodsLocation);
		}

		#endregion

		#region IRdbTable methods

		public override string DataSourceKeyName { get { return "default"; } }

		public DataColumn GoodsLocationIDColumn
		{
			get
			{
				// A null cache means the name has not been looked up yet, or GetColumn returned
				// null, in which case the lookup repeats on the next read.
				if (mGoodsLocationIDColumn != null)
				{
					return mGoodsLocationIDColumn;
				}
				mGoodsLocationIDColumn = GetColumn("GoodsLocationID", true);
				return mGoodsLocationIDColumn;
			}
		}

		public DataColumn CodeColumn
		{
			get
			{
				if (mCodeColumn != null)
				{
					return mCodeColumn;
				}
				mCodeColumn = GetColumn("Code", true);
				return mCodeColumn;
			}
		}

		public DataColumn LocationColumn
		{
			get
			{
				if (mLocationColumn != null)
				{
					return mLocationColumn;
				}
				mLocationColumn = GetColumn("Location", true);
				return mLocationColumn;
			}
		}

		public DataColumn IsLocalClearanceOfficeColumn
		{
			get
			{
				if (mIsLocalClearanceOfficeColumn != null)
				{
					return mIsLocalClearanceOfficeColumn;
				}
				mIsLocalClearanceOfficeColumn = GetColumn("IsLocalClearanceOffice", true);
				return mIsLocalClearanceOfficeColumn;
			}
		}

		public DataColumn ChiefCodeColumn
		{
			get
			{
				if (mChiefCodeColumn != null)
				{
					return mChiefCodeColumn;
				}
				mChiefCodeColumn = GetColumn("ChiefCode", true);
				return mChiefCodeColumn;
			}
		}

		protected override TableMappingInfo CreateTableMappingInfo()
		{
			// Unlike the RowVersion table, no concurrency column name is given, and "*" is passed
			// as the source column list.
			TableMappingInfo info = new RdbTableMappingInfo(this)
			{
				SourceOwnerName = "Declaration",
				SourceTableName = "GoodsLocationView",
				ConcurrencyColumnName = "",
				SourceColumnNames = "*"
			};
			var map = info.TableMapping.ColumnMappings;
			// Clearing first drops any mappings already present, so the five Adds below are the
			// complete list; a column left out here is not mapped.
			map.Clear();
			map.Add("GoodsLocationID", "GoodsLocationID");
			map.Add("Code", "Code");
			map.Add("Location", "Location");
			map.Add("IsLocalClearanceOffice", "IsLocalClearanceOffice");
			map.Add("ChiefCode", "ChiefCode");

			return info;
		}

		/// <summary>
		/// Adds nothing to the base; the QuasalixSupervisingOfficeDefault table extends its update
		/// map at this point instead.
		/// </summary>
		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
		}

		public override void InitColumnProperties()
		{
			// The base runs first; each caption is then set to the column's own name, and reading
			// the column properties also fills their caches.
			base.InitColumnProperties();
			GoodsLocationIDColumn.Caption = "GoodsLocationID";
			CodeColumn.Caption = "Code";
			LocationColumn.Caption = "Location";
			IsLocalClearanceOfficeColumn.Caption = "IsLocalClearanceOffice";
			ChiefCodeColumn.Caption = "ChiefCode";
		}

		#endregion
	}
}
