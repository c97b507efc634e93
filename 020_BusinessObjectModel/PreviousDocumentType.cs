using System;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    /// PreviousDocumentType provides an implementation of <see cref="PreviousDocumentTypeDataRow"/> specific for managing 
    /// PreviousDocumentType instances.
    /// </summary>
    /// <remarks>
    /// You may construct instances of this class directly but typically do so through the 
    /// methods available on the EntityManager instance.
    /// </remarks>
    [System.Serializable()]
    public sealed class PreviousDocumentType : PreviousDocumentTypeDataRow {
        #region Private Constructors ///////////

        private PreviousDocumentType() : this(null) { } // Not usable.

        #endregion
        /// <summary>
        /// Constructs a DataRow instance.
        /// </summary>
        public PreviousDocumentType(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

        [CYRETIX.Sequoia.BusinessObjectModel.EntityListGridColumn(true, 10, 50)]
        public override string Code {
            get { return base.Code; }
        }

        [CYRETIX.Sequoia.BusinessObjectModel.EntityListGridColumn(true, 20, 150)]
        public override string Description {
            get { return base.Description; }
        }

        /// <summary>
        /// Returns a string reprentation of the PreviousDocumentType instance.
        /// </summary>
        /// <returns>The code, or an empty string if there is none.</returns>
        public override string ToString() {
            return this.Code ?? string.Empty;
        }
    }
}
