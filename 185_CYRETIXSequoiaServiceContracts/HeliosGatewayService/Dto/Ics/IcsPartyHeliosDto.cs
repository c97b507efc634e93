/*
 * Serves as the party record for the declarant, representative, carrier, consignor, consignee,
 * buyer and seller in ICS data, holding identity, postal address, short code and communication
 * entries.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsPartyHeliosDto
    {
        public string Name { get; set; }
        public string IdentificationNumber { get; set; }
        /// <summary>
        /// TypeOfPerson is a nullable code, where null means the person type was not supplied.
        /// </summary>
        public int? TypeOfPerson { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string SubDivision { get; set; }
        public string Street { get; set; }
        public string PostCode { get; set; }
        public string StreetAdditionalLine { get; set; }
        public string Number { get; set; }
        public string PoBox { get; set; }
        public string ShortCode { get; set; }
        public List<IcsPartyCommunicationHeliosDto> Communication { get; set; }
    }
}
