/*
 * A flat record of a declaration's type, its reference numbers, its customs status code with a
 * description, and its tax point and acceptance dates.
 */
using System;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class CfspDeclarationInformation
    {
        /// <summary>
        /// TaxPointDate and AcceptanceDate are non-nullable, so an unset value reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime TaxPointDate { get; set; }
        public string DeclarationType { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string DeclarationUcr { get; set; }
        public int CustomsStatusCode { get; set; }
        public string CustomsStatusDescription { get; set; }
        public string MovementReferenceNumber { get; set; }
        public DateTime AcceptanceDate { get; set; }
        public string FrontierMovementReferenceNumber { get; set; }
    }
}
