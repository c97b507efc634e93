namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// CDS Addition Deduction lookup
    /// </summary>
    public interface ICdsAdditionDeductionLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the code
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the description
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the type
        /// </summary>
        string Type { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether it is Header or not
        /// </summary>
        bool IsHeader { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether it is Item or not
        /// </summary>
        bool IsItem { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether it is for List or not
        /// </summary>
        bool IsInList { get; set; }
    }
}
