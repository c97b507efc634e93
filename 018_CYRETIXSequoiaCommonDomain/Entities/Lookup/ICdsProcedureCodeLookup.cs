namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// Procedure Code lookup interface
    /// </summary>
    public interface ICdsProcedureCodeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code for an CDS Procedure Code lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the Description for an CDS Procedure Code lookup instance
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if its used for import
        /// </summary>
        bool IsImport { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if its used for export
        /// </summary>
        bool IsExport { get; set; }
    }
}
