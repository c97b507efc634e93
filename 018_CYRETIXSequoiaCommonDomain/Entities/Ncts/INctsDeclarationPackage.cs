namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// Interface for <see cref="NctsDeclarationPackage"/>.
    /// </summary>
    public interface INctsDeclarationPackage : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the kind of package.
        /// </summary>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IPackageKindLookup PackageKind { get; set; }

        /// <summary>
        /// Gets or sets the number of packages.
        /// </summary>
        int? NumberOfPackages { get; set; }

        /// <summary>
        /// Gets or sets the marks.
        /// </summary>
        string Marks { get; set; }
    }
}
