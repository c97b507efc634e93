/*
 * Groups CdsIdentifierDto pairs under master, origin and destination strings. The CdsIdentifiers
 * list starts empty rather than null, so callers can add to it without a null check unless someone
 * assigns null.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class HouseGroupDto
    {
        public string Master { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public IList<CdsIdentifierDto> CdsIdentifiers { get; set; } = new List<CdsIdentifierDto>();
    }
}
