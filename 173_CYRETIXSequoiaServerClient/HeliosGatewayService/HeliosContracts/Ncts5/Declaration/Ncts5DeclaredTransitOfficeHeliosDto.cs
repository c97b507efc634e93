/*
 * One declared transit office with optional sequence number, reference number and an optional
 * estimated arrival time.
 */
using System;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration
{
    public class Ncts5DeclaredTransitOfficeHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string ReferenceNumber { get; set; }
        public DateTime? EstimatedArrival { get; set; }
    }
}
