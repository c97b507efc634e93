namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Impl.Extensions;

    /// <summary>
    /// CDS Guarantee.
    /// </summary>
    public class CdsGuarantee : ICdsGuarantee
    {
        #region Private fields

        /// <summary>
        /// The type.
        /// </summary>
        private string m_Type;

        /// <summary>
        /// The reference.
        /// </summary>
        private string m_Reference;

        /// <summary>
        /// The other reference.
        /// </summary>
        private string m_OtherReference;

        /// <summary>
        /// The access code.
        /// </summary>
        private string m_AccessCode;

        /// <summary>
        /// The currency.
        /// </summary>
        private string m_Currency;

        /// <summary>
        /// The office.
        /// </summary>
        private string m_Office;

        #endregion

        #region ICdsGuarantee Members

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
        /// Gets or sets Reference.
        /// </summary>
        public string Reference
        {
            get
            {
                return this.m_Reference;
            }

            set
            {
                this.m_Reference = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets OtherReference.
        /// </summary>
        public string OtherReference
        {
            get
            {
                return this.m_OtherReference;
            }

            set
            {
                this.m_OtherReference = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets AccessCode.
        /// </summary>
        public string AccessCode
        {
            get
            {
                return this.m_AccessCode;
            }

            set
            {
                this.m_AccessCode = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets Currency.
        /// </summary>
        public string Currency
        {
            get
            {
                return this.m_Currency;
            }

            set
            {
                this.m_Currency = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets Amount.
        /// </summary>
        public decimal? Amount { get; set; }

        /// <summary>
        /// Gets or sets Office.
        /// </summary>
        public string Office
        {
            get
            {
                return this.m_Office;
            }

            set
            {
                this.m_Office = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets Order.
        /// </summary>
        public int Order { get; set; }

        #endregion
    }
}
