using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds
{
    /// <summary>
    /// The <see cref="CdsDeclarationMessageItemLevelTax"/> class
    /// </summary>
    public class CdsDeclarationMessageItemLevelTax
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CdsDeclarationMessageItemLevelTax"/> class.
        /// </summary>
        public CdsDeclarationMessageItemLevelTax()
        {
            TaxDetails = new List<CdsDeclarationMessageDutyVat>();
        }

        /// <summary>
        /// Gets or sets the item number
        /// </summary>
        public int ItemNumber { get; set; }

        /// <summary>
        /// Gets or sets the tax details
        /// </summary>
        public IList<CdsDeclarationMessageDutyVat> TaxDetails { get; set; }
    }
}
