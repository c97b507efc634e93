namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Impl.Extensions;

    /// <summary>
    /// Cds Taxline.
    /// </summary>
    public class CdsTaxline : ICdsTaxline
    {
        #region Private fields

        /// <summary>
        /// The type.
        /// </summary>
        private string m_Type;

        /// <summary>
        /// The method of payment.
        /// </summary>
        private string m_MethodOfPayment;

        /// <summary>
        /// The measurement unit.
        /// </summary>
        private string m_MeasurementUnit;

        /// <summary>
        /// The tax base currency.
        /// </summary>
        private string m_TaxBaseCurrency;

        #endregion

        #region ICdsTaxline Members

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
        public string Type
        {
            get
            {
                return this.m_Type;
            }

            set
            {
                this.m_Type = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets MethodOfPayment.
        /// </summary>
        public string MethodOfPayment
        {
            get
            {
                return this.m_MethodOfPayment;
            }

            set
            {
                this.m_MethodOfPayment = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets TaxBaseQuantity.
        /// </summary>
        public decimal? TaxBaseQuantity { get; set; }

        /// <summary>
        /// Gets or sets TaxPayable.
        /// </summary>
        public decimal? TaxPayable { get; set; }

        /// <summary>
        /// Gets or sets the Total.
        /// </summary>
        public decimal? Total { get; set; }

        /// <summary>
        /// Gets or sets MeasurementUnit.
        /// </summary>
        public string MeasurementUnit
        {
            get
            {
                return this.m_MeasurementUnit;
            }

            set
            {
                this.m_MeasurementUnit = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets TaxBaseCurrency.
        /// </summary>
        public string TaxBaseCurrency
        {
            get
            {
                return this.m_TaxBaseCurrency;
            }

            set
            {
                this.m_TaxBaseCurrency = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets TaxBaseAmount.
        /// </summary>
        public decimal? TaxBaseAmount { get; set; }

        /// <summary>
        /// Gets or sets Order.
        /// </summary>
        public int Order { get; set; }
        #endregion
    }
}
