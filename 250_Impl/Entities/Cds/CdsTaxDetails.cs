namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using System.Collections.Generic;

    /// <summary>
    /// CdsTaxDetails.
    /// </summary>
    public class CdsTaxDetails : ICdsTaxDetails
    {
        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets Parent.
        /// </summary>
        public Domain.Entities.ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets HeaderLevelTax.
        /// </summary>
        public IList<ICdsHeaderLevelTax> HeaderLevelTax { get; set; }

        /// <summary>
        /// Gets or sets ItemLevelTax.
        /// </summary>
        public IList<ICdsItemLevelTax> ItemLevelTax { get; set; }

        /// <summary>
        /// Gets or sets TaxStatus.
        /// </summary>
        public ICdsTaxStatus TaxStatus { get; set; }
        
        /// <summary>
        /// Gets or sets DefermentDetails.
        /// </summary>
        public ICdsDefermentDetails DefermentDetails { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsPva.
        /// </summary>
        public bool? IsPva { get; set; }
    }
}
