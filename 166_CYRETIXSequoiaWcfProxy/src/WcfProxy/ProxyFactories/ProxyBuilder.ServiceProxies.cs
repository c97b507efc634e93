using CYRETIX.Sequoia.Service.Contracts.ConsignmentNoteService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConsignmentNoteService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityAuditService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityAuditService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.MessagingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessagingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.PartyService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.PartyService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.ReportingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ReportingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.UtilityService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.UtilityService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.WorkflowService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.WorkflowService.ServiceContracts;
using System.ServiceModel;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
	public partial class EntityLinkingServiceProxy : IEntityLinkingService
	{
		[MethodContractAspect()]
		public GetIcsDeclarationsLinkedToConsolidationResponse GetIcsDeclarationsLinkedToConsolidation(GetIcsDeclarationsLinkedToConsolidationRequest getIcsDeclarationsLinkedToConsolidationRequest)
		{
			return null;
		}

		public EntityLinkingServiceProxy()
		{ }
	}
}
