/*
 * Sealed, serializable row type that only supplies constructors, each passing a row builder
 * straight to its base row class.
 */
using System;
using System.Data;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Common.Domain;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    [Serializable]
    public sealed class PreviousDocumentClass : PreviousDocumentClassDataRow {
        /// <summary>
        /// Lets parameterless construction reuse the builder constructor, with the builder set to
        /// null.
        /// </summary>
        private PreviousDocumentClass() : this((DataRowBuilder) null) { }
        public PreviousDocumentClass(DataRowBuilder pRowBuilder) :base(pRowBuilder) { }

    }
}
