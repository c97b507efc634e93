/*
 * Sealed, serializable entity that only adds constructors to DepRoleSettingDataRow, which holds
 * its DepRole and DepRoleBadges relations.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Security.Permissions;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	[Serializable]
	public sealed class DepRoleSetting : DepRoleSettingDataRow {
		/// <summary>
		/// Forwards a null row builder.
		/// </summary>
		private DepRoleSetting() : this(null) {
		}
		public DepRoleSetting(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}
	}
}
