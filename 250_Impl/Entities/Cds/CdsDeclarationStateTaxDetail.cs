namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    /// <summary>
    /// CdsDeclarationStateTaxDetail.
    /// </summary>
    public class CdsDeclarationStateTaxDetail : ICdsDeclarationStateTaxDetail
    {
        #region ICdsDeclarationStateTaxDetail Members

        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets Parent.
        /// </summary>
        public Domain.Entities.ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets Type.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets AssessedAmount.
        /// </summary>
        public decimal AssessedAmount { get; set; }

        /// <summary>
        /// Gets or sets PayableAmount.
        /// </summary>
        public decimal PayableAmount { get; set; }

        /// <summary>
        /// Gets or sets MethodOfPayment.
        /// </summary>
        public string MethodOfPayment { get; set; }

        #endregion
    }
}
