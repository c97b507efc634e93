using System;
using System.Data;
using System.Xml.Serialization;
using DevExpress.Data.Filtering;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;
namespace CYRETIX.Sequoia.BusinessObjectModel {
	#region CdsDeclarationItem
	/// <summary>
	/// Represents a single row of data in the CdsDeclarationItem table in the database.
	/// <seealso cref="CdsDeclarationItemDataTable" />
	/// <seealso cref="CdsDeclarationItemDataRow" />
	/// </summary>
	[Serializable]
	public sealed class CdsDeclarationItem : CdsDeclarationItemDataRow {
		
		private CdsDeclarationItem() : this(null) {}

		/// <summary>	
		/// DO NOT USE THIS CONSTRUCTOR.  It is required by the framework.
		/// </summary>
        /// <param name="pRowBuilder">The row builder.</param>
        public CdsDeclarationItem(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    }
	#endregion
} // namespace
