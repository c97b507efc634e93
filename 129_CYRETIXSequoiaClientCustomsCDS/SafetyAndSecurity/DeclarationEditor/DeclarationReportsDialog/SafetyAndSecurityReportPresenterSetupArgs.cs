// Written for the build: what the module controller hands the ENS declaration reports dialog presenter (from both callers).
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.DeclarationReportsDialog
{
    public class SafetyAndSecurityReportPresenterSetupArgs
    {
        public IEntityIdentifier SafetyAndSecurityDeclarationIdentifier { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string TraderReference { get; set; }
    }
}
