/*
 * Wraps an export air role setting row and exposes the badges reached through its
 * ExportAirRoleBadges links.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System; 
    using System.Collections.Generic; 
    using System.Data; 
    using FensaFen.Persistence; 
 	using FensaFen.Persistence.Rdb; 
	using FensaFen.Util; 

    [Serializable]
    public sealed class ExportAirRoleSetting : ExportAirRoleSettingDataRow
    {
		/// <summary>
		/// Chains to the public constructor with a null row builder.
		/// </summary>
		private ExportAirRoleSetting() : this(null) {} 
		public ExportAirRoleSetting(DataRowBuilder pRowBuilder) : base(pRowBuilder) {} 

        public IEnumerable<Badge> Badges
        {
            get
            {
                // Evaluated lazily on each enumeration, yielding one Badge per link in order,
                // duplicates included.
                foreach (var erb in ExportAirRoleBadges)
                {
                    yield return erb.Badge; 
                }
            }
        }
    }
}
