/*
 * Groups CDS identifier pairs under master, origin and destination strings. The identifier list
 * starts empty rather than null.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class HouseGroup
    {
        public string Master { get; set; }

        public string Origin { get; set; }

        public string Destination { get; set; }

        public IList<CdsIdentifier> CdsIdentifiers { get; set; } = new List<CdsIdentifier>();
    }
}
