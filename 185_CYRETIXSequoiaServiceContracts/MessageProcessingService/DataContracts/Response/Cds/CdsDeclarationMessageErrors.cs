using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds
{
    /// <summary>
    /// The <see cref="CdsDeclarationMessageErrors"/> class
    /// </summary>
    public class CdsDeclarationMessageErrors
    {
        /// <summary>
        /// Gets or sets the additional information groups
        /// </summary>
        public IList<CdsDeclarationMessageAdditionalInformationGroup> AdditionalInformationGroups { get; set; }

        /// <summary>
        /// Gets or sets the results
        /// </summary>
        public IList<CdsDeclarationMessageErrors> Results { get; set; }

        /// <summary>
        /// Gets or sets the item.
        /// </summary>
        /// <value>
        /// The item.
        /// </value>
        public int Item { get; set; }

        /// <summary>
        /// Gets or sets the name
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the code
        /// </summary>
        /// <value>
        /// The code.
        /// </value>
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the message
        /// </summary>
        /// <value>
        /// The message.
        /// </value>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the type
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the category
        /// </summary>
        /// <value>
        /// The category.
        /// </value>
        public string Category { get; set; }
    }
}
