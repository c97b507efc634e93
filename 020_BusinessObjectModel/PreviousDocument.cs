/*
 * Wraps a generated data row for a previous-document reference of a declaration item, overriding
 * its class, type and reference properties only to tag them as grid columns. Rows are created or
 * cloned under a DeclarationItem, taking its persistence manager. They report emptiness through
 * IEmpty and a validation path through IValidationEntityPath. Cloning copies the row and also
 * imports both lookup entities it points to into the destination manager.
 */
using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Resources;

using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    /// PreviousDocument provides an implementation of <see cref="PreviousDocumentDataRow"/> specific for managing 
    /// PreviousDocument instances.
    /// </summary>
    /// <remarks>
    /// You may construct instances of this class directly but typically do so through the 
    /// methods available on the EntityManager instance.
    /// </remarks>
    [System.Serializable()]
    public sealed class PreviousDocument : PreviousDocumentDataRow, IValidationEntityPath, IEmpty {
        #region Private Constructors ///////////

        /// <summary>
        /// Chains to the row-builder constructor with a null builder.
        /// </summary>
        private PreviousDocument() : this(null) { } // Not usable.

        #endregion
        /// <summary>
        /// Constructs a DataRow instance.
        /// </summary>
        public PreviousDocument(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

        /// <summary>
        /// A forwarding override whose only effect is the grid column attribute; unlike Package, no
        /// template attribute is applied here.
        /// </summary>
        [CYRETIX.Sequoia.BusinessObjectModel.EntityListGridColumn(true, 10, 50)]
        public override PreviousDocumentClass PreviousDocumentClass {
            get { return base.PreviousDocumentClass; }
            set { base.PreviousDocumentClass = value; }
        }

        [CYRETIX.Sequoia.BusinessObjectModel.EntityListGridColumn(true, 20, 50)]
        public override PreviousDocumentType PreviousDocumentType {
            get { return base.PreviousDocumentType; }
            set { base.PreviousDocumentType = value; }
        }

        [CYRETIX.Sequoia.BusinessObjectModel.EntityListGridColumn(true, 30, 220)]
        public override string Reference {
            get { return base.Reference; }
            set { base.Reference = value; }
        }

        /// <summary>
        /// Obtains the new row from the parent item's persistence manager and links it to that item
        /// before returning it.
        /// </summary>
        internal static PreviousDocument Create(DeclarationItem itemToRelateTo)
        {
            var result = Create<PreviousDocument>(itemToRelateTo.PersistenceManager);
            result.DeclarationItem = itemToRelateTo;
            return result;
        }

        public bool IsEmpty()
        {
            // Empty only when the reference text is null or empty and neither lookup is set; any
            // single filled field, such as a Reference of "X", makes the row non-empty.
            return string.IsNullOrEmpty(Reference) && PreviousDocumentClass.IsBusinessObjectNull() && PreviousDocumentType.IsBusinessObjectNull();
        }

        public string GetEntityPath()
        {
            // Formats the PreviousDocumentClass value itself into the label, rather than a code
            // property of it, and appends the result to the parent path after a space.
            return DeclarationItem.GetEntityPath() + " " + string.Format(ClientResources.PreviousDocumentNumberValidationLabel,
                PreviousDocumentClass);
        }

        /// <summary>
        /// The copy is attached to the new parent first; both lookup entities then go into one list
        /// so a single ImportEntities call brings them into the target manager with
        /// OverwriteChanges.
        /// </summary>
        internal PreviousDocument Clone(DeclarationItem parent, PersistenceManager persistenceManager) {
            var clone = this.CloneObject<PreviousDocument>(persistenceManager);
            clone.DeclarationItem = parent;
            var attachedEntities = new List<Entity> { PreviousDocumentClass, PreviousDocumentType};
            persistenceManager.ImportEntities(attachedEntities, MergeStrategy.OverwriteChanges);
            return clone;
        }
    }
}
