using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

#pragma warning disable 1591

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	/// <summary>
	/// Class for WarehouseTypeCode-related data rows.
	/// </summary>
	[Serializable]
	public sealed class WarehouseTypeCode : WarehouseTypeCodeDataRow
	{
	
		#region Default Constructors

		private WarehouseTypeCode() : this(null) { }

		/// <summary>
		/// Creates a new WarehouseTypeCode instance. 
		/// This constructor should not be used.  Instead use the strongly typed Create methods
		/// on the WarehouseTypeCodeDataTable class to create new entity instances.
		/// </summary>
		/// <param name="pRowBuilder">
		/// RowBuilder instance created by a WarehouseTypeCodeDataTable to use while creating a new data row.
		/// </param>
		public WarehouseTypeCode(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

		#endregion

	}
}
