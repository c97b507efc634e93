namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    /// <summary>
    /// CDs Message Duty Vat.
    /// </summary>
    public class CdsMessageDutyVat : ICdsMessageDutyVat
    {
        #region ICdsMessageDutyVat Members

        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets Parent.
        /// </summary>
        public Domain.Entities.ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets AdValoremTaxBaseAmount.
        /// </summary>
        public decimal AdValoremTaxBaseAmount { get; set; }

        /// <summary>
        /// Gets or sets DeductAmount.
        /// </summary>
        public decimal DeductAmount { get; set; }

        /// <summary>
        /// Gets or sets Preference.
        /// </summary>
        public string Preference { get; set; }

        /// <summary>
        /// Gets or sets TaxRate.
        /// </summary>
        public decimal TaxRate { get; set; }

        /// <summary>
        /// Gets or sets TypeCode.
        /// </summary>
        public string TypeCode { get; set; }

        /// <summary>
        /// Gets or sets PaymentTaxAssessedAmount.
        /// </summary>
        public decimal PaymentTaxAssessedAmount { get; set; }

        /// <summary>
        /// Gets or sets PaymentAmount.
        /// </summary>
        public decimal PaymentAmount { get; set; }
        #endregion
    }
}
