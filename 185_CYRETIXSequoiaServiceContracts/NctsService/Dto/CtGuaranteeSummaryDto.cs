/*
 * Carries one guarantee summary row as a flat data contract that two serializers can handle: WCF's
 * DataContractSerializer reads the DataContract/DataMember attributes, and protobuf-net reads the
 * ProtoContract/ProtoMember tags. It holds only identifier, string, date and decimal values, with
 * no nested objects and no behaviour.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CtGuaranteeSummaryDto {

        /// <summary>
        /// Each ProtoMember number is the protobuf field tag written on the wire, so renumbering
        /// breaks compatibility with data already encoded. Steps of ten leave room to insert new
        /// fields between existing ones.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public System.Guid CtGuaranteeSummaryId { get; set; }


        [DataMember]
        [ProtoMember(20)]
        public DateTime MovementDate { get; set; }


        /// <summary>
        /// Nullable dates let an unset date travel as absent. MovementDate is a plain DateTime, so
        /// it always holds a value, DateTime.MinValue when never set.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public Nullable<DateTime> IntoTransitDate { get; set; }


        [DataMember]
        [ProtoMember(40)]
        public Nullable<DateTime> WriteOffDate { get; set; }


        [DataMember]
        [ProtoMember(50)]
        public string GuaranteeReference { get; set; }


        [DataMember]
        [ProtoMember(60)]
        public string MovementReference { get; set; }


        [DataMember]
        [ProtoMember(70)]
        public string LocalReference { get; set; }


        [DataMember]
        [ProtoMember(80)]
        public string CommodityCode { get; set; }


        [DataMember]
        [ProtoMember(90)]
        public string GoodsDescription { get; set; }


        /// <summary>
        /// Nullable decimals keep a missing amount apart from a real zero.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public Nullable<decimal> Value { get; set; }


        [DataMember]
        [ProtoMember(110)]
        public Nullable<decimal> PotentialDuty { get; set; }


        [DataMember]
        [ProtoMember(120)]
        public Nullable<decimal> PotentialVat { get; set; }


        [DataMember]
        [ProtoMember(130)]
        public Nullable<decimal> PotentialOther { get; set; }


        [DataMember]
        [ProtoMember(140)]
        public Nullable<decimal> TotalPotentialLiability { get; set; }


        [DataMember]
        [ProtoMember(150)]
        public Nullable<DateTime> TransitDate { get; set; }


        [DataMember]
        [ProtoMember(160)]
        public string MovementGuaranteeStatus { get; set; }


        [DataMember]
        [ProtoMember(170)]
        public Nullable<decimal> GrossWeight { get; set; }


	

	}
}
