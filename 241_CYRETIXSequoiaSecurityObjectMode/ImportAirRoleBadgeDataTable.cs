/*
 * DataTable for import-air role badge rows. It creates ImportAirRoleBadge rows and maps six
 * columns one-to-one onto the ImportAirRoleBadge source table, owned by System, under the
 * "default" data source. Each column is exposed through a property that looks it up by name once
 * and caches it, and InitColumnProperties sets each caption to its column name.
 */
using System;
using FensaFen.Persistence;
using FensaFen.Util;
using FensaFen.Persistence.Rdb;
namespace CYRETIX.Sequoia.SecurityObjectModel
{
	[Serializable]
	[BindingBrowsable(false)]
	public class ImportAirRoleBadgeDataTable : CyretixBusinessObjectDataTable, IRdbTable
	{
		public ImportAirRoleBadgeDataTable() : base(){}
		/// <summary>
		/// Deserialization constructor; passes the serialization data to the base table.
		/// </summary>
		protected ImportAirRoleBadgeDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext){}
		/// <summary>
		/// Makes the table build ImportAirRoleBadge instances for new rows, matching GetRowType.
		/// </summary>
		protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {return new ImportAirRoleBadge(pRowBuilder);}
		protected override Type GetRowType() { return typeof(ImportAirRoleBadge); }
		public override string DataSourceKeyName { get { return "default"; } }
		private System.Data.DataColumn mImportAirRoleBadgeIDColumn;
		public System.Data.DataColumn ImportAirRoleBadgeIDColumn
		{
			get 
			{
				// The first access looks the column up by name and caches it in the field. A null
				// result is not cached, so the lookup repeats on the next access. Each column
				// property below works the same way.
				if (this.mImportAirRoleBadgeIDColumn != null) return this.mImportAirRoleBadgeIDColumn;
				this.mImportAirRoleBadgeIDColumn =  base.GetColumn("ImportAirRoleBadgeID",true);
				return mImportAirRoleBadgeIDColumn;
			}
		}
		private System.Data.DataColumn mImportAirRoleIDColumn;
		public System.Data.DataColumn ImportAirRoleIDColumn
		{
			get 
			{
				if (this.mImportAirRoleIDColumn != null) return this.mImportAirRoleIDColumn;
				this.mImportAirRoleIDColumn =  base.GetColumn("ImportAirRoleID",true);
				return mImportAirRoleIDColumn;
			}
		}
		private System.Data.DataColumn mBadgeIDColumn;
		public System.Data.DataColumn BadgeIDColumn
		{
			get 
			{
				if (this.mBadgeIDColumn != null) return this.mBadgeIDColumn;
				this.mBadgeIDColumn =  base.GetColumn("BadgeID",true);
				return mBadgeIDColumn;
			}
		}
		private System.Data.DataColumn mCreatedOnColumn;
		public System.Data.DataColumn CreatedOnColumn
		{
			get 
			{
				if (this.mCreatedOnColumn != null) return this.mCreatedOnColumn;
				this.mCreatedOnColumn =  base.GetColumn("CreatedOn",true);
				return mCreatedOnColumn;
			}
		}
		private System.Data.DataColumn mCreatedByColumn;
		public System.Data.DataColumn CreatedByColumn
		{
			get 
			{
				if (this.mCreatedByColumn != null) return this.mCreatedByColumn;
				this.mCreatedByColumn =  base.GetColumn("CreatedBy",true);
				return mCreatedByColumn;
			}
		}
		private System.Data.DataColumn mRowVersionColumn;
		public System.Data.DataColumn RowVersionColumn
		{
			get 
			{
				if (this.mRowVersionColumn != null) return this.mRowVersionColumn;
				this.mRowVersionColumn =  base.GetColumn("RowVersion",true);
				return mRowVersionColumn;
			}
		}
		protected override TableMappingInfo CreateTableMappingInfo()
		{
			var tinfo = new RdbTableMappingInfo(this){SourceOwnerName = "System", SourceTableName = "ImportAirRoleBadge", ConcurrencyColumnName =""};
			tinfo.SourceColumnNames = "*";
			var cols = tinfo.TableMapping.ColumnMappings;
			// Clears any existing mappings before adding the explicit ones, so only these six
			// remain, each mapping a source column to a table column of the same name.
			cols.Clear();
			cols.Add("ImportAirRoleBadgeID","ImportAirRoleBadgeID");
			cols.Add("ImportAirRoleID","ImportAirRoleID");
			cols.Add("BadgeID","BadgeID");
			cols.Add("CreatedOn","CreatedOn");
			cols.Add("CreatedBy","CreatedBy");
			cols.Add("RowVersion","RowVersion");
			return tinfo;
		}
		/// <summary>
		/// Adds nothing beyond the base behaviour.
		/// </summary>
		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
		}
		/// <summary>
		/// Calls base first, then sets captions. Reading each column property here also performs
		/// and caches its lookup.
		/// </summary>
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
			this.ImportAirRoleBadgeIDColumn.Caption = "ImportAirRoleBadgeID";
			this.ImportAirRoleIDColumn.Caption = "ImportAirRoleID";
			this.BadgeIDColumn.Caption = "BadgeID";
			this.CreatedOnColumn.Caption = "CreatedOn";
			this.CreatedByColumn.Caption = "CreatedBy";
			this.RowVersionColumn.Caption = "RowVersion";
		}
	}
}
