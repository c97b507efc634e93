namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc
{
    using System;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

    /// <summary>
    /// CTC Goods Reference
    /// </summary>
    public class CtcGoodsReference : ICtcGoodsReference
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
        /// Gets or sets the declaration goods item number.
        /// </summary>
        public int? DeclarationGoodsItemNumber { get; set; }
    }
}
