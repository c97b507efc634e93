using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
/// <summary>
/// The typed DataTable representing the Declaration.PartyType table.
/// </summary>
[Serializable]
[BindingBrowsable(false)]
public class PartyTypeDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable
{

	private DataColumn mPartyTypeIDColumn;
	private DataColumn mNameColumn;
	private DataColumn mModifiedOnColumn;

	public PartyTypeDataTable() : base()
	{
	}

	protected PartyTypeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
	{
	}

	protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
	{
		return new PartyType(pRowBuilder);
	}

    protected override Type GetRowType()
	{
		return typeof(PartyType);
	}

	/// <summary>
	/// Returns a unique database key for this <see cref="EntityTable"/>'s associated database.
	///</summary>
	public override string DataSourceKeyName { get { return "default"; } }

	#region Columns

	/// <summary>
	/// The <see cref="PartyTypeDataTable.PartyTypeID" /> DataColumn of <see cref="PartyTypeDataTable" />.
	///</summary>
	public DataColumn PartyTypeIDColumn
	{
		get
		{
			if (mPartyTypeIDColumn != null)
				return mPartyTypeIDColumn;
			mPartyTypeIDColumn = GetColumn("PartyTypeID", true);
			return mPartyTypeIDColumn;
		}
	}

	/// <summary>
	/// The <see cref="PartyTypeDataTable.Name" /> DataColumn of <see cref="PartyTypeDataTable" />.
	///</summary>
	public DataColumn NameColumn
	{
		get
		{
			if (mNameColumn != null)
				return mNameColumn;
			mNameColumn = GetColumn("Name", true);
			return mNameColumn;
		}
	}

	/// <summary>
	/// The <see cref="PartyTypeDataTable.ModifiedOn" /> DataColumn of <see cref="PartyTypeDataTable" />.
	///</summary>
	public DataColumn ModifiedOnColumn
	{
		get
		{
			if (mModifiedOnColumn != null)
				return mModifiedOnColumn;
			mModifiedOnColumn = GetColumn("ModifiedOn", true);
			return mModifiedOnColumn;
		}
	}

	#endregion

	#region Create TableMappingInfo

		protected override TableMappingInfo CreateTableMappingInfo()
		{
			var mappingInfo = new RdbTableMappingInfo(this);
			mappingInfo.SourceOwnerName = "Declaration";
			mappingInfo.SourceTableName = "PartyType";
			mappingInfo.ConcurrencyColumnName = "";
			mappingInfo.SourceColumnNames = "*";
			
			var columnMappings = mappingInfo.TableMapping.ColumnMappings;
			columnMappings.Clear();
			columnMappings.Add("PartyTypeID", "PartyTypeID");
			columnMappings.Add("Name", "Name");
			columnMappings.Add("ModifiedOn", "ModifiedOn");
			return mappingInfo;
		}

		/// <summary>
		/// Updates the <see cref="SelectMappingInfo" /> to reflect any changes 
		/// that have occurred to specialized columns, such as auditing columns.
		/// </summary>
		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
		}

		#endregion

		#region InitColumnProperties (Captions)


		/// <summary>
		/// Called when the DataTable needs to initialize its DataColumns.
		/// </summary>
	public override void InitColumnProperties()
	{
		base.InitColumnProperties();
		PartyTypeIDColumn.Caption = "PartyTypeID";
		NameColumn.Caption = "Name";
		ModifiedOnColumn.Caption = "ModifiedOn";
	}

	#endregion
}
}
