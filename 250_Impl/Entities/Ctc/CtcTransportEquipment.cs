namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

    /// <summary>
    /// CTC Transport Equipment
    /// </summary>
    public class CtcTransportEquipment : ICtcTransportEquipment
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
        /// Gets or sets the container identification number.
        /// </summary>
        public string ContainerIdentificationNumber { get; set; }

        /// <summary>
        /// Gets or sets the collection of seals.
        /// </summary>
        public List<ICtcSeal> Seals { get; set; } = new List<ICtcSeal>();

        /// <summary>
        /// gets or sets the collection of goods references.
        /// </summary>
        public List<ICtcGoodsReference> GoodsReferences { get; set; } = new List<ICtcGoodsReference>();
    }
}
