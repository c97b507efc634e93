/*
 * Holds a status code and the rows of a final supplementary declaration report. Each row gives the
 * declaration's references, tax point date and importer, and FsdDeclarationReportDtoMapper
 * converts it.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Gateways.Helios.GatewayService
{
    internal class HeliosFinalSupplementaryDeclarationReportResult
    {
        public int StatusCode { get; set; }
        public IList<FinalSupplementaryDeclarationReportDetails> FinalSupplementaryDeclarationReportData { get; set; }
    }

    public class FinalSupplementaryDeclarationReportDetails
    {
        public string DeclarationType { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string LocalReferenceNumber { get; set; }
        public System.DateTime TaxPointDate { get; set; }
        public string ImporterName { get; set; }
        /// <summary>
        /// The casing differs from the DTO's ImporterEORI, so the mapper must set that field by
        /// hand.
        /// </summary>
        public string ImporterEori { get; set; }
    }
}
