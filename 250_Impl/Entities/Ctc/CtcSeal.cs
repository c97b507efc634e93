namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc
{
    using System;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

    /// <summary>
    /// CTC Seal
    /// </summary>
    public class CtcSeal : ICtcSeal
    {
        /// <summary>
        /// Gets and sets the Id of the entity.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets the sequence number.
        /// </summary>
        public int? SequenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the identification number.
        /// </summary>
        public string IdentificationNumber { get; set; }
    }
}
