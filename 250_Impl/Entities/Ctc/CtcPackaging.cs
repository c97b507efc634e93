namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc
{
    using System;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

    /// <summary>
    /// CTC Packaging
    /// </summary>
    public class CtcPackaging : ICtcPackaging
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
        /// Gets or sets the type.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the number of packages.
        /// </summary>
        public int? NumberOfPackages { get; set; }

        /// <summary>
        /// Gets or sets the shipping marks.
        /// </summary>
        public string ShippingMarks { get; set; }
    }
}
