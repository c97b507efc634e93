/*
 * Sets or removes manual clearance on a declaration, and updates a declaration's ICS code. Manual
 * clearance loads the declaration and collects blocking reasons from CanModifyClearanceStatus,
 * faulting if there are any. Otherwise it saves or restores the pre-clearance status, writes the
 * new status by UCR and part number, and updates any linked job. It then publishes events and
 * refreshes the data warehouse. The ICS code path finds the declaration ID from its UCR and part,
 * checks the code against the lookup service, stores the lookup's ID and refreshes the warehouse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl.Model;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

// ReSharper disable RedundantThisQualifier

namespace CYRETIX.Sequoia.DeclarationService
{
    using CYRETIX.Common.Logging;

    /// <summary>
    /// Declaration Service
    /// </summary>
    public partial class DeclarationService
        : IDeclarationService
    {
        public SetManualClearanceStateResponse SetManualClearanceState(SetManualClearanceStateRequest request)
        {
            var declarationIdentifier = request.DeclarationIdentifier.ToDomain(DomainEntitiesProvider);
            // This flag sets the direction and also decides which later steps run: saving the
            // status, the notification, and the job task state.
            bool isSettingToCleared = request.IsCleared;

            Logger.Debug(x => x.Message(
                "A request has been received to Set manual clearance state for Declaration with ID: [{0}] to a [{1}] state",
                declarationIdentifier.Id,
                isSettingToCleared ? "Cleared" : "Un-Cleared"));

            //Firstly, get the Declaration data from the data provider
            IGbDeclarationData declarationData =
                this.DataProvider.GetGbDeclaration(declarationIdentifier.Id);

            //Next, validate as to whether its ok to proceed            
            Logger.Debug(x => x.Message(
                "Validating that Declaration with ID: [{0}] can be set as [{1}]",
                declarationData.DeclarationId,
                isSettingToCleared ? "Cleared" : "Non-Cleared"));
            // An empty list lets the change go ahead; each entry is a reason returned to the
            // caller inside the fault.
            List<string> reasonsNotToProceed = CanModifyClearanceStatus(declarationData, isSettingToCleared);

            if (reasonsNotToProceed.Any())
            {
                Logger.Debug(x => x.Message(
                    "Unable to set manual clearance on DeclarationID: [{0}] for the following reasons: {1}",
                    declarationIdentifier.Id,
                    string.Join(Environment.NewLine, reasonsNotToProceed)));

                // Throwing here stops before any data provider write, so a rejected request leaves
                // the stored status unchanged.
                throw new FaultException<CannotSetManualClearanceFault>(new CannotSetManualClearanceFault(reasonsNotToProceed), "Unable to proceed with manual clearance");
            }

            // Holds the status to write: the fixed ID when clearing, or the saved pre-clearance ID
            // when un-clearing.
            Guid declarationStatusId;

            // Clearing and un-clearing work as a pair: clearing saves the current status so a
            // later un-clear can read PreClearanceDeclarationStatusId back. Either Value accessor
            // throws InvalidOperationException if its stored ID is null.
            if (isSettingToCleared)
            {
                //When setting it to cleared, copy the declaration status ID into the pre-clearance declaration status ID before updating
                DataProvider.SetPreClearanceDeclarationStatus(declarationIdentifier.Id, declarationData.DeclarationStatusId.Value);

                //Request to set the declaration status as NOT_RECEIVED.
                declarationStatusId = Guid.Parse("51B575B0-A3D1-4212-89BD-9CA90089AEEE");
            }
            else
            {
                //Restore the original status
                declarationStatusId = declarationData.PreClearanceDeclarationStatusId.Value;
            }

            Logger.Debug(x => x.Message(
                "About to invoke UpdateDeclarationStatusByNaturalKey on data provider with declaration status ID: [{0}] for DeclarationID: [{1}]",
                declarationStatusId,
                declarationIdentifier.Id));
            // The write is keyed by UCR and part number rather than by declaration ID, and it is
            // stamped with the current local time.
            DataProvider.UpdateDeclarationStatusByNaturalKey(
                    declarationData.DeclarationUcr,
                    declarationData.DeclarationUcrPartNumber,
                    declarationStatusId,
                    DateTime.Now);

            //Next, get the linked job (if any)
            IJobHeader associatedJobHeader = JobServiceClient.GetJobLinkedWithDeclaration(declarationIdentifier.Id, DomainEntitiesProvider);

            //Invoke Job Service to set completion state
            Logger.Debug(x => x.Message("Invoking Job Service to SetCompletionStateOfJobTask associated to DeclarationID: [{0}]", declarationIdentifier.Id));
            // With no linked job, the job task update and the job-link event are skipped, but the
            // status change already written still stands.
            if (associatedJobHeader != null)
            {
                JobServiceClient.SetCompletionStateOfJobTask(declarationIdentifier, isSettingToCleared);
                this.PublishJobLinksUpdateEvent(this.DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(associatedJobHeader));
            }

            // Only clearing publishes a notification; un-clearing sends none.
            if (isSettingToCleared)
            {
                this.PublishDeclarationClearanceNotification(declarationData.ToDomain(DomainEntitiesProvider, this.m_LookupService), declarationIdentifier);
            }

            // Passes false here, while the ICS code path passes true.
            UpdateDataWarehouse(declarationIdentifier.Id, false);

            return new SetManualClearanceStateResponse();
        }

        public UpdateDeclarationIcsCodeResponse UpdateDeclarationIcsCode(UpdateDeclarationIcsCodeRequest request)
        {
            var declarationUcr = request.DeclarationUcr;
            // A null or empty part number becomes "", so the UCR lookup always receives a non-null
            // part.
            var partNumber = !string.IsNullOrEmpty(request.DeclarationUcrPartNumber) ? request.DeclarationUcrPartNumber : "";

            Logger.Debug(x => x.Message("A request has been received to update Declaration ICS code for DeclarationUCR: [{0}] and Part [{1}]. Invoking data provider to retrieve DeclarationID", declarationUcr, partNumber));
            Guid? declarationId = this.DataProvider.GetDeclarationIdMatchingDucr(declarationUcr, partNumber);
            if (!declarationId.HasValue)
            {
                throw new InvalidOperationException(
                    $"No declaration exists for DeclarationUCR: [{declarationUcr}] and Part: [{partNumber}]");
            }

            string icsCode = request.IcsCode;
            // Single quotes are doubled so the code can sit inside the quoted filter, and a null
            // code is searched as an empty string; for example O'K becomes O''K.
            IIcsCodeLookup icsCodeLookup =
                m_LookupService.GetSingleLookup<IIcsCodeLookup>(@"Code = '{0}'", (icsCode ?? string.Empty).Replace("'", "''"));

            if (icsCodeLookup == null)
            {
                throw new InvalidOperationException($"No ICS Code exists with code: [{icsCode}]");
            }

            Logger.Debug(x => x.Message("About to invoke data provider to update ICS Code to [{0}] for DeclarationID: [{1}]", icsCode, declarationId.Value));
            // Stores the lookup row's Id, not the code text.
            this.DataProvider.UpdateDeclarationIcsCode(declarationId.Value, icsCodeLookup.Id);

            UpdateDataWarehouse(declarationId.Value, true);

            return new UpdateDeclarationIcsCodeResponse();
        }
    }
}
