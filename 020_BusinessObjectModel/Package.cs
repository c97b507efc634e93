/*
 * Wraps a generated data row for one package line of a declaration item, overriding three
 * properties so they carry grid listing and template attributes. Instances are created or cloned
 * under a DeclarationItem, taking that item's persistence manager. They report emptiness through
 * IEmpty and a validation path through IValidationEntityPath, building the path on top of the
 * parent item's own path.
 */
using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.BusinessObjectModel.Attributes;
using CYRETIX.Sequoia.Common.Resources;

using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel {

    /// <summary>
    /// Package provides an implementation of <see cref="PackageDataRow"/> specific for managing 
    /// Package instances.
    /// </summary>
    /// <remarks>
    /// You may construct instances of this class directly but typically do so through the 
    /// methods available on the EntityManager instance.
    /// </remarks>
    [System.Serializable()]
    public sealed class Package : PackageDataRow, IValidationEntityPath, IEmpty {
        #region Private Constructors ///////////

        private Package() : this(null) { } // Not usable.

        #endregion
        /// <summary>
        /// Constructs a DataRow instance.
        /// </summary>
        public Package(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
       
        /// <summary>
        /// Each override only forwards to the base property, so its effect is to carry the grid
        /// column and template attributes.
        /// </summary>
        [EntityListGridColumn(true, 10, 50)]
        [CYRETIXIncludeInTemplate]
        public override PackageKind PackageKind {
            get { return base.PackageKind; }
            set { base.PackageKind = value; }
        }

        [EntityListGridColumn(true, 20, 235)]
        [CYRETIXIncludeInTemplate]
        public override string Marks {
            get { return base.Marks; }
            set { base.Marks = value; }
        }

        [EntityListGridColumn(true, 30, 100)]
        [CYRETIXIncludeInTemplate]
        public override int? NumberOfPackages {
            get { return base.NumberOfPackages; }
            set { base.NumberOfPackages = value; }
        }

        /// <summary>
        /// Obtains the new row from the parent item's persistence manager and links it to that item
        /// before returning it.
        /// </summary>
        internal static Package Create(DeclarationItem itemToRelateTo)
        {
            var result = Create<Package>(itemToRelateTo.PersistenceManager);
            result.DeclarationItem = itemToRelateTo;
            return result;
        }

        /// <summary>
        /// True only when all three fields are unset; a NumberOfPackages of 0 still counts as a
        /// value, so a row with empty Marks, no kind and 0 packages is not empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(Marks) && PackageKind.IsBusinessObjectNull() && NumberOfPackages.HasValue == false;
        }

        /// <summary>
        /// Appends the kind's code, formatted through a resource label, to the parent item's path
        /// with a single space between them.
        /// </summary>
        public string GetEntityPath()
        {
            return DeclarationItem.GetEntityPath() + " " + string.Format(ClientResources.PackageKindValidationLabel,
                PackageKind.Code);
        }

        /// <summary>
        /// Copies this row into the given manager and attaches the copy to the new parent, then
        /// passes the referenced PackageKind to ImportEntities on that manager with
        /// MergeStrategy.OverwriteChanges.
        /// </summary>
        internal Package Clone(DeclarationItem parent, PersistenceManager persistenceManager) {
            var clone = this.CloneObject<Package>(persistenceManager);
            clone.DeclarationItem = parent;
            var attachedEntities = new List<Entity> {PackageKind};
            persistenceManager.ImportEntities(attachedEntities, MergeStrategy.OverwriteChanges);
            return clone;
        }
    }
}
