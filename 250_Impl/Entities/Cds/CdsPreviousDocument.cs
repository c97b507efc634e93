namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Impl.Extensions;

    /// <summary>
    /// CDS Previous Document.
    /// </summary>
    public class CdsPreviousDocument : ICdsPreviousDocument
    {
        #region Private fields

        /// <summary>
        /// The category.
        /// </summary>
        private string m_Category;

        /// <summary>
        /// The type.
        /// </summary>
        private string m_Type;

        /// <summary>
        /// The reference.
        /// </summary>
        private string m_Reference;

        /// <summary>
        /// The identifier.
        /// </summary>
        private string m_Identifier;

        #endregion

        #region ICdsPreviousDocument Members

        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets Parent.
        /// </summary>
        public Domain.Entities.ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets Category.
        /// </summary>
        public string Category
        {
            get
            {
                return this.m_Category;
            }

            set
            {
                this.m_Category = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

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

        #endregion
    }
}
