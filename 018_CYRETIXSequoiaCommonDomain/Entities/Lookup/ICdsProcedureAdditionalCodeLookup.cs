namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An CDS Procedure Additional Code lookup interface
    /// </summary>
    public interface ICdsProcedureAdditionalCodeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Procedure Code for an CDS Procedure Additional Code lookup instance
        /// </summary>
        string ProcedureCode { get; set; }

        /// <summary>
        /// Gets or sets the Code for an CDS Procedure Additional Code lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the Description for an CDS Procedure Additional Code lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
