using System;
using System.Data;
using System.Linq.Expressions;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    ///   Generic entity class backed by the OfflineEntryResponse table.
    /// </summary>
    [Serializable]
    public sealed class OfflineEntryResponse : OfflineEntryResponseDataRow {
        internal static OfflineEntryResponse Create(OfflineEntry relatedOfflineEntry) {
            var newResponse = Create<OfflineEntryResponse>(relatedOfflineEntry.PersistenceManager);
            newResponse.ResponseTime = DateTime.Now;
            newResponse.OfflineEntry = relatedOfflineEntry;
            return newResponse;
        }

        #region .ctor

        private OfflineEntryResponse()
            : this((DataRowBuilder) null) {}

        /// <summary>
        ///   Construct an OfflineEntryResponse instance.
        /// </summary>
        /// <param name="pRowBuilder"> A DataRowBuilder instance. </param>
        public OfflineEntryResponse(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

        #endregion .ctor
    }
}
