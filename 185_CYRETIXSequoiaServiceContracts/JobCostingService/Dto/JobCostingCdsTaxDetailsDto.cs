using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
    /// <summary>
    /// Represents a data transfer object for JobCostingCdsTaxDetails.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class JobCostingCdsTaxDetailsDto
    {
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the declaration identifier.
        /// </summary>
        /// <value>The declaration identifier.</value>
        [DataMember]
        [ProtoMember(20)]
        public EntityIdentifierDto DeclarationIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the first deferment.
        /// </summary>
        /// <value>
        /// The first deferment.
        /// </value>
        [DataMember]
        [ProtoMember(30)]
        public string FirstDeferment { get; set; }

        /// <summary>
        /// Gets or sets the second deferment.
        /// </summary>
        /// <value>
        /// The second deferment.
        /// </value>
        [DataMember]
        [ProtoMember(40)]
        public string SecondDeferment { get; set; }

        /// <summary>
        /// Gets or sets the Total VAT.
        /// </summary>
        /// <value>
        /// The total value of the VAT.
        /// </value>
        [DataMember]
        [ProtoMember(50)]
        public decimal TotalVat { get; set; }

        /// <summary>
        /// Gets or sets the Total Duty.
        /// </summary>
        /// <value>
        /// The total value of the duty.
        /// </value>
        [DataMember]
        [ProtoMember(60)]
        public decimal TotalDuty { get; set; }

        /// <summary>
        /// Gets or sets the Total Other.
        /// </summary>
        /// <value>
        /// The total value of the other.
        /// </value>
        [DataMember]
        [ProtoMember(70)]
        public decimal TotalOther { get; set; }
    }
}
