using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds
{
    using System;

    /// <summary>
    /// The <see cref="CdsDeclarationMessageHeaderLevelTax"/> class.
    /// </summary>
    /// <seealso cref="CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds.CdsDeclarationMessageHeaderLevelTax" />
    public class CdsDeclarationMessageHeaderLevelTax
    {
        /// <summary>
        /// Gets or sets the payment tax assessed amount.
        /// </summary>
        /// <value>
        /// The payment tax assessed amount.
        /// </value>
        public decimal PaymentTaxAssessedAmount { get; set; }

        /// <summary>
        /// Gets or sets the payment amount.
        /// </summary>
        /// <value>
        /// The payment amount.
        /// </value>
        public decimal PaymentAmount { get; set; }

        /// <summary>
        /// Gets or sets the payment due date.
        /// </summary>
        /// <value>
        /// The payment due date.
        /// </value>
        public DateTime PaymentDueDate { get; set; }

        /// <summary>
        /// Gets or sets the payment reference.
        /// </summary>
        public string PaymentReference { get; set; }

        /// <summary>
        /// Gets or sets the obligation references.
        /// </summary>
        public IList<string> ObligationReferences { get; set; }
    }
}
