namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Impl.Extensions;

    /// <summary>
    /// CDS Procedure Code.
    /// </summary>
    public class CdsProcedureCode : ICdsProcedureCode
    {
        #region Private fields

        /// <summary>
        /// The code.
        /// </summary>
        private string m_Code;

        #endregion

        #region ICdsProcedureCode Members

        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets Parent.
        /// </summary>
        public Domain.Entities.ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets Code.
        /// </summary>
        public string Code
        {
            get
            {
                return this.m_Code;
            }

            set
            {
                this.m_Code = value != null ? value.RemoveCarriageReturnLineFeed() : null;
            }
        }

        /// <summary>
        /// Gets or sets Order.
        /// </summary>
        public int Order { get; set; }

        #endregion
    }
}
