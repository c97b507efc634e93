namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;
    using Domain.Entities;
    using Domain.Entities.Cds;

    /// <summary>
    /// A domain representation for CdsTransportType.
    /// </summary>
    public class CdsTransportType : ICdsTransportType
    {
        #region ICdsTransportType Members

        /// <summary>
        /// Gets or sets the unique id for the CdsTransportType, assigned by the database.
        /// </summary>
        /// <value>
        /// The unique id, as a <see cref="Guid"/> assigned by the database.
        /// </value>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the parent container that this entity is contained within.
        /// </summary>
        /// <value>
        /// A <see cref="ISequoiaEntity" /> that is the parent container of this entity.
        /// </value>
        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public int Type { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description { get; set; }

        #endregion
    }
}
