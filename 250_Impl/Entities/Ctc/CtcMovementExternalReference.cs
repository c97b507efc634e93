namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc
{
    using System;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

    /// <summary>
    /// CTC Movement External Reference
    /// </summary>
    public class CtcMovementExternalReference : ICtcMovementExternalReference
    {
        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the reference.
        /// </summary>
        public string Reference { get; set; }

        /// <summary>
        /// Gets and sets the Id of the entity.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        public ISequoiaEntity Parent { get; set; }
    }
}
