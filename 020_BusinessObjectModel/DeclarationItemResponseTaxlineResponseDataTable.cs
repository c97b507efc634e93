using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Represents the DataTable class for the <see cref="DeclarationItemResponseTaxlineResponse"/> entity.
	/// </summary>
	[Serializable, BindingBrowsable(false)]
	public class DeclarationItemResponseTaxlineResponseDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{
		private DataColumn mItemResponseTaxlineResponseIDColumn;
		private DataColumn mItemResponseIDColumn;
		private DataColumn mTaxlineResponseIDColumn;

		/// <summary>
		/// Initializes a new instance of the <see cref="DeclarationItemResponseTaxlineResponseDataTable"/> class.
		/// </summary>
		public DeclarationItemResponseTaxlineResponseDataTable()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DeclarationItemResponseTaxlineResponseDataTable"/> class with serialization info.
		/// </summary>
		/// <param name="pInfo">The serialization info.</param>
		/// <param name="pContext">The streaming context.</param>
		protected DeclarationItemResponseTaxlineResponseDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
		{
		}

		/// <summary>
		/// Creates a new <see cref="DeclarationItemResponseTaxlineResponse"/> using the specified DataRowBuilder.
		/// </summary>
		/// <param name="pRowBuilder">The DataRowBuilder instance that will be used to construct the new DataRow instance.</param>
		/// <returns>The newly created DataRow.</returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new DeclarationItemResponseTaxlineResponse(pRowBuilder);
		}

		/// <summary>
		/// Returns the underlying DataRow type used by this DataTable for the <see cref="DeclarationItemResponseTaxlineResponse"/> entities.
		/// </summary>
		/// <returns>The DataRow type.</returns>
		protected override Type GetRowType()
		{
			return typeof(DeclarationItemResponseTaxlineResponse);
		}

		/// <summary>
		/// Gets the name of the <see cref="EntityStore"/> containing this <see cref="RdbTable"/> instance.
		/// </summary>
		public override string DataSourceKeyName
		{
			get
			{
				return "default";
			}
		}

		/// <summary>
		/// Gets the <see cref="DataColumn"/> for the <see cref="ItemResponseTaxlineResponseID"/> column.
		/// </summary>
		public DataColumn ItemResponseTaxlineResponseIDColumn
		{
			get
			{
				if (mItemResponseTaxlineResponseIDColumn == null)
				{
					mItemResponseTaxlineResponseIDColumn = GetColumn("ItemResponseTaxlineResponseID", true);
				}
				return mItemResponseTaxlineResponseIDColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> for the <see cref="ItemResponseID"/> column.
		/// </summary>
		public DataColumn ItemResponseIDColumn
		{
			get
			{
				if (mItemResponseIDColumn == null)
				{
					mItemResponseIDColumn = GetColumn("ItemResponseID", true);
				}
				return mItemResponseIDColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> for the <see cref="TaxlineResponseID"/> column.
		/// </summary>
		public DataColumn TaxlineResponseIDColumn
		{
			get
			{
				if (mTaxlineResponseIDColumn == null)
				{
					mTaxlineResponseIDColumn = GetColumn("TaxlineResponseID", true);
				}
				return mTaxlineResponseIDColumn;
			}
		}

    protected override TableMappingInfo CreateTableMappingInfo()
    {
      var tableMapping = new RdbTableMappingInfo(this);
      tableMapping.SourceOwnerName = "Declaration";
      tableMapping.SourceTableName = "ItemResponseTaxlineResponse";
      tableMapping.ConcurrencyColumnName = "";
			tableMapping.SourceColumnNames = "*";
			var columnMappings = tableMapping.TableMapping.ColumnMappings;
      columnMappings.Clear();
			columnMappings.Add("ItemResponseTaxlineResponseID", "ItemResponseTaxlineResponseID");
			columnMappings.Add("ItemResponseID", "ItemResponseID");
			columnMappings.Add("TaxlineResponseID", "TaxlineResponseID");
      return tableMapping;
    }

    protected override void UpdateTableMappingInfo()
    {
      // This should always call the base implementation first
      base.UpdateTableMappingInfo();
    }

		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
			ItemResponseTaxlineResponseIDColumn.Caption = "ItemResponseTaxlineResponseID";
			ItemResponseIDColumn.Caption = "ItemResponseID";
			TaxlineResponseIDColumn.Caption = "TaxlineResponseID";
		}

	}

}
