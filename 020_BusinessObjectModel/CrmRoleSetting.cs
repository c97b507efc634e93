using System;
using System.Data;
using System.Security.Permissions;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	#region CrmRoleSetting
	
	/// <summary>
	/// There are no comments for CrmRoleSetting in the schema.
	/// </summary>
	/// <remarks>
	/// <i>This <c>Entity</c> supports the Sequoia infrastructure and is not intended to be used  directly from your code.</i>
	/// </remarks>
	[Serializable()]
	public sealed class CrmRoleSetting: CrmRoleSettingDataRow {	
		private CrmRoleSetting() : this(null) {
		}
		
		/// <summary>
		/// Initializes a new instance of the <c>CrmRoleSetting</c> class.
		/// </summary>
		/// <param name="pRowBuilder"></param>
		public CrmRoleSetting(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}
	}
	#endregion
}
