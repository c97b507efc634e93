/*
 * Creates a join entity that links one JobTaskStatus to one StockHeader, using the persistence
 * manager of the given status.
 */
using System;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    [Serializable()]
    public sealed class JobTaskStatusStockHeader : JobTaskStatusStockHeaderDataRow {

        /// <exclude/>
        private JobTaskStatusStockHeader() : this(null) { }

        /// <exclude/>
        public JobTaskStatusStockHeader(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        // Generated Create method
        internal static JobTaskStatusStockHeader Create(JobTaskStatus jobTaskStatus, StockHeader stockHeader) {
            // The new row takes jobTaskStatus's persistence manager, so a null jobTaskStatus
            // throws here. Both links below go through the relation setters, which write the
            // foreign key columns and raise PropertyChanged.
            var ShipmentTaskStockHeader = Create<JobTaskStatusStockHeader>(jobTaskStatus.PersistenceManager);
            ShipmentTaskStockHeader.JobTaskStatus = jobTaskStatus;
            ShipmentTaskStockHeader.StockHeader = stockHeader;

            return ShipmentTaskStockHeader;
        }
    }
}
