namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// A DeclarationTypeLookup interface
    /// </summary>
    public interface IDeclarationTypeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the code for the declaration type lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the name for a declaration type lookup instance
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the declaration type is for imports
        /// </summary>
        bool IsImport { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the declaration type is for export
        /// </summary>
        bool IsExport { get; set; }
    }
}
