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
	/// Represents the DataTable class for the <see cref="DeclarationStatus"/> entity.
	/// </summary>
	[Serializable, BindingBrowsable(false)]
	public class DeclarationStatusDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{
		private DataColumn mDeclarationStatusIDColumn;
		private DataColumn mDescriptionColumn;

		/// <summary>
		/// Initializes a new instance of the <see cref="DeclarationStatusDataTable"/> class.
		/// </summary>
		public DeclarationStatusDataTable()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DeclarationStatusDataTable"/> class with serialization info.
		/// </summary>
		/// <param name="pInfo">The serialization info.</param>
		/// <param name="pContext">The streaming context.</param>
		protected DeclarationStatusDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
		{
		}

		/// <summary>
		/// Creates a new <see cref="DeclarationStatus"/> using the specified DataRowBuilder.
		/// </summary>
		/// <param name="pRowBuilder">The DataRowBuilder instance that will be used to construct the new DataRow instance.</param>
		/// <returns>The newly created DataRow.</returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new DeclarationStatus(pRowBuilder);
		}

		/// <summary>
		/// Returns the underlying DataRow type used by this DataTable for the <see cref="DeclarationStatus"/> entities.
		/// </summary>
		/// <returns>The DataRow type.</returns>
		protected override Type GetRowType()
		{
			return typeof(DeclarationStatus);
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
		/// Gets the <see cref="DataColumn"/> for the <see cref="DeclarationStatusID"/> column.
		/// </summary>
		public DataColumn DeclarationStatusIDColumn
		{
			get
			{
				if (mDeclarationStatusIDColumn == null)
				{
					mDeclarationStatusIDColumn = GetColumn("DeclarationStatusID", true);
				}
				return mDeclarationStatusIDColumn;
			}
		}
		/// <summary>
		/// Gets the <see cref="DataColumn"/> for the <see cref="Description"/> column.
		/// </summary>
		public DataColumn DescriptionColumn
		{
			get
			{
				if (mDescriptionColumn == null)
				{
					mDescriptionColumn = GetColumn("Description", true);
				}
				return mDescriptionColumn;
			}
		}

    protected override TableMappingInfo CreateTableMappingInfo()
    {
      var tableMapping = new RdbTableMappingInfo(this);
      tableMapping.SourceOwnerName = "Declaration";
      tableMapping.SourceTableName = "DeclarationStatus";
      tableMapping.ConcurrencyColumnName = "";
			tableMapping.SourceColumnNames = "*";
			var columnMappings = tableMapping.TableMapping.ColumnMappings;
      columnMappings.Clear();
			columnMappings.Add("DeclarationStatusID", "DeclarationStatusID");
			columnMappings.Add("Description", "Description");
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
			DeclarationStatusIDColumn.Caption = "DeclarationStatusID";
			DescriptionColumn.Caption = "Description";
		}

	}

}
