using System;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds
{
    /// <summary>
    /// The <see cref="CdsDeclarationMessageAdditionalInformation"/> class
    /// </summary>
    public class CdsDeclarationMessageAdditionalInformation
    {
        /// <summary>
        /// Gets or sets the statement code
        /// </summary>
        public string StatementCode { get; set; }

        /// <summary>
        /// Gets or sets the statement description
        /// </summary>
        public string StatementDescription { get; set; }

        /// <summary>
        /// Gets or sets the limit date time
        /// </summary>
        public DateTime LimitDateTime { get; set; }

        /// <summary>
        /// Gets or sets the statement type code
        /// </summary>
        public string StatementTypeCode { get; set; }

        /// <summary>
        /// Gets or sets the additional information result
        /// </summary>
        public CdsDeclarationMessageAdditionalInformationResult AdditionalInformationResult { get; set; }
    }
}
