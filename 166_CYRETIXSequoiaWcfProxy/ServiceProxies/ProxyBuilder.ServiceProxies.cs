/*
 * Defines part of the partial EntityLinkingServiceProxy class, which implements
 * IEntityLinkingService. The class exposes GetIcsDeclarationsLinkedToConsolidation, which takes a
 * GetIcsDeclarationsLinkedToConsolidationRequest, returns a
 * GetIcsDeclarationsLinkedToConsolidationResponse and carries the MethodContractAspect attribute,
 * and it has a parameterless constructor.
 */
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.ServiceContracts;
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

		/// <summary>
		/// Public and parameterless, so callers can create the proxy with new
		/// EntityLinkingServiceProxy(). Its body is empty, so it sets no state.
		/// </summary>
		public EntityLinkingServiceProxy()
		{ }
	}
}
