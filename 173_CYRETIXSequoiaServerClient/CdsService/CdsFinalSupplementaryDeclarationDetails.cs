/*
 * Holds final supplementary declaration details: an id, an authorised trader EORI, a reporting
 * period and a branch reference.
 */
namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    using System;

    public class CdsFinalSupplementaryDeclarationDetails
    {
        public Guid CdsFinalSupplementaryDeclarationDetailsId { get; set; }

        public string AuthorisedTraderEori { get; set; }

        public DateTime ReportingPeriod { get; set; }

        public string BranchReference { get; set; }
    }
}
