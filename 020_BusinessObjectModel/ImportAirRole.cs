using System;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable()]
    public sealed class ImportAirRole : ImportAirRoleDataRow, IRole
    {
        #region Constructors
		
        /// <summary>
        /// Private default Constructor required to support deserialization 
        /// </summary>
        private ImportAirRole() : this(null) 
        {
        }

        /// <summary>
        /// Standard Constructor 
        /// Intended for programmatic use to create a new BO.
        /// </summary>
        /// <param name="pRowBuilder">Datarow builder object.</param>
        public ImportAirRole(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) 
        {}

        #endregion

        #region IRole Implementation

        PersistenceManager IRole.PersistenceManager
        {
            get
            {
                return PersistenceManager;
            }
        }

        #endregion IRole Implementation
    }
}
