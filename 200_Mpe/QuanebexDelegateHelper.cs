using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Mpe.Common;
using CYRETIX.Sequoia.Mpe.Common.Proxies;
using System;

namespace CYRETIX.Sequoia.Mpe.Quanebex
{
    internal class QuanebexDelegateHelper
    {
        #region Members

        private Guid m_PrimaryKey;

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the primary key.
        /// </summary>
        /// <param name="primaryKey">The primary key.</param>
        public void SetPrimaryKey(Guid primaryKey)
        {
            m_PrimaryKey = primaryKey;
        }

        /// <summary>
        /// Gets the quanebex record by primary key and locks it.
        /// </summary>
        /// <param name="proxy">The proxy.</param>
        /// <returns>The locked record.</returns>
        public SequoiaEntityDetail GetQuanebexRecordByPrimaryKeyAndLock(IQuanebexServiceProxy proxy)
        {
            return proxy.GetInventoryAndLock(m_PrimaryKey);
        }

        /// <summary>
        /// Unlocks the quanebex record.
        /// </summary>
        /// <param name="proxy">The proxy.</param>
        /// <param name="entity">The entity.</param>
        /// <param name="userDetails">The user details.</param>
        /// <param name="lockToken">The lock token.</param>
        public void UnlockQuanebexRecord(IQuanebexServiceProxy proxy, ISequoiaEntity entity, ICredential userDetails, ILockToken lockToken)
        {
            proxy.UnlockEtfsInventory(lockToken);
        }

        #endregion
    }
}
