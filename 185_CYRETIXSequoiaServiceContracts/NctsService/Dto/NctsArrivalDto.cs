/*
 * Carries one NCTS arrival between service and client in a form both WCF's DataContractSerializer
 * and protobuf-net can serialize. Each property's DataMember Order equals its ProtoMember tag, so
 * XML element order and protobuf field number stay in step. Protobuf readers match fields by
 * number alone, so a tag must not be renumbered or reused. The arrival nests a movement, a
 * presentation office, a destination trader and a list of en-route events, each its own contract
 * type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class NctsArrivalDto
    {
        /// <summary>
        /// EnRouteEvents starts as an empty list so code that builds an arrival can add events
        /// without a null check. DataContractSerializer does not run constructors when it
        /// deserializes.
        /// </summary>
        public NctsArrivalDto()
        {
            EnRouteEvents = new List<NctsArrivalEnRouteEventDto>();
        }

        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public Guid NctsArrivalId { get; set; }

        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public NctsArrivalStatusLookupDto ArrivalStatus { get; set; }

        [DataMember(Order = 25)]
        [ProtoMember(25)]
        public NctsMovementDto NctsMovement { get; set; }

        [DataMember(Order = 30)]
        [ProtoMember(30)]
        public EuCustomsOfficeLookupDto PresentationCustomsOffice { get; set; }

        [DataMember(Order = 40)]
        [ProtoMember(40)]
        public string DeclarantTradersIdentity { get; set; }

        [DataMember(Order = 50)]
        [ProtoMember(50)]
        public string CustomsSubPlace { get; set; }

        [DataMember(Order = 60)]
        [ProtoMember(60)]
        public string ArrivalNotificationPlace { get; set; }

       

        [DataMember(Order = 70)]
        [ProtoMember(70)]
        public string AgreedLocationCode { get; set; }

        [DataMember(Order = 80)]
        [ProtoMember(80)]
        public string AgreedLocationOfGoods { get; set; }

        [DataMember(Order = 90)]
        [ProtoMember(90)]
        public string AuthorisedLocationOfGoods { get; set; }

        /// <summary>
        /// NotificationDate is nullable, so an arrival without a notification date sends no field
        /// rather than DateTime.MinValue.
        /// </summary>
        [DataMember(Order = 100)]
        [ProtoMember(100)]
        public DateTime? NotificationDate { get; set; }

        /// <summary>
        /// IsSimplifiedProcedure is a plain bool, so an unset value arrives as false.
        /// </summary>
        [DataMember(Order = 110)]
        [ProtoMember(110)]
        public bool IsSimplifiedProcedure { get; set; }

        [DataMember(Order = 120)]
        [ProtoMember(120)]
        public NctsPartyDto DestinationTrader { get; set; }

        [DataMember(Order = 130)]
        [ProtoMember(130)]
        public IList<NctsArrivalEnRouteEventDto> EnRouteEvents { get; set; }
    }
}
