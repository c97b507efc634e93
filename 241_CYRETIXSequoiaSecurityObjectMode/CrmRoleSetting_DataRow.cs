using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
#pragma warning disable 1591

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	/// <summary>
	/// Entity class which represents the Persistence Layer for the 'CrmRoleSetting' table within
	/// DevForce.
	/// </summary>
	[System.Serializable]
	public sealed class CrmRoleSetting : CrmRoleSettingDataRow, ICloneable
	{
		private CrmRoleSetting() : this(null) { }

		
		/// <summary>
		/// Constructs an instance of the entity using the specified <see cref="DataRowBuilder"/>.
		/// </summary>
		/// <param name="pRowBuilder">The <see cref="DataRowBuilder"/>.</param>
		/// <exclude/>
		public CrmRoleSetting(DataRowBuilder pRowBuilder) : base(pRowBuilder) 
		{
		}



		/// <exclude/>
		internal static CrmRoleSetting Create(CrmRole roleToCreateSettingFor)
		{
			CrmRoleSetting roleSetting = Create<CrmRoleSetting>(roleToCreateSettingFor.PersistenceManager);

			roleSetting.CrmRole = roleToCreateSettingFor;

			return roleSetting;
		}



		/// <exclude/>
		public object Clone()
		{
			CrmRoleSetting clonedCrmRoleSetting = Create<CrmRoleSetting>(PersistenceManager);

			CloneEntityValues(this, clonedCrmRoleSetting);

			return clonedCrmRoleSetting;
		}
	}
}
