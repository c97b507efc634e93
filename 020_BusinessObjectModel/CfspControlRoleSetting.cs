/*
 * Concrete, sealed row type for the setting table; it adds only two constructors to
 * CfspControlRoleSettingDataRow.
 */
using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Util;
using FensaFen.Persistence.Rdb;

using CYRETIX.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	public sealed class CfspControlRoleSetting : CfspControlRoleSettingDataRow {
		private CfspControlRoleSetting() : this(null) {
		}

		/// <exclude/>
		public CfspControlRoleSetting(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}
	}
}
