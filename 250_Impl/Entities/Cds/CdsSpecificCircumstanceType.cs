namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities;

    /// <summary>
    /// CDS Specific Circumstance Type.
    /// </summary>
    public class CdsSpecificCircumstanceType : ICdsSpecificCircumstanceType
    {
        #region ICdsSpecificCircumstanceType Members

        /// <summary>
        /// Gets or sets Code.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets Description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets Parent.
        /// </summary>
        public ISequoiaEntity Parent { get; set; }

        #endregion
    }
}
