using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    /// <summary>
    /// The CFSP final supplementary declaration details of a CDS declaration (GetCdsDeclarationInformationDataList).
    /// </summary>
    [Serializable]
    internal class CdsFinalSupplementaryDeclarationDetailsData : ICdsFinalSupplementaryDeclarationDetailsData
    {
        public Guid CdsFinalSupplementaryDeclarationDetailsId { get; set; }
        public Guid CdsDeclarationId { get; set; }
        public string AuthorisedTraderEori { get; set; }
        public DateTime ReportingPeriod { get; set; }
        public string BranchReference { get; set; }
    }
}
