/*
 * Gives callers one DeclarationConfiguration entity. It asks the persistence manager for an entity
 * of this type using a query that names only the type and has no filter, and falls back to the
 * base Create method when nothing usable comes back.
 */
using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
    [Serializable]
    public sealed class DeclarationConfiguration : DeclarationConfigurationDataRow
    {
        // Create basic constructors
        private DeclarationConfiguration() : this(null) { }
        /// <summary>
        /// Rows are built through this constructor by
        /// DeclarationConfigurationDataTable.NewRowFromBuilder, which passes its DataRowBuilder in.
        /// </summary>
        public DeclarationConfiguration(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// Returns the entity the query found, or a new one made by Create when the found entity
        /// reports IsNullEntity.
        /// </summary>
        public static DeclarationConfiguration GetDeclarationConfiguration(PersistenceManager manager)
        {
            DeclarationConfiguration constant = manager.GetEntity<DeclarationConfiguration>(new RdbQuery(typeof(DeclarationConfiguration)));

            if (!constant.IsNullEntity)
                return constant;

            // Create a new DeclarationConfiguration with the default values
            return DeclarationConfiguration.Create<DeclarationConfiguration>(manager);
        }
    }
}
