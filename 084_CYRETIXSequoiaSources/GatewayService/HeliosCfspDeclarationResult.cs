/*
 * Holds the outcome of a declarations query as a status code and a list of declaration records.
 * Each record carries reference numbers, a customs status and two dates. CfspDeclarationDtoMapper
 * copies a record into its DTO by matching property names.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Gateways.Helios.GatewayService
{
    internal class HeliosCfspDeclarationResult
    {
        public IList<HeliosCfspDeclaration> CfspDeclarations { get; set; }
        public int StatusCode { get; set; }
    }

    /// <summary>
    /// Property names here matter: ToDto copies by name and type, so renaming one stops its value
    /// reaching CfspDeclarationDto unless the DTO changes too.
    /// </summary>
    public class HeliosCfspDeclaration
    {
        public System.DateTime TaxPointDate { get; set; }
        public string DeclarationType { get; set; }
        public int CustomsStatusCode { get; set; }
        public string CustomsStatusDescription { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string DeclarationUcr { get; set; }
        public string MovementReferenceNumber { get; set; }
        public System.DateTime AcceptanceDate { get; set; }
        public string FrontierMovementReferenceNumber { get; set; }
    }
}
