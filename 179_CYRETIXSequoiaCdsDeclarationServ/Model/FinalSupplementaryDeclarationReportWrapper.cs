/*
 * Holds a list of final supplementary declaration reports inside a single object.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Server.Client.CdsService;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
	public class FinalSupplementaryDeclarationReportWrapper
	{
        public IList<FinalSupplementaryDeclarationReport> FinalSupplementaryDeclarationReportData { get; set; }
	}
}
