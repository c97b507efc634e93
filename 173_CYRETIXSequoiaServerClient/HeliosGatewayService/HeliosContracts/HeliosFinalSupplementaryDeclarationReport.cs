/*
 * Summary of one final supplementary declaration: its declaration type, its movement and local
 * reference numbers, its tax point date, and the importer's name and EORI.
 */
using System;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class HeliosFinalSupplementaryDeclarationReport
    {
        public string DeclarationType { get; set; }

        public string MovementReferenceNumber { get; set; }

        public string LocalReferenceNumber { get; set; }

        public DateTime TaxPointDate { get; set; }

        public string ImporterName { get; set; }

        public string ImporterEori { get; set; }
    }
}
