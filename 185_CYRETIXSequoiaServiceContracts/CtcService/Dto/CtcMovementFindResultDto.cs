using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto
{
    /// <summary>
    /// Ctc Ferry Movement Service CTC Movement Find Result.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CtcMovementFindResultDto
    {
        /// <summary>
        /// CTC movement local reference number.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// CTC movement trader reference number.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string TraderReference { get; set; }

        /// <summary>
        /// CTC movement type.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Type { get; set; }

        /// <summary>
        /// CTC movement reference number.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public string MovementReferenceNumber { get; set; }
        
        /// <summary>
        /// CTC movement status.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public string Status { get; set; }

        /// <summary>
        /// CTC movement status date time.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public DateTime? StatusDateTime { get; set; }
 
        /// <summary>
        /// Guarantee reference number.
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public string GuaranteeReferenceNumber { get; set; }

        /// <summary>
        /// Guarantee amount.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public decimal? GuaranteeAmount { get; set; }

        /// <summary>
        /// Guarantee currency.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public string GuaranteeCurrency { get; set; }

        /// <summary>
        /// CTC movement procedure.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public string Procedure { get; set; }

        /// <summary>
        /// Customer name.
        /// </summary>
        [DataMember]
        [ProtoMember(110)]
        public string CustomerName { get; set; }

        /// <summary>
        /// Consignor name.
        /// </summary>
        [DataMember]
        [ProtoMember(120)]
        public string ConsignorName { get; set; }

        /// <summary>
        /// Consignee name.
        /// </summary>
        [DataMember]
        [ProtoMember(130)]
        public string ConsigneeName { get; set; }

        /// <summary>
        /// Transport country.
        /// </summary>
        [DataMember]
        [ProtoMember(140)]
        public string TransportCountry { get; set; }

        /// <summary>
        /// Transport identity.
        /// </summary>
        [DataMember]
        [ProtoMember(150)]
        public string TransportIdentity { get; set; }

        /// <summary>
        /// Transport date and time.
        /// </summary>
        [DataMember]
        [ProtoMember(160)]
        public DateTime? TransportDateTime { get; set; }

        /// <summary>
        /// Total gross mass weight in kgs.
        /// </summary>
        [DataMember]
        [ProtoMember(170)]
        public decimal? TotalGrossMass { get; set; }
        
        /// <summary>
        /// Created date time.
        /// </summary>
        [DataMember]
        [ProtoMember(180)]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Created by user name.
        /// </summary>
        [DataMember]
        [ProtoMember(190)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Modified date time.
        /// </summary>
        [DataMember]
        [ProtoMember(200)]
        public DateTime ModifiedOn { get; set; }

        /// <summary>
        /// Modified by user name.
        /// </summary>
        [DataMember]
        [ProtoMember(210)]
        public string ModifiedBy { get; set; }

        /// <summary>
        /// Into transit date time
        /// </summary>
        [DataMember]
        [ProtoMember(220)]
        public DateTime? IntoTransitDateTime { get; set; }

        /// <summary>
        /// Write off date time
        /// </summary>
        [DataMember]
        [ProtoMember(230)]
        public DateTime? WriteOffDateTime { get; set; }

        /// <summary>
        /// Departure Customs Office
        /// </summary>
        [DataMember]
        [ProtoMember(240)]
        public string DepartureCustomsOffice { get; set; }

        /// <summary>
        /// Destination Customs Office
        /// </summary>
        [DataMember]
        [ProtoMember(250)]
        public string DestinationCustomsOffice { get; set; }

        /// <summary>
        /// External references.
        /// </summary>
        [DataMember]
        [ProtoMember(260)]
        public IList<CtcMovementExternalReferenceDto> ExternalReferences { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CtcMovementFindResultDto"/> class.
        /// </summary>
        public CtcMovementFindResultDto()
        {
            ExternalReferences = new List<CtcMovementExternalReferenceDto>();
        }
    }
}
