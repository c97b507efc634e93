namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Impl.Extensions;

    /// <summary>
    /// Cds Declaration Party.
    /// </summary>
    public class CdsDeclarationParty : ICdsDeclarationParty
    {
        #region Private fields

        /// <summary>
        /// The identification number.
        /// </summary>
        private string m_IdentificationNumber;

        /// <summary>
        /// The name.
        /// </summary>
        private string m_Name;

        /// <summary>
        /// The street.
        /// </summary>
        private string m_Street;

        /// <summary>
        /// The city.
        /// </summary>
        private string m_City;

        /// <summary>
        /// The post code.
        /// </summary>
        private string m_PostCode;

        /// <summary>
        /// The country.
        /// </summary>
        private string m_Country;

        /// <summary>
        /// The short code.
        /// </summary>
        private string m_ShortCode;

        #endregion

        #region ICdsDeclarationParty Members

        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets parent.
        /// </summary>
        public Domain.Entities.ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets the associated account id.
        /// </summary>
        public Guid? AssociatedAccountId { get; set; }

        /// <summary>
        /// Gets or sets IdentificationNumber.
        /// </summary>
        public string IdentificationNumber 
        {
            get
            {
                return this.m_IdentificationNumber;
            }

            set
            {
                this.m_IdentificationNumber = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets Name.
        /// </summary>
        public string Name
        {
            get
            {
                return this.m_Name;
            }

            set
            {
                this.m_Name = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets Street.
        /// </summary>
        public string Street
        {
            get
            {
                return this.m_Street;
            }

            set
            {
                this.m_Street = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets City.
        /// </summary>
        public string City
        {
            get
            {
                return this.m_City;
            }

            set
            {
                this.m_City = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets PostCode.
        /// </summary>
        public string PostCode
        {
            get
            {
                return this.m_PostCode;
            }

            set
            {
                this.m_PostCode = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets Country.
        /// </summary>
        public string Country
        {
            get
            {
                return this.m_Country;
            }

            set
            {
                this.m_Country = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets ShortCode.
        /// </summary>
        public string ShortCode
        {
            get
            {
                return this.m_ShortCode;
            }

            set
            {
                this.m_ShortCode = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        #endregion
    }
}
