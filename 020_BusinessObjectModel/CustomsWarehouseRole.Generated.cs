/*
 * Entity row for the customs warehouse role table. The table builds instances through the public
 * row-builder constructor, and the explicit IRole property gives interface callers the persistence
 * manager inherited from the base row.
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
	/// Represents the entity class for the <see cref="CustomsWarehouseRoleDataTable" /> DataTable
	/// </summary>
	[Serializable]
	public sealed class CustomsWarehouseRole : CustomsWarehouseRoleDataRow, IRole, CYRETIX.Sequoia.Common.ICyretixBusinessObject, FensaFen.Common.EntityModel.ICommonEntity {

		#region Ctor

		private CustomsWarehouseRole() : this(null) {
		}
		public CustomsWarehouseRole(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}
		#endregion


		#region Properties Implementing IRole

		/// <summary>
		/// Explicit implementation, so this manager is reachable only through an IRole reference.
		/// </summary>
		PersistenceManager IRole.PersistenceManager {
			get {
				return base.PersistenceManager;
			}
		}
		#endregion
	}
}
