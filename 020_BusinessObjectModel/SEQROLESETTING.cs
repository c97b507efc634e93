/*
 * Wraps a data row for an export ocean role setting and exposes the badges reached through its
 * ExportOceanRoleBadges links.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    #region ExportOceanRoleSetting

    /// <summary>
    /// ExportOceanRoleSetting business object.
    /// </summary>
    [Serializable]
    public sealed class ExportOceanRoleSetting : ExportOceanRoleSettingDataRow {
        private ExportOceanRoleSetting() : this(null) { }

        public ExportOceanRoleSetting(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// Built lazily, so each enumeration re-reads the current links and yields one badge per
        /// link, including repeats.
        /// </summary>
        public IEnumerable<Badge> Badges {
            get {
                foreach (var badge in ExportOceanRoleBadges)
                    yield return badge.Badge;
            }
        }
    }

    #endregion
}
