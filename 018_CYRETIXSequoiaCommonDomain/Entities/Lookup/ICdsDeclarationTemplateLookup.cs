namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// CDS Declaration Template lookup
    /// </summary>
    public interface ICdsDeclarationTemplateLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the template type
        /// </summary>
        string TemplateType { get; set; }

        /// <summary>
        /// Gets or sets the template name
        /// </summary>
        string TemplateName { get; set; }

        /// <summary>
        /// Gets or sets the description
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the account name
        /// </summary>
        string AccountName { get; set; }

        /// <summary>
        /// Gets or sets the CreatedBy name
        /// </summary>
        new string CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the number of items in the template
        /// </summary>
        int NumberOfItems { get; set; }
    }
}
