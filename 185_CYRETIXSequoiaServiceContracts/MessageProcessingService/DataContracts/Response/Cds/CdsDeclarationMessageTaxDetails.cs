using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds
{
    /// <summary>
    /// The <see cref="CdsDeclarationMessageTaxDetails"/> class.
    /// </summary>
    /// <seealso cref="CdsDeclarationMessageTaxDetails" />
    public class CdsDeclarationMessageTaxDetails
    {
        public CdsDeclarationMessageTaxDetails()
        {
            this.HeaderLevelTax = new List<CdsDeclarationMessageHeaderLevelTax>();
            this.ItemLevelTax = new List<CdsDeclarationMessageItemLevelTax>();
        }

        /// <summary>
        /// Gets or sets the header level tax.
        /// </summary>
        /// <value>
        /// The header level tax.
        /// </value>
        public IList<CdsDeclarationMessageHeaderLevelTax> HeaderLevelTax { get; set; }

        /// <summary>
        /// Gets or sets the item level tax.
        /// </summary>
        /// <value>
        /// The item level tax.
        /// </value>
        public IList<CdsDeclarationMessageItemLevelTax> ItemLevelTax { get; set; }

        /// <summary>
        /// Gets or sets the tax status.
        /// </summary>
        /// <value>
        /// The tax status.
        /// </value>
        public CdsDeclarationMessageTaxStatus TaxStatus { get; set; }

        /// <summary>
        /// Gets or sets the deferment details.
        /// </summary>
        /// <value>
        /// The deferment details.
        /// </value>
        public CdsDeclarationMessageDefermentDetails DefermentDetails { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is PVA.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is PVA; otherwise, <c>false</c>.
        /// </value>
        public bool? IsPva { get; set; }
    }
}
