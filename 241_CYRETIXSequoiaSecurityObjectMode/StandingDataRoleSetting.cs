using System;
using System.Data;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	[Serializable]
	public sealed class StandingDataRoleSetting : StandingDataRoleSettingDataRow, ICloneable
	{

		private StandingDataRoleSetting()
			: this(null)
		{
			// Private CTOR
		}

		public StandingDataRoleSetting(DataRowBuilder pRowBuilder)
			: base(pRowBuilder)
		{
		}

		internal static StandingDataRoleSetting Create(StandingDataRole roleToCreateSettingFor)
		{
			var setting = Create<StandingDataRoleSetting>(roleToCreateSettingFor.PersistenceManager);
			setting.StandingDataRole = roleToCreateSettingFor;
			return setting;
		}

		#region Implementation of ICloneable

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		/// <filterPriority>2</filterPriority>
		public object Clone()
		{
			var setting = Create<StandingDataRoleSetting>(PersistenceManager);
			CloneEntityValues(this, setting);
			return setting;
		}

		#endregion
	}
}
