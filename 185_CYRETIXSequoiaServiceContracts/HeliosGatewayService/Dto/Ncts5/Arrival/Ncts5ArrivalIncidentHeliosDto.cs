/*
 * Describes an incident on an Ncts5 arrival: code and text, endorsement date, authority, place and
 * country, the goods location, the transport equipment involved and any transhipment.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival
{
    public class Ncts5ArrivalIncidentHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public int? Code { get; set; }
        public string Text { get; set; }
        public DateTime? EndorsementDate { get; set; }
        public string EndorsementAuthority { get; set; }
        public string EndorsementPlace { get; set; }
        public string EndorsementCountry { get; set; }
        public Ncts5IncidentGoodsLocationHeliosDto GoodsLocation { get; set; }
        public List<Ncts5TransportEquipmentHeliosDto> TransportEquipment { get; set; }
        /// <summary>
        /// Transhipment is a single object rather than a list, so one incident holds at most one
        /// transhipment.
        /// </summary>
        public Ncts5ArrivalTranshipmentHeliosDto Transhipment { get; set; }
    }
}
