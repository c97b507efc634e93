namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Impl.Extensions;

    /// <summary>
    /// CDs Document Certificate Authorisation Reference.
    /// </summary>
    public class CdsDocumentCertificateAuthorisationReference : ICdsDocumentCertificateAuthorisationReference
    {
        #region Private fields

        /// <summary>
        /// The type.
        /// </summary>
        private string m_Type;

        /// <summary>
        /// The identifier.
        /// </summary>
        private string m_Identifier;

        /// <summary>
        /// The status.
        /// </summary>
        private string m_Status;

        /// <summary>
        /// The reason.
        /// </summary>
        private string m_Reason;

        /// <summary>
        /// The issuing authority.
        /// </summary>
        private string m_IssuingAuthority;

        #endregion

        #region ICdsDocumentCertificateAuthorisationReference Members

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
        /// Gets or sets Identifier.
        /// </summary>
        public string Identifier
        {
            get
            {
                return this.m_Identifier;
            }

            set
            {
                this.m_Identifier = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets Order.
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// Gets or sets Status.
        /// </summary>
        public string Status
        {
            get
            {
                return this.m_Status;
            }

            set
            {
                this.m_Status = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets Reason.
        /// </summary>
        public string Reason
        {
            get
            {
                return this.m_Reason;
            }

            set
            {
                this.m_Reason = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets Quantity.
        /// </summary>
        public decimal? Quantity { get; set; }

        /// <summary>
        /// Gets or sets Unit.
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// Gets or sets ValidityDate.
        /// </summary>
        public DateTime? ValidityDate { get; set; }

        /// <summary>
        /// Gets or sets IssuingAuthority.
        /// </summary>
        public string IssuingAuthority
        {
            get
            {
                return this.m_IssuingAuthority;
            }

            set
            {
                this.m_IssuingAuthority = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        #endregion
    }
}
