using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
/// <summary>
/// A strongly-typed <see cref="EntityTable"/> representing a collection of <see cref="DeclarationItemAiStatement"/> objects.
/// </summary>
/// <remarks>
/// The "Declaration.ItemAiStatement" database table maps to entity type <see cref="DeclarationItemAiStatement"/> 
/// </remarks>
	[Serializable()]
	[FensaFen.Util.BindingBrowsable(false)]
	public class DeclarationItemAiStatementDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable
	{
		#region CTordersAdd

		#region DefaultConstructor

		/// <summary>
		/// Default constructor
		/// </summary>
		public DeclarationItemAiStatementDataTable() : base()
		{
		}

		#endregion
		#region ISerializableConstructor

		/// <summary>
		/// Serialization constructor
		/// </summary>
		protected DeclarationItemAiStatementDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
		{
		}

		#endregion
		#region Factory Method

		/// <summary>
		/// Creates a new row.
		/// </summary>
		/// <param name="pRowBuilder">The builder of the row being created</param>
		protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder)
		{
			return new DeclarationItemAiStatement(pRowBuilder);
		}
		#endregion

		/// <summary>
		/// Used by framework to get the type of the row
		/// </summary>
		protected override Type GetRowType()
		{
			return typeof(DeclarationItemAiStatement);
		}

		#endregion //CTordersAdd

		#region DataSourceKey
		/// <summary>
		/// The key name of the DataSource on which this EntityTable's database resides.
		/// </summary>
		/// <returns>The DataSourceKey value.</returns>
		public override string DataSourceKeyName
		{
			get { return "default"; }
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Accessor for the ItemAiStatementID property.
		/// </summary>
		public System.Data.DataColumn ItemAiStatementIDColumn
		{
			get
			{
				if (mItemAiStatementIDColumn != null) return mItemAiStatementIDColumn;
				mItemAiStatementIDColumn = GetColumn("ItemAiStatementID", true);
				return mItemAiStatementIDColumn;
			}
		}

		/// <summary>
		/// Accessor for the ItemID property.
		/// </summary>
		public System.Data.DataColumn ItemIDColumn
		{
			get
			{
				if (mItemIDColumn != null) return mItemIDColumn;
				mItemIDColumn = GetColumn("ItemID", true);
				return mItemIDColumn;
			}
		}

		/// <summary>
		/// Accessor for the AiStatementID property.
		/// </summary>
		public System.Data.DataColumn AiStatementIDColumn
		{
			get
			{
				if (mAiStatementIDColumn != null) return mAiStatementIDColumn;
				mAiStatementIDColumn = GetColumn("AiStatementID", true);
				return mAiStatementIDColumn;
			}
		}

		/// <summary>
		/// Accessor for the IsDeleted property.
		/// </summary>
		public System.Data.DataColumn IsDeletedColumn
		{
			get
			{
				if (mIsDeletedColumn != null) return mIsDeletedColumn;
				mIsDeletedColumn = GetColumn("IsDeleted", true);
				return mIsDeletedColumn;
			}
		}
		#endregion

		#region Variables

		private System.Data.DataColumn mItemAiStatementIDColumn;
		private System.Data.DataColumn mItemIDColumn;
		private System.Data.DataColumn mAiStatementIDColumn;
		private System.Data.DataColumn mIsDeletedColumn;
		#endregion

		#region TableMappingInfoOverrides

		/// <summary>
		/// Internal method to provide access to the Table mapping info for this table.
		/// </summary>
		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo()
		{
			FensaFen.Persistence.Rdb.RdbTableMappingInfo tableInfo = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this);
			tableInfo.SourceOwnerName = "Declaration";
			tableInfo.SourceTableName = "ItemAiStatement";
			tableInfo.ConcurrencyColumnName = "";
			tableInfo.SourceColumnNames = "*";
			System.Data.Common.DataColumnMappingCollection collection = tableInfo.TableMapping.ColumnMappings;
			collection.Clear();
			collection.Add("ItemAiStatementID", "ItemAiStatementID");
			collection.Add("ItemID", "ItemID");
			collection.Add("AiStatementID", "AiStatementID");
			collection.Add("IsDeleted", "IsDeleted");
			return tableInfo;
		}

		/// <summary>
		/// Updates the table mapping info.
		/// </summary>
		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
		}

		#endregion //TableMappingInfoOverrides

		#region ResourceString initialization

		/// <summary>
		/// Initializes the Caption of each column.
		/// </summary>
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
			ItemAiStatementIDColumn.Caption = "ItemAiStatementID";
			ItemIDColumn.Caption = "ItemID";
			AiStatementIDColumn.Caption = "AiStatementID";
			IsDeletedColumn.Caption = "IsDeleted";
		}
		#endregion //ResourceStringInitialization
	}
}
