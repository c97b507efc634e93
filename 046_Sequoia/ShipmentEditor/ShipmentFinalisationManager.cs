/*
 * Decides whether a shipment may be finalised and carries it out, through the one entry point
 * FinaliseShipment, which runs a chain of guard checks that each return early. Shipments for which
 * CheckEcStatusForFinalisation is true are confirmed with the user, marked finalised, saved and
 * announced through two process messages. Other shipments must pass validation first.
 * Non-air-export shipments with no MasterUcr are then marked finalised directly and a
 * shipment-updated event is published. The rest are confirmed and handed to an
 * IFinaliseShipmentPresenter. Services are resolved from the Unity container on each call and no
 * state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.FinaliseShipment;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    internal static class ShipmentFinalisationManager
    {
        /// <summary>
        /// The consolidation alert comes before the state check, so a consolidated shipment shows
        /// the alert even if it is already finalised.
        /// </summary>
        internal static void FinaliseShipment(Shipment shipment, IUnityContainer unityContainer, IPersistenceController persistenceController)
        {
            var messageBoxService = unityContainer.SafeResolve<IMessageBoxService>();
            // Without a message box service nothing happens and the user sees nothing.
            if (messageBoxService == null) return;
            if (!ValidateConsolidationReference(shipment, messageBoxService)) return;
            // A shipment that is already finalised or being finalised returns quietly, so a repeat
            // request does not run the steps twice.
            if (shipment.ShipmentState == ShipmentStateDataRow.FinalisationInProgress(shipment.PersistenceManager) || shipment.ShipmentState == ShipmentStateDataRow.ShipmentFinalised(shipment.PersistenceManager)) return;
            // This branch skips CanShipmentBeFinalised, so neither shipment validation nor the job
            // header check applies to it.
            if (shipment.CheckEcStatusForFinalisation())
            {
                FinaliseEcShipment(shipment, messageBoxService, unityContainer, persistenceController);
                return;
            }
            if (!CanShipmentBeFinalised(shipment, unityContainer, messageBoxService)) return;
            // This direct path asks no question. Example: a road export with an empty MasterUcr
            // whose one declaration lacks a MovementReferenceNumber returns here unsaved and with
            // no message.
            if (shipment.ShipmentType != ShipmentTypeDataRow.AirExport(shipment.PersistenceManager) && String.IsNullOrEmpty(shipment.MasterUcr))
            {
                if (shipment.ShipmentType == ShipmentTypeDataRow.RoadExport(shipment.PersistenceManager))
                {
                    var cdsDeclarations = FetchCdsDeclarationsOnShipment(shipment);
                    if(!CanCdsDeclarationBeFinalised(cdsDeclarations)) return;
                }
                UpdateShipmentStateToFinalised(shipment, persistenceController);
                PublishShipmentUpdatedEvent(shipment, unityContainer);
                return;
            }
            // Reached by air exports and by shipments that have a MasterUcr. If no presenter
            // resolves, the null-conditional call does nothing.
            if (!PromptToFinalise(shipment, messageBoxService)) return;
            unityContainer.SafeResolve<IFinaliseShipmentPresenter>()?.FinaliseShipment(shipment, persistenceController);
        }

        /// <summary>
        /// Pairs each job header with each of its task statuses and keeps the CdsDeclaration of
        /// every status that has one. A declaration reached through two statuses appears twice.
        /// </summary>
        private static List<CdsDeclaration> FetchCdsDeclarationsOnShipment(Shipment shipment)
        {
            return shipment.JobHeaders
                .SelectMany(jobHeader => jobHeader.JobTaskStatuses, (jobHeader, jobTaskStatus) => new {jobHeader, jobTaskStatus})
                .Where(t => !t.jobTaskStatus.CdsDeclaration.IsBusinessObjectNull())
                .Select(t => t.jobTaskStatus.CdsDeclaration).ToList();
        }

        /// <summary>
        /// All returns true on an empty list, so a road export with no declarations is still
        /// finalised.
        /// </summary>
        private static bool CanCdsDeclarationBeFinalised(IList<CdsDeclaration> cdsDeclarations)
        {
            return cdsDeclarations.All(cdsDeclaration => !String.IsNullOrEmpty(cdsDeclaration.MovementReferenceNumber));
        }

        private static void PublishShipmentUpdatedEvent(Shipment shipment, IUnityContainer unityContainer)
        {
            // Uses Resolve rather than SafeResolve, so a missing publisher registration surfaces
            // as an exception from Unity instead of a skipped step. The payload is the serialised
            // summary.
            unityContainer.Resolve<IPublisherServiceClient>().PublishMessageSync("ShipmentEditor", "multicast", GetShipmentBusinessObjectSummary(shipment), CYRETIX.Sequoia.Client.Core.Constants.SubscriptionMessageNames.ShipmentUpdatedMessageName);
        }

        private static byte[] GetShipmentBusinessObjectSummary(Shipment shipment)
        {
            return Utilities.BinarySerializeObject(BusinessObjectSummary.Create(shipment));
        }

        private static void UpdateShipmentStateToFinalised(Shipment shipment, IPersistenceController persistenceController)
        {
            // The state is set before the save. The caller publishes whatever SaveChanges returns.
            shipment.ShipmentState = ShipmentStateDataRow.ShipmentFinalised(shipment.PersistenceManager);
            persistenceController.SaveChanges();   
        }

        private static bool CanShipmentBeFinalised(Shipment shipment, IUnityContainer unityContainer, IMessageBoxService messageBoxService)
        {
            // The && means the remote fallback lookup runs only for air shipments. With fallback
            // on, only the fallback validation applies and the job header check is skipped.
            if (shipment.IsAir && DetermineIsFallbackEnabled(unityContainer))
            {
                if (!ValidateShipmentInFallback(shipment, unityContainer)) return false;
            }
            else if (!ValidateShipment(shipment, unityContainer) || !ValidateAllJobsFinalisable(shipment, messageBoxService)) return false;
            return true;
        }

        private static void FinaliseEcShipment(Shipment shipment, IMessageBoxService messageBoxService, IUnityContainer unityContainer, IPersistenceController persistenceController)
        {
            if (!PromptToFinalise(shipment, messageBoxService)) return;
            shipment.ShipmentState = ShipmentStateDataRow.ShipmentFinalised(shipment.PersistenceManager);
            // If the save fails, no messages are sent, although the in-memory state has already
            // changed.
            if (!persistenceController.SaveChanges()) return;
            var sendMessageService = unityContainer.Resolve<ISendMessageService>();
            sendMessageService.Send(shipment, "process://process.modified.shipment");
            sendMessageService.Send(shipment, "process://print.shipmentadsreport.report");
        }

        private static bool ValidateConsolidationReference(Shipment shipment, IMessageBoxService messageBoxService)
        {
            // Only unconsolidated shipments pass; a consolidated one gets an alert and blocks
            // finalisation.
            if (shipment.Consolidation.IsBusinessObjectNull()) return true;
            messageBoxService.Alert(Resources.FinaliseShipmentCaption, Resources.UnableToFinaliseDecription, Resources.ShipmentConsolidatedMessage);
            return false;
        }

        private static bool ValidateShipment(Shipment shipment, IUnityContainer unityContainer)
        {
            var validationDialogService = unityContainer.SafeResolve<IValidationDialogService>();
            // A missing validation dialog service blocks finalisation rather than letting it
            // through unchecked.
            if(validationDialogService == null) return false;
            var validationResults = shipment.ValidatePriorToFinalisation();
            return validationDialogService.CheckAndNotify(validationResults);
        }

        private static bool ValidateShipmentInFallback(Shipment shipment, IUnityContainer unityContainer)
        {
            var validationDialogService = unityContainer.SafeResolve<IValidationDialogService>();
            if (validationDialogService == null) return false;
            var validationResults = shipment.ValidatePriorToFinalisationInFallback();
            return validationDialogService.CheckAndNotify(validationResults);
        }

        private static bool ValidateAllJobsFinalisable(Shipment shipment, IMessageBoxService messageBoxService)
        {
            // Any job header whose status is not Ok blocks finalisation. A shipment with no job
            // headers passes.
            if(!shipment.JobHeaders.Any(jobHeader => jobHeader.DetermineFinalisationStatus() != JobHeaderFinalisationStatus.Ok && jobHeader.DetermineFinalisationStatus() != JobHeaderFinalisationStatus.Ok)) return true;
            messageBoxService.Alert( Resources.FinaliseShipmentCaption, Resources.FinaliseUnableToFinaliseMessage, Resources.FinaliseShipmentUnableToFinaliseText);
            return false;
        }

        private static bool PromptToFinalise(Shipment shipment, IMessageBoxService messageBoxService)
        {
            // House airway bills and house bills of lading get the house prompt; every other
            // category gets the master prompt.
            if (shipment.ShipmentCategory == ShipmentCategoryDataRow.HouseAirwayBill(shipment.PersistenceManager) || shipment.ShipmentCategory == ShipmentCategoryDataRow.HouseBillOfLading(shipment.PersistenceManager))
            {
               return PromptForFinalisingHouseShipment(messageBoxService, shipment);
            }
            return PromptForFinalisingMasterShipment(messageBoxService, shipment);
        }

        private static bool PromptForFinalisingHouseShipment(IMessageBoxService messageBoxService, Shipment shipment)
        {
            var title = Resources.FinaliseShipmentCaption;
            var caption = Resources.FinaliseHouseShipmentQuestion;
            var message = string.Format(Resources.FinaliseHouseShipmentMessage, shipment.ShipmentCategory.Description);
            // Only an explicit Yes counts as consent; any other answer cancels.
            return messageBoxService.PromptQuestion(title, caption, message) == PromptQuestionResult.Yes;
        }

        private static bool PromptForFinalisingMasterShipment(IMessageBoxService messageBoxService, Shipment shipment)
        {
            return messageBoxService.PromptQuestion(Resources.FinaliseShipmentCaption, Resources.FinaliseQuestion, Resources.FinaliseShipmentManagerDetailedQuestion) == PromptQuestionResult.Yes;
        }

        private static bool DetermineIsFallbackEnabled(IUnityContainer unityContainer)
        {
            var enterpriseConfigurationServiceClientFactory = unityContainer.Resolve<IServiceClientFactory>();
            var exportMessageProcessingServiceClient = enterpriseConfigurationServiceClientFactory.GetServiceClient<CYRETIX.Sequoia.Server.Client.MessageProcessingService.IExportMessageProcessingServiceClient>();

            // Each call asks the server afresh whether airline export fallback is enabled.
            return exportMessageProcessingServiceClient.GetIsAirlineExportFallbackEnabled();
        }
    }
}
