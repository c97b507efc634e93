using System.Collections.Generic;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Represents a strongly typed Entity whose underlying data is stored in an in-memory cache
	/// of <see cref="ImportAirRoleSettingTable"/> instances. There is no need to directly create this
	/// entity as the framework will automatically create it when you access this type through relations 
	/// or query results.
	/// </summary>
	[System.Serializable]
	public sealed class ImportAirRoleSetting: ImportAirRoleSettingDataRow
	{
		public IEnumerable<Badge> Badges
		{
			get
			{
				foreach (var item in ImportAirRoleBadges)
				{
					yield return item.Badge;
				}
			}
		}

		private ImportAirRoleSetting() : this(null) { }

		public ImportAirRoleSetting(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
	}
}
