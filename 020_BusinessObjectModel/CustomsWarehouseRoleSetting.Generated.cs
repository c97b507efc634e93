/*
 * Entity row for the customs warehouse role setting table that adds nothing to its base row but
 * constructors; the table creates instances through the public row-builder constructor.
 */
using System;
using System.Data;
using System.Runtime;
using System.Xml.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using System.Data.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Attributes;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Represents the entity class for the <see cref="CustomsWarehouseRoleSettingDataTable" /> DataTable
	/// </summary>
	[Serializable]
	public sealed class CustomsWarehouseRoleSetting : CustomsWarehouseRoleSettingDataRow {

		#region Ctor

		/// <summary>
		/// The parameterless form chains to the builder constructor with null.
		/// </summary>
		private CustomsWarehouseRoleSetting() : this(null) {
		}
		public CustomsWarehouseRoleSetting(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}
		#endregion
	}
}
