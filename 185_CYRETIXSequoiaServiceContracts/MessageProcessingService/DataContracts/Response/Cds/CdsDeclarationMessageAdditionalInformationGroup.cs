using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds
{
    /// <summary>
    /// The <see cref="CdsDeclarationMessageAdditionalInformationGroup"/> class
    /// </summary>
    public class CdsDeclarationMessageAdditionalInformationGroup
    {
        /// <summary>
        /// Gets or sets the additional information
        /// </summary>
        public IList<CdsDeclarationMessageAdditionalInformation> AdditionalInformation { get; set; }
    }
}
