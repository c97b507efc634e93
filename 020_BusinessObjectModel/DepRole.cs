/*
 * A role row that also satisfies IRole by passing on the persistence manager it already inherits
 * from its data-row base.
 */
using System;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Rdb;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Business object class for the <see cref="DepRole"/> object.
    /// </summary>
    [System.Serializable]
    public sealed class DepRole : DepRoleDataRow , IRole
    {
        private DepRole ( ) : this ( null )
        {
        }

        public DepRole ( DataRowBuilder pRowBuilder ) : base ( pRowBuilder )
        {
        }

        /// <summary>
        /// Explicit implementation: this member is reached only through an IRole reference, and it
        /// returns the base value unchanged.
        /// </summary>
        PersistenceManager IRole.PersistenceManager
        {
            get {
                return base.PersistenceManager;
            }
        }
 	
    }
}
