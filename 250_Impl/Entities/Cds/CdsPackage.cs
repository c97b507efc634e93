namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Impl.Extensions;

    /// <summary>
    /// CDS Package.
    /// </summary>
    public class CdsPackage : ICdsPackage
    {
        #region Private fields

        /// <summary>
        /// The type.
        /// </summary>
        private string m_Type;

        /// <summary>
        /// The marks.
        /// </summary>
        private string m_Marks;

        #endregion

        #region ICdsPackage Members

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
        /// Gets or sets Number.
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// Gets or sets Marks.
        /// </summary>
        public string Marks
        {
            get
            {
                return this.m_Marks;
            }

            set
            {
                this.m_Marks = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets Order.
        /// </summary>
        public int Order { get; set; }

        #endregion
    }
}
