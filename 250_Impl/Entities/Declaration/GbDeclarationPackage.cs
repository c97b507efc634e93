using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    /// <summary>
    /// Class <c>GbDeclarationPackage</c> implements the packaging units which make up the item.
    /// </summary>
    public class GbDeclarationPackage : IGbDeclarationPackage
    {
        #region IUniqueIdentifier Interface

        /// <summary>
        /// Gets or sets the unique identifier of the entity.
        /// </summary>
        public Guid Id { get; set; }
        #endregion

        #region ISequoiaEntity Interface

        /// <summary>
        /// Gets or sets the parent entity of the entity.
        /// </summary>
        public ISequoiaEntity Parent { get; set; }
        #endregion

        /// <summary>
        /// Gets or sets the kind of packaging being declared.
        /// </summary>
        /// <value>
        /// The kind.
        /// </value>
        public IPackageKindLookup Kind { get; set; }

        /// <summary>
        /// Gets or sets the number of packages.
        /// </summary>
        /// <value>
        /// The number of packages.
        /// </value>
        public int? NumberOfPackages { get; set; }

        /// <summary>
        /// Gets or sets the description of the markings or numbers on the package.
        /// An 'N/M' should be used where no identifiable markings are present.
        /// </summary>
        /// <value>
        /// The marks.
        /// </value>
        public string Marks { get; set; }
    }
}
