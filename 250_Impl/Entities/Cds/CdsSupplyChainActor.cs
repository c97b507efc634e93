namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Impl.Extensions;

    /// <summary>
    /// CDs Supply Chain Actor.
    /// </summary>
    public class CdsSupplyChainActor : ICdsSupplyChainActor
    {
        #region Private fields

        /// <summary>
        /// The role.
        /// </summary>
        private string m_Role;

        /// <summary>
        /// The identifier.
        /// </summary>
        private string m_Identifier;

        #endregion

        #region ICdsSupplyChainActor Members

        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets Parent.
        /// </summary>
        public Domain.Entities.ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets Role.
        /// </summary>
        public string Role
        {
            get
            {
                return this.m_Role;
            }

            set
            {
                this.m_Role = value != null ? value.RemoveCarriageReturnLineFeed() : null;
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
