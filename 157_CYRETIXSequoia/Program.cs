// Written for the build: the entry point of CYRETIX.Sequoia.Reporting.ReportGenerator.exe, which the report engine (102,
// ReportGeneratorProcess) starts beside itself to work off its report generator queue, and no file of the first commit holds:
// it resolves the domain entities from the general container and hands on to PrintGenerationService.
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Reporting.ReportGenerator
{
    internal static class Program
    {
        private static void Main()
        {
            var container = new UnityContainerFactory().GetContainer("GeneralContainer");
            new PrintGenerationService(container.Resolve<IDomainEntitiesProvider>()).StartProcessing();
        }
    }
}
