using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts;

namespace CYRETIX.Sequoia.NctsService
{
    /// <summary>
    /// Provides a set of related operations on the Ncts movement entity and some operations related to the Ncts declaration
    /// entity.
    /// </summary>
    public partial class NctsService : CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts.INctsService
    {
        #region Implementation of INctsService

        // GetMovementStatusHistory: duplicate of the copy in NctsService.GuaranteesAndHistory.cs, which builds

        // UpdateNctsMovementStatus: duplicate of the copy in NctsService.TransitStatuses.cs, which builds

        private static void PerformModificationsToMovementBasedOnNewStatus(INctsStatusLookup status, INctsMovementData nctsMovement)
        {
            if (status.Id == Guid.Parse("8F704223-07AD-4DCB-9BA6-9FC00086390D"))
            {
                if (!nctsMovement.IntoTransitDate.HasValue)
                {
                    nctsMovement.IntoTransitDate = DateTime.Now;
                }
            }
            if (status.Id == Guid.Parse("116C053E-91DF-4E08-AAF8-9FC000867200"))
            {
                if (!nctsMovement.WriteOffDate.HasValue)
                {
                    nctsMovement.WriteOffDate = DateTime.Now;
                }
            }
            if (status.Id == Guid.Parse("C66E069C-FFE7-4025-9187-9FC000853EB2"))
            {
                nctsMovement.IntoTransitDate = null;
                nctsMovement.WriteOffDate = null;
            }
        }

        private void PrintReport(INctsStatusLookup status, IEntityIdentifier movementIdentifier)
        {
            //If the status is being changed to accepted, we should print the report
            if (status.Id == Guid.Parse("8F704223-07AD-4DCB-9BA6-9FC00086390D"))
            {
                INctsDeclarationData declarationData = m_DataProvider.GetNctsDeclaration(movementIdentifier.Id)??null;
                if (declarationData != null && declarationData.Header!=null)
                {
                    var credential = GetCredentialFromOperationContext(System.ServiceModel.OperationContext.Current);
                    string backupProcessString = (declarationData.Header.SecurityIndicator == true) ? "process://print.tsad.report" : "process://print.tad.report";

                    //   Get the service client to call the OrchestrationEngine.
                    var orchestrationClient = m_ServiceClientFactory.GetServiceClient<IOrchestrationServiceClient>();
                    Logger.Debug(x => x.Message("Calling OrchestrationServiceClient InvokeServer Process for Declaration Id [{0}]", declarationData.NctsDeclarationId));
                    var declarationEntityId = m_DomainEntitiesProvider.MakeEntityIdentifier<INctsDeclaration>(declarationData.NctsDeclarationId);
                    orchestrationClient.InvokeServerProcess(declarationEntityId, backupProcessString, m_ClientIdentityService.ClientName, credential.UserId);

                }
                else
                {
                    Logger.Info(x => x.Message(String.Format("No declaration header found for movement Id: [{0}].", movementIdentifier.Id)));
                }
            }
        }

        // GetNctsStatuses: duplicate of the copy in NctsService.TransitStatuses.cs, which builds

        // GetDutyAndVatRatesForCommodity: duplicate of the copy in NctsService.TransitStatuses.cs, which builds

        // GetPotentialGuaranteeAmountForNctsMovement: duplicate of the copy in NctsService.TransitStatuses.cs, which builds

        // GetManuallySettableTransitStatuses: duplicate of the copy in NctsService.TransitStatuses.cs, which builds

        // GetCtGuaranteeRecords: duplicate of the copy in NctsService.TransitStatuses.cs, which builds

        // GetUnassignedAgentInventories: duplicate of the copy in NctsService.TransitStatuses.cs, which builds

        // FindMatchingRecords: duplicate of the copy in NctsService.FallbacksAndOffices.cs, which builds

        // GetNctsTransitStatus: duplicate of the copy in NctsService.FallbacksAndOffices.cs, which builds

        // GetNctsFallbackForProfile: duplicate of the copy in NctsService.FallbacksAndOffices.cs, which builds

        #endregion
    }
}
