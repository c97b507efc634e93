/*
 * Finalises a consolidation and its shipments from the client. It checks state first, then reloads
 * the consolidation through the caller's persistence controller. After that it takes one of three
 * paths. EC consolidations are confirmed, finalised and followed by two process messages.
 * Validated non-air consolidations without a master UCR are finalised at once. The rest are saved
 * after confirmation and handed to the finalisation presenter. Services are resolved from the
 * Unity container as each step needs them.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Core.FinaliseConsolidation;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Client.Core.Constants;
using CYRETIX.Sequoia.Client.Infrastructure.Services;

using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Core.ConsolidationEditor
{
    public class FinaliseConsolidationManager
    {
        #region Fields

        /// <summary>
        /// Set by FinaliseConsolidation and shared by every private method below, so those methods
        /// are only meaningful after that call has stored them.
        /// </summary>
        private Consolidation m_Consolidation;
        private IPersistenceController m_PersistenceController;

        #endregion

        protected IUnityContainer UnityContainer { get; set; }

        public FinaliseConsolidationManager(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
        }

        /// <summary>
        /// Returns false without side effects when the consolidation is already finalising or
        /// finalised. The EC check runs before validation, so EC consolidations skip
        /// CanConsolidationBeFinalised entirely.
        /// </summary>
        public bool FinaliseConsolidation(Consolidation consolidationToFinalise, IPersistenceController persistenceController)
        {
            //Don't allow finalisation if the consolidation is in FinalisationInProgress or Finalised state
            if (consolidationToFinalise.ConsolidationState == ConsolidationStateDataRow.FinalisationInProgress(consolidationToFinalise.PersistenceManager) || 
                consolidationToFinalise.ConsolidationState == ConsolidationStateDataRow.ConsolidationFinalised(consolidationToFinalise.PersistenceManager))
            {
                return false;
            }

            // Works on a freshly fetched instance from the supplied controller rather than the
            // caller's object. It takes the first result, so an empty result would throw.
            m_Consolidation = persistenceController.FetchEntities<Consolidation>(ConsolidationQueries.GetConsolidationEntities(consolidationToFinalise))[0];
            m_PersistenceController = persistenceController;

            if (m_Consolidation.CheckEcStatusForFinalisation())
            {
                return FinaliseEcConsolidation();
            }

            if(!CanConsolidationBeFinalised())
            {
                return false;
            }

            //If consolidation is not an airline export and has no master UCR then it is finalised directly
            if(m_Consolidation.ConsolidationType != ConsolidationTypeDataRow.AirExport(m_Consolidation.PersistenceManager)
                && string.IsNullOrEmpty(m_Consolidation.MasterUcr))
            {
                //No user input required
                return UpdateConsolidationAndAssociatedShipmentsToFinalised();
            }

            // Only air exports, or consolidations with a master UCR, reach this confirmation and
            // the finalisation editor.
            if(!PromptToFinalise())
            {
                return false;
            }

            return SaveAndShowFinalisationEditor();
        }

        /// <summary>
        /// Marks every shipment and the consolidation as finalised in memory, then saves. Update
        /// events go out only if the save succeeds. On failure the in-memory state changes remain.
        /// </summary>
        private bool UpdateConsolidationAndAssociatedShipmentsToFinalised()
        {
            foreach(var shipment in m_Consolidation.Shipments)
            {
                shipment.ShipmentState = ShipmentStateDataRow.ShipmentFinalised(m_Consolidation.PersistenceManager);
            }

            m_Consolidation.ConsolidationState = ConsolidationStateDataRow.ConsolidationFinalised(m_Consolidation.PersistenceManager);

            if (m_PersistenceController.SaveChanges() == false)
                return false;

            PublishUpdateEventsForConsolidationAndAssociatedShipments();
            return true;
        }

        /// <summary>
        /// Publishes one shipment-updated message per shipment, synchronously, then one
        /// consolidation-modified message last.
        /// </summary>
        private void PublishUpdateEventsForConsolidationAndAssociatedShipments()
        {
            var publisherSystemClient = UnityContainer.Resolve<IPublisherServiceClient>();

            foreach (var shipment in m_Consolidation.Shipments)
            {
                publisherSystemClient.PublishMessageSync(
                            "ConsolidationEditor",
                            "multicast",
                            GetBusinessObjectSummary(shipment),
                            SubscriptionMessageNames.ShipmentUpdatedMessageName);
            }

            publisherSystemClient.PublishMessageSync(
                            "ConsolidationEditor",
                            "multicast",
                            GetBusinessObjectSummary(m_Consolidation),
                            SubscriptionMessageNames.ConsolidationModifiedMessageName);
       }

        /// <summary>
        /// Binary-serialises a BusinessObjectSummary of the object to form the message payload.
        /// </summary>
        private byte[] GetBusinessObjectSummary(CYRETIXBusinessObject businessObject)
        {
            return Utilities.BinarySerializeObject(BusinessObjectSummary.Create(businessObject));
        }

        /// <summary>
        /// Because of the short-circuit, the fallback flag is only queried from the server for air
        /// exports. Air exports with fallback off, and all other types, use the normal validation.
        /// </summary>
        private bool CanConsolidationBeFinalised()
        {
            if ((m_Consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(m_Consolidation.PersistenceManager)) &&
                DetermineIsFallbackEnabled())
            {
                if (!ValidateConsolidationInFallback())
                {
                    return false;
                }
            }
            else if(!ValidateConsolidation())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each step only runs if the previous one succeeded. The modified-consolidation message is
        /// sent only after the print request returns true. A failure after saving leaves the
        /// consolidation finalised.
        /// </summary>
        private bool FinaliseEcConsolidation()
        {
            if (PromptToFinalise() == false)
                return false;

            if (UpdateConsolidationAndAssociatedShipmentsToFinalised() == false)
                return false;

            var sendMessageService = UnityContainer.Resolve<ISendMessageService>();
            return sendMessageService.Send(m_Consolidation, "process://print.consolidationadsreport.report") &&
                   sendMessageService.Send(m_Consolidation, "process://process.modified.consolidation");
        }

        /// <summary>
        /// Returns false if no validation dialog service is registered. Otherwise the result
        /// depends on the dialog service's judgement of the validation results.
        /// </summary>
        private bool ValidateConsolidation()
        {
            var validationResults = m_Consolidation.ValidatePriorToFinalisation();

            var validationDialogService = UnityContainer.SafeResolve<IValidationDialogService>();

            if(validationDialogService == null)
            {
                return false;
            }
            
            return validationDialogService.CheckAndNotify(validationResults);
        }

        private bool ValidateConsolidationInFallback()
        {
            var validationResults = m_Consolidation.ValidatePriorToFinalisationInFallback();

            var validationDialogService = UnityContainer.SafeResolve<IValidationDialogService>();

            if (validationDialogService == null)
            {
                return false;
            }

            return validationDialogService.CheckAndNotify(validationResults);
        }

        /// <summary>
        /// Only an explicit Yes counts as consent; a missing message box service also counts as
        /// refusal.
        /// </summary>
        private bool PromptToFinalise()
        {
            //Confirm the operation
            var messageBoxService = UnityContainer.SafeResolve<IMessageBoxService>();

            if(messageBoxService == null)
            {
                return false;
            }

            return (messageBoxService.PromptQuestion(Properties.Resources.FinaliseConsolidationManagerPromptCaption,
                                           Properties.Resources.FinaliseQuestion,
                                           Properties.Resources.FinaliseConsolidationManagerDetailedQuestion) == PromptQuestionResult.Yes);
        }

        /// <summary>
        /// The presenter is resolved before saving, so if it is unavailable nothing is saved.
        /// </summary>
        private bool SaveAndShowFinalisationEditor()
        {
            //Resolve the finalise consolidation component
            var finaliseConsolidationPresenter = UnityContainer.SafeResolve<IFinaliseConsolidationPresenter>();

            if(finaliseConsolidationPresenter == null)
            {
                return false;
            }

            if(!m_PersistenceController.SaveChanges())
            {
                return false;
            }

            return finaliseConsolidationPresenter.FinaliseConsolidation(m_Consolidation, m_PersistenceController);
        }

        /// <summary>
        /// Asks the export message processing service whether airline export fallback is enabled;
        /// this is a server call each time.
        /// </summary>
        private bool DetermineIsFallbackEnabled()
        {
            var exportMessageProcessingServiceClient = UnityContainer.Resolve<IServiceClientFactory>().GetServiceClient<IExportMessageProcessingServiceClient>();
            bool isFallback = exportMessageProcessingServiceClient.GetIsAirlineExportFallbackEnabled();
            return isFallback;
        }
    }
}
