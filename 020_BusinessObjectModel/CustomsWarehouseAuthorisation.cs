/*
 * Sealed, serializable row type that only forwards a DataRowBuilder to its base row class.
 */
using System;
using System.Data;
using System.Data.Common;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	[Serializable]
	public sealed class CustomsWarehouseAuthorisation : CustomsWarehouseAuthorisationDataRow {	
		/// <summary>
		/// Chains with a null builder.
		/// </summary>
		private CustomsWarehouseAuthorisation() : this(null) {}	
		public CustomsWarehouseAuthorisation(DataRowBuilder pRowBuilder) 
			: base(pRowBuilder) {}
	}
}
