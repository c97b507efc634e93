using System;
using System.Data;
using System.Linq;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// InterShedRemoval tracks any Delivery Notes that need to be removed from their current Shed, because thats been assigned to a Representation in a different Shed.
    /// </summary>
    [Serializable]
    public sealed class InterShedRemoval : InterShedRemovalDataRow
    {
        #region Constructors, Static Create Methods

        private InterShedRemoval()
            : this(null)
        {
        }

        /// <summary>
        /// This constructor is used by the DataTable to create a new InterShedRemoval using the specified DataRowBuilder.
        /// </summary>
        /// <param name="pRowBuilder">The DataRowBuilder used by the DataTable to create the new EntityRow. This value should never be null.</param>
        public InterShedRemoval(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        internal static InterShedRemoval Create(ErtsInventory inventoryToRemove)
        {
            var schm = inventoryToRemove.PersistenceManager;
            var result = Create<InterShedRemoval>(schm);
            result.ErtsInventory = inventoryToRemove;
            return result;
        }

        #endregion Constructors, Static Create Methods
    }
}
