/*
 * Collects reasons why a declaration cannot be deleted by asking other services what the
 * declaration is linked to. CanDeleteDeclaration runs two checks that append messages to a shared
 * list, and an empty list means neither check objected. Each check gets its service client from
 * the injected factory when it runs.
 */
namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl
{
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
    using CYRETIX.Sequoia.Common.Domain.Entities.User;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
    using CYRETIX.Sequoia.Server.Client.EntityLinkingService;

    using CYRETIX.Sequoia.Server.Client.Shipment;
    using CYRETIX.Sequoia.Server.Client.UserService;

    internal class DeclarationDeletion
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;

        public DeclarationDeletion(IServiceClientFactory serviceClientFactory)
        {
            m_ServiceClientFactory = serviceClientFactory;
        }

        /// <summary>
        /// Both checks always run, so the caller gets every reason that applies rather than just
        /// the first. Messages appear in the order of the calls.
        /// </summary>
        public IList<string> CanDeleteDeclaration(IEntityIdentifier declarationIdentifier, System.Guid requestorId)
        {
            var reasons = new List<string>();

            CheckIsNotAssociatedToFinalisedShipment(reasons, declarationIdentifier);
            CheckIsNotAssociatedToStockRemovalsIfUserCannotDisassociate(reasons, declarationIdentifier, requestorId);

            return reasons;
        }

        private void CheckIsNotAssociatedToStockRemovalsIfUserCannotDisassociate(List<string> reasons, IEntityIdentifier declarationIdentifier, System.Guid requestorId)
        {
            var stockRemovalsAssociatedToDeclaration = m_ServiceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>().GetRemovalsAssociatedToDeclaration(declarationIdentifier);

            // Only a null result skips the role check. An empty collection still goes on to check
            // the requestor's roles.
            if (stockRemovalsAssociatedToDeclaration == null)
            {
                return;
            }

            // The requestor passes if any of their roles has key CW, compared without regard to
            // case. Otherwise the disassociation message is added.
            if (!m_ServiceClientFactory.GetServiceClient<IUserServiceClient>().GetUserInformationById(requestorId).RoleInformation.Any(x => x.RoleTypeKey.Equals("CW", System.StringComparison.InvariantCultureIgnoreCase)))
            {
                reasons.Add("Not authorised to disassociate stock removals from declaration.");
            }
        }
        
        private void CheckIsNotAssociatedToFinalisedShipment(IList<string> reasons, IEntityIdentifier declarationIdentifier)
        {
            // With no linked job, or a job without a shipment, there is no shipment to check, so
            // nothing is added.
            IJobHeader jobLinkedToDeclaration = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>().GetJobLinkedToDeclaration(declarationIdentifier);

            if (jobLinkedToDeclaration == null || jobLinkedToDeclaration.ShipmentId == null)
            {
                return;
            }

            var shipment = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>().GetShipment(jobLinkedToDeclaration.ShipmentId.Value);

            // Only a shipment whose state id equals this fixed GUID adds the reason. A missing
            // shipment or state counts as no objection.
            if (shipment == null || shipment.ShipmentState == null || shipment.ShipmentState.Id != new System.Guid("BA389D19-F453-4D10-ADAA-9E79011F884C"))
            {
                return;
            }

            reasons.Add("Unable to delete a declaration associated to a finalised shipment.");
        }
    }
}
