/*
 * Row type for unloading-remarks items; on top of the inherited column accessors it adds a factory
 * that creates an item already linked to its header.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    #region Using Namespaces

    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using DevExpress.Data.Filtering;
    using CYRETIX;

    #endregion

    /// <summary>
    /// strongly typed DataRow for the EntityModel entity type 'NctsUnloadingRemarksItem'.
    /// </summary>
    [Serializable()]
    public sealed class NctsUnloadingRemarksItem: NctsUnloadingRemarksItemDataRow {
        private NctsUnloadingRemarksItem()
            : this((System.Data.DataRowBuilder)null) {
        }
        public NctsUnloadingRemarksItem(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}


        /// <summary>
        /// Creates the row through the header's persistence manager, then assigns the header as
        /// parent. A null header throws NullReferenceException when its PersistenceManager is read,
        /// before any row is created.
        /// </summary>
        internal static NctsUnloadingRemarksItem Create(NctsUnloadingRemarksHeader unloadingRemarksHeader)
        {
            NctsUnloadingRemarksItem item = Create<NctsUnloadingRemarksItem>(unloadingRemarksHeader.PersistenceManager);
            item.NctsUnloadingRemarksHeader = unloadingRemarksHeader;
            return item;
        }
    }

}
