/*
 * Defines the PreviousDocument entity and a factory that creates one in an item's persistence
 * manager and attaches it to that item.
 */
using System;
using System.Data;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Common.Domain;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    [Serializable]
    public sealed class PreviousDocument : PreviousDocumentDataRow {
        private PreviousDocument() : this((DataRowBuilder) null) { }
        public PreviousDocument(DataRowBuilder pRowBuilder) :base(pRowBuilder) { }

        #region Creation methods
        internal static PreviousDocument Create(Item itemToRelateTo)
        {
            // Created in the item's own manager before Item is set, so the document and the item
            // share one manager.
            var previousDocument = Create<PreviousDocument>(itemToRelateTo.PersistenceManager);
            previousDocument.Item = itemToRelateTo;
            return previousDocument;
        }
        #endregion
    }
}
