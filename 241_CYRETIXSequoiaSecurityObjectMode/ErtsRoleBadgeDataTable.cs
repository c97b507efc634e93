using System;
using System.Data;
using System.Security;
using System.Security.Permissions;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Runtime.Serialization;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	/// <summary>
	/// Representation of the the ErtsRoleBadge database table.
	/// </summary>
	[Serializable]	
	[BindingBrowsable(false)]		
	public class ErtsRoleBadgeDataTable : CyretixBusinessObjectDataTable, IRdbTable
	{
		private DataColumn mErtsRoleBadgeIDColumn;
		private DataColumn mErtsRoleIDColumn;
		private DataColumn mBadgeIDColumn;
		private DataColumn mCreatedOnColumn;
		private DataColumn mCreatedByColumn;
		private DataColumn mRowVersionColumn;

		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		public ErtsRoleBadgeDataTable()
		{
		}

		/// <summary>
		/// Used during deserialization.
		/// </summary>
		protected ErtsRoleBadgeDataTable( SerializationInfo pInfo, StreamingContext pContext ) : base( pInfo, pContext )
		{
		}

		/// <summary>
		/// Creates an instance of the row with the specified build properties.
		/// </summary>
		protected override DataRow NewRowFromBuilder( DataRowBuilder pRowBuilder)
		{
			return new ErtsRoleBadge(pRowBuilder);
		}

		/// <summary>
		/// Gets the CLR Type of the row associated with this table.
		/// </summary>
		protected override Type GetRowType()
		{
			return typeof(ErtsRoleBadge);
		}

		/// <summary>
		/// Gets the name for the DataSource that owns this table.
		/// </summary>
		public override string DataSourceKeyName
		{
			get { return "default"; }
		}

		/// <summary>
		/// The ErtsRoleBadgeID DataColumn.
		/// </summary>
		public DataColumn ErtsRoleBadgeIDColumn
		{
			get
			{
				if (mErtsRoleBadgeIDColumn != null)
					return mErtsRoleBadgeIDColumn;

				mErtsRoleBadgeIDColumn = GetColumn(@"ErtsRoleBadgeID", true);
				return mErtsRoleBadgeIDColumn;
			}
		}

		/// <summary>
		/// The ErtsRoleID DataColumn.
		/// </summary>
		public DataColumn ErtsRoleIDColumn
		{
			get
			{
				if (mErtsRoleIDColumn != null)
					return mErtsRoleIDColumn;

				mErtsRoleIDColumn = GetColumn(@"ErtsRoleID", true);
				return mErtsRoleIDColumn;
			}
		}

		/// <summary>
		/// The BadgeID DataColumn.
		/// </summary>
		public DataColumn BadgeIDColumn
		{
			get
			{
				if (mBadgeIDColumn != null)
					return mBadgeIDColumn;

				mBadgeIDColumn = GetColumn(@"BadgeID", true);
				return mBadgeIDColumn;
			}
		}

		/// <summary>
		/// The CreatedOn DataColumn.
		/// </summary>
		public DataColumn CreatedOnColumn
		{
			get
			{
				if (mCreatedOnColumn != null)
					return mCreatedOnColumn;

				mCreatedOnColumn = GetColumn(@"CreatedOn", true);
				return mCreatedOnColumn;
			}
		}

		/// <summary>
		/// The CreatedBy DataColumn.
		/// </summary>
		public DataColumn CreatedByColumn
		{
			get
			{
				if (mCreatedByColumn != null)
					return mCreatedByColumn;

				mCreatedByColumn = GetColumn(@"CreatedBy", true);
				return mCreatedByColumn;
			}
		}

		/// <summary>
		/// The RowVersion DataColumn.
		/// </summary>
		public DataColumn RowVersionColumn
		{
			get
			{
				if (mRowVersionColumn != null)
					return mRowVersionColumn;

				mRowVersionColumn = GetColumn(@"RowVersion", true);
				return mRowVersionColumn;
			}
		}

		/// <summary>
		/// Gets the TableMappingInfo for this table.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo()
		{
			var mappingInfo = new RdbTableMappingInfo(this)
				{
					SourceOwnerName = @"System",
					SourceTableName = @"ErtsRoleBadge"
				};
			mappingInfo.ConcurrencyColumnName = @"RowVersion";

			mappingInfo.SourceColumnNames = @"*";
			var mappings = mappingInfo.TableMapping.ColumnMappings;
			mappings.Clear();

			mappings.Add(@"ErtsRoleBadgeID", @"ErtsRoleBadgeID");
			mappings.Add(@"ErtsRoleID", @"ErtsRoleID");
			mappings.Add(@"BadgeID", @"BadgeID");
			mappings.Add(@"CreatedOn", @"CreatedOn");
			mappings.Add(@"CreatedBy", @"CreatedBy");
			mappings.Add(@"RowVersion", @"RowVersion");
			
			return mappingInfo;
		}

		/// <summary>
		/// Must be overridden and called when the TableMappingInfo is updated externally.
		/// </summary>
		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
			TableMappingInfo.ColumnUpdateMap["RowVersion"] = @"RowVersion+1";
		}

		/// <summary>
		/// Sets the captions for each column of this table to the values defined by the ErtsRoleBadge schema.
		/// </summary>
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();

			ErtsRoleBadgeIDColumn.Caption = @"ErtsRoleBadgeID";
			ErtsRoleIDColumn.Caption = @"ErtsRoleID";
			BadgeIDColumn.Caption = @"BadgeID";
			CreatedOnColumn.Caption = @"CreatedOn";
			CreatedByColumn.Caption = @"CreatedBy";
			RowVersionColumn.Caption = @"RowVersion";
			
		}
	}
}
