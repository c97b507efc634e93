/*
 * Sealed, serializable row type that the role-authorisation data table creates for each row and
 * that forwards its builder to the base.
 */
using System;
using System.Data;
using System.Data.Common;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	[Serializable]
	public sealed class CustomsWarehouseRoleAuthorisation : CustomsWarehouseRoleAuthorisationDataRow {	
		/// <summary>
		/// Chains with a null builder.
		/// </summary>
		private CustomsWarehouseRoleAuthorisation() : this(null) {}	
		public CustomsWarehouseRoleAuthorisation(DataRowBuilder pRowBuilder) 
			: base(pRowBuilder) {}
	}
}
