using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Enum;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto
{
    /// <summary>
    /// Ctc Movement Dto
    /// </summary>
    [DataContract] 
    [ProtoContract]
 	public class CtcMovementDto
    {
        /// <summary>
        /// Identifier of Ctc Movement.
        /// </summary>
        [DataMember] 
        [ProtoMember(10)]
 	    public Guid CtcMovementId { get; set; }
        
        /// <summary>
        /// TraderReference
        /// </summary>
        [DataMember] 
        [ProtoMember(20)]
 	    public string TraderReference { get; set; }

        /// <summary>
        /// Movement local reference number
        /// </summary>
        [DataMember] 
        [ProtoMember(30)]
 	    public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Movement regerence number
        /// </summary>
        [DataMember] 
        [ProtoMember(40)]
 	    public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Movement Customer
        /// </summary>
        [DataMember] 
        [ProtoMember(45)]
        public CtcPartyDto Customer { get; set; }

        /// <summary>
        /// Movement Consignor
        /// </summary>
        [DataMember] 
        [ProtoMember(50)]
 	    public CtcPartyDto Consignor { get; set; }

        /// <summary>
        /// Movement Consignee
        /// </summary>
        [DataMember] 
        [ProtoMember(60)]
 	    public CtcPartyDto Consignee { get; set; }

        /// <summary>
        /// Transport country
        /// </summary>
        [DataMember]
        [ProtoMember(65)]
        public string TransportCountry { get; set; }

        /// <summary>
        /// Transport type
        /// </summary>
        [DataMember]
        [ProtoMember(68)]
        public string TransportType { get; set; }

        /// <summary>
        /// Transport identity
        /// </summary>
        [DataMember] 
        [ProtoMember(70)]
 	    public string TransportIdentity { get; set; }

        /// <summary>
        /// Transport date and time
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public DateTime? TransportDateTime { get; set; }

        /// <summary>
        /// Movement type
        /// </summary>
        [DataMember] 
        [ProtoMember(90)]
 	    public CtcMovementType MovementType { get; set; }

        /// <summary>
        /// Movement status code
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public int? StatusCode { get; set; }

        /// <summary>
        /// Movement status text
        /// </summary>
        [DataMember]
        [ProtoMember(105)]
        public string StatusText { get; set; }

        /// <summary>
        /// Movement status date and time
        /// </summary>
        [DataMember] 
        [ProtoMember(110)]
        public DateTime? StatusDateTime { get; set; }

        /// <summary>
        /// Transit location.
        /// </summary>
        [DataMember] 
        [ProtoMember(120)]
 	    public CtcPlaceOfLoadingDto PlaceOfLoading { get; set; }

        /// <summary>
        /// Arrival location.
        /// </summary>
        [DataMember] 
        [ProtoMember(130)]
 	    public CtcPlaceOfLoadingDto PlaceOfUnLoading { get; set; }

        /// <summary>
        /// Created by username
        /// </summary>
        [DataMember]
        [ProtoMember(140)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Modified by username
        /// </summary>
        [DataMember]
        [ProtoMember(150)]
        public string ModifiedBy { get; set; }

        /// <summary>
        /// Flag indicating whether this Ctc movement is a fallback procedure job.
        /// </summary>
        [DataMember]
        [ProtoMember(160)]
        public bool IsFallbackProcedure { get; set; }

        /// <summary>
        /// Associated fallback profile name
        /// </summary>
        [DataMember]
        [ProtoMember(170)]
        public string AssociatedFallbackProfileName { get; set; }

        /// <summary>
        /// Ctc movement finalised date & time.
        /// </summary>
        [DataMember]
        [ProtoMember(180)]
        public DateTime? FinalisedDateTime { get; set; }

        /// <summary>
        /// External references.
        /// </summary>
        [DataMember]
        [ProtoMember(190)]
        public IList<CtcMovementExternalReferenceDto> ExternalReferences { get; set; }
    }
}
