/*
 * Changes the air waybill prefix of legacy consignments and passes the change on. The data
 * provider updates every inventory that matches the shed, location, current prefix and master,
 * records an audit note with the caller's user name and date, and returns the affected ids. These
 * ids are turned into inventory identifiers and sent to the agent inventory service with the new
 * prefix, and the raw ids go back to the caller.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.ServiceContracts;

namespace CYRETIX.Sequoia.QuanebexService
{
    public partial class QuanebexService : IQuanebexService
    {
        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdatePrefixOfLegacyQuanebexConsignmentsResponse UpdatePrefixOfLegacyQuanebexConsignments(UpdatePrefixOfLegacyQuanebexConsignmentsRequest request)
        {
            Logger.Debug(x => x.Message("Request parameters ShedCode:{0}, ShedLocation:{1}, CurrentAirwaybillMaster:{2}, CurrentAirwaybillPrefix:{3}, NewAirwaybillPrefix{4} ", request.ShedCode, request.ShedLocation, request.CurrentAirwaybillMaster, request.CurrentAirwaybillPrefix, request.NewAirwaybillPrefix));
            ICredential credential = GetCredentialFromOperationContext(OperationContext.Current);
            // The user name is resolved from the credential's user id, so the audit note names the
            // user rather than an id.
            var userName = GetUserNameById(credential.UserId);
            // Short date pattern of the current culture, used in both the audit note and the log
            // line.
            var currentDate = DateTime.Now.ToString("d");
            var impactedInventoryRecords = DataProvider.UpdatePrefixOfLegacyQuanebexConsignments(request.ShedCode, request.ShedLocation,
                                                                                             request.CurrentAirwaybillPrefix, request.CurrentAirwaybillMaster,
                                                                                             request.NewAirwaybillPrefix,
                                                                                             string.Format("AWB prefix changed from {0} to {1} by user {2} on {3}", request.CurrentAirwaybillPrefix, request.NewAirwaybillPrefix, userName, currentDate)
                                                                                             );

            // Materialised into a list before the remote call, so the identifiers are built once.
            var impactedInventoryIdCollection = impactedInventoryRecords.Select(x => m_DomainEntitiesProvider.MakeEntityIdentifier<IQuanebexInventory>(x)).ToList();
            // The agent inventory client is created lazily on first use by the property of the
            // same name.
            AgentInventoryServiceClient.UpdatePrefixOfLegacyAgentInventoryConsignments(impactedInventoryIdCollection, request.NewAirwaybillPrefix);
            Logger.Debug(x => x.Message(string.Format("AWB prefix changed from {0} to {1} by user {2} on {3}", request.CurrentAirwaybillPrefix, request.NewAirwaybillPrefix, userName, currentDate)));

            var response = new UpdatePrefixOfLegacyQuanebexConsignmentsResponse
            {
                InventoryIds = impactedInventoryRecords
            };
            return response;
        }
    }

}
