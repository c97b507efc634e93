/*
 * Sends an FHL message for one shipment found by its reference, but only after a chain of checks
 * passes. SendFhl opens a persistence controller and fetches the shipment. It then checks that a
 * gateway named CCSUK exists, validates the carrier's FHL setup and the shipment's own rules, and
 * only then passes the shipment to the send-message service. Each failed check shows its own
 * dialog and returns without sending. The reference data client is created on first use and reused
 * after that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ReferenceDataService;

namespace CYRETIX.Sequoia.Client.Core.Fhl
{
    public class FhlController : IFhlController
    {
        private readonly ISendMessageService m_SendMessageService;
        private readonly IPersistenceControllerService m_PersistenceControllerService;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Starts null and is filled by the ReferenceDataServiceClient property on first access.
        /// </summary>
        private IReferenceDataServiceClient m_ReferenceDataServiceClient;

        private IReferenceDataServiceClient ReferenceDataServiceClient
        {
            get
            {
                // The client is created only when first needed and then cached. A run that stops
                // before the carrier check never creates one.
                return m_ReferenceDataServiceClient ??
                       (m_ReferenceDataServiceClient =
                        m_ServiceClientFactory.GetServiceClient<IReferenceDataServiceClient>());
            }
        }

        public FhlController(
            ISendMessageService sendMessageService,
            IPersistenceControllerService persistenceControllerService,
            IMessageBoxService messageBoxService,
            IValidationDialogService validationDialogService,
            IServiceClientFactory serviceClientFactory)
        {
            m_SendMessageService = sendMessageService;
            m_PersistenceControllerService = persistenceControllerService;
            m_MessageBoxService = messageBoxService;
            m_ValidationDialogService = validationDialogService;
            m_ServiceClientFactory = serviceClientFactory;
        }

        public void SendFhl(string shipmentReference)
        {
            // The controller stays open for the whole send, including the gateway check, which
            // reuses it rather than opening another.
            using (var persistenceController =
                m_PersistenceControllerService.CreatePersistenceController())
            {
                IList<Shipment> shipments =
                    persistenceController.FetchEntities<Shipment>(
                        ShipmentQueries.GetShipmentByReference(shipmentReference));
                // No match, a null result and several matches all show the same not-found alert. A
                // duplicate reference therefore blocks sending instead of picking one of the
                // shipments.
                if (shipments == null || shipments.Count != 1)
                {
                    m_MessageBoxService.Alert(Resources.FhlControllerSendFhlCaption,
                                              Resources.FhlControllerSendFhlShipmentNotFoundMessage,
                                              Resources.FhlControllerSendFhlShipmentNotFoundExplanation,
                                              DialogIcon.Exclamation);
                    return;
                }

                Shipment shipment = shipments[0];

                // The order is gateway first, then the carrier, then the shipment rules. A missing
                // gateway stops the run before any reference data call or validation dialog.
                if (!CheckCcsukGatewayAvailable(persistenceController))
                {
                    return;
                }

                if (!ValidateFhlCanBeSent(shipment))
                {
                    return;
                }

                // Reached only when all three checks have passed. The gateway, message type and
                // detail values are fixed strings passed as they stand.
                m_SendMessageService.Send(shipment, "CCSUK", "CIMFHL", "DTL");
            }
        }

        /// <summary>
        /// Returns false when the carrier is flagged to send FHL but has no address. Otherwise the
        /// result comes from the shipment's own FHL rule check. A shipment with no carrier skips
        /// the carrier check and goes straight to those rules.
        /// </summary>
        private bool ValidateFhlCanBeSent(Shipment shipment)
        {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(shipment.AirCarrier))
            {
                // The carrier is looked up again by code so that its current SendFhl flag and
                // address are used.
                var airCarrier = ReferenceDataServiceClient.GetAirCarrier(shipment.AirCarrier.Code);
                // Only a carrier flagged SendFhl with a null or empty address blocks the send. A
                // carrier not flagged passes whatever its address is.
                if (airCarrier.SendFhl && string.IsNullOrEmpty(airCarrier.FhlPimaAddress))
                {
                    // The dialog's result is not read: the method returns false whichever button
                    // closes it.
                    m_MessageBoxService.PromptCustom(new CustomDialogConfig
                                                         {
                                                             MainIcon = DialogIcon.Error,
                                                             WindowTitle = Resources.UnableToSendFhlMessageForCarrierCaption,
                                                             MainInstruction =
                                                                 string.Format(
                                                                     Resources.AirCarrierXMissingFhlAddressMessage,
                                                                     shipment.AirCarrier.Name),
                                                             MessageText =
                                                                 Resources.AirCarrierMissingFhlAddressExplanation,
                                                             FooterIcon = DialogIcon.Information,
                                                             FooterText =
                                                                 Resources.UnableToSendFhlMessagesForCarrierGuidance,
                                                             Buttons = new[]
                                                                           {
                                                                               new CustomDialogButton(0, "OK")
                                                                           }
                                                         });
                    return false;
                }
            }

            // The result of CheckAndNotify is returned as is, so that service decides whether the
            // listed failures stop the send.
            var failures = shipment.ValidateCanSendFhl().ToList();
            return
                m_ValidationDialogService.CheckAndNotify(failures,
                                                         Resources.FhlControllerSendFhlCaption);
        }

        /// <summary>
        /// Fetches every gateway and looks for one whose name, trimmed and lower-cased, equals
        /// "ccsuk". For example, " CCSUK " matches. Null or empty names are skipped before Trim is
        /// called on them.
        /// </summary>
        private bool CheckCcsukGatewayAvailable(IPersistenceController persistenceController)
        {
            if (persistenceController.FetchEntities<Gateway>()
                .Any(gateway =>
                     !string.IsNullOrEmpty(gateway.GatewayName) && gateway.GatewayName.Trim().ToLower() == "ccsuk"))
            {
                return true;
            }

            // Unlike the not-found alert, this one passes no icon.
            m_MessageBoxService.Alert(Resources.FhlControllerSendFhlCaption,
                                      Resources.FhlControllerSendFhlCcsukGatewayNotFoundMessage,
                                      Resources.FhlControllerSendFhlCcsukGatewayNotFoundExplanation);
            return false;
        }
    }
}
