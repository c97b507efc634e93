using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco
{
    internal class GbDeclarationPackageData : IGbDeclarationPackageData
    {
        /// <summary>
        /// Gets or sets the package identifier.
        /// </summary>
        /// <value>
        /// The package identifier.
        /// </value>
        public Guid PackageId { get; set; }
        /// <summary>
        /// Gets or sets the item identifier.
        /// </summary>
        /// <value>
        /// The item identifier.
        /// </value>
        public Guid ItemId { get; set; }
        /// <summary>
        /// Gets or sets the kind identifier.
        /// </summary>
        /// <value>
        /// The kind identifier.
        /// </value>
        public Guid KindId { get; set; }
        /// <summary>
        /// Gets or sets the number of packages.
        /// </summary>
        /// <value>
        /// The number of packages.
        /// </value>
        public int? NumberOfPackages { get; set; }
        /// <summary>
        /// Gets or sets the marks.
        /// </summary>
        /// <value>
        /// The marks.
        /// </value>
        public string Marks { get; set; }
    }
}
