using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// ImportOceanRoleSetting contains all the Badges that are granted to a user (through an ImportOceanRole)
    /// </summary>
    [Serializable]
    public sealed class ImportOceanRoleSetting : ImportOceanRoleSettingDataRow
    {
        private ImportOceanRoleSetting()
            : this(null)
        {
        }

        /// <summary>
        /// This constructor is used by the DataTable to create a new ImportOceanRoleSetting using the specified DataRowBuilder.
        /// </summary>
        /// <param name="pRowBuilder">The DataRowBuilder used by the DataTable to create the new EntityRow.</param>
        public ImportOceanRoleSetting(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        /// <summary>
        /// Gets an Enumerable of all Child Badges for a given ImportOceanRole
        /// </summary>
        public IEnumerable<Badge> Badges
        {
            get 
            {
                foreach (var iorb in ImportOceanRoleBadges)
                {
                    yield return iorb.Badge;
                }
            }
        }
    }
}
