/*
 * Requests a revenue calculation for a declaration by sending it to a training mode process, after
 * two checks that can each stop the request with an information alert. CalculateRevenue runs the
 * declaration type check first and the gateway check second, so a declaration that fails both
 * shows only the type alert. The declaration is sent and a toast shown only when both checks pass.
 * The four services come from the constructor, and the calculator keeps no other state.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.RevenueCalculation
{
    using System.Linq;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Customs.UK.Properties;
    using CYRETIX.Sequoia.Composite.WinForms.Services;

    /// <summary>
    /// RevenueCalculator class.
    /// </summary>
    public class RevenueCalculator
    {
        /// <summary>
        /// The constructor sets these once from its arguments, without null checks. The message box
        /// service is shared by both checks, and each of the others serves one step.
        /// </summary>
        private readonly ISendMessageService m_SendMessageService;
        private readonly IOrganisationInformationService m_OrganisationInformationService;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IToastNotificationService m_ToastNotificationService;

        /// <summary>
        /// Initializes a new instance of the <see cref="RevenueCalculator"/> class.
        /// </summary>
        /// <param name="sendMessageService">The send message service.</param>
        /// <param name="organisationInformationService">The organisation information service.</param>
        /// <param name="messageBoxService">The message box service.</param>
        /// <param name="toastNotificationService">The toast notification service.</param>
        public RevenueCalculator(ISendMessageService sendMessageService,
                                 IOrganisationInformationService organisationInformationService,
                                 IMessageBoxService messageBoxService,
                                 IToastNotificationService toastNotificationService)
        {
            m_SendMessageService = sendMessageService;
            m_OrganisationInformationService = organisationInformationService;
            m_MessageBoxService = messageBoxService;
            m_ToastNotificationService = toastNotificationService;
        }

        /// <summary>
        /// Calculates the revenue of the declaration.
        /// </summary>
        /// <param name="declaration">The declaration.</param>
        public void CalculateRevenue(Declaration declaration)
        {
            // The declaration and its DeclarationType must be non-null, since the check reads
            // PersistenceManager from the type. A false result means the user has already been
            // alerted, so this just returns.
            if (!CheckDeclarationTypeValidForTrainingMode(declaration))
            {
                return;
            }

            if (!CheckDeclarationHasTrainingModeGateway())
            {
                return;
            }

            // This runs only after both checks pass and sends to the training mode declaration
            // process URI; nothing here waits on or reads a result.
            m_SendMessageService.Send(declaration, "process://process.send.trainingmodedeclaration");

            // The toast follows the send, so it tells the user the request has gone out, not that
            // revenue has been worked out.
            NotifyCalculatingRevenue();
        }

        /// <summary>
        /// Notifies the user via a toast that the revenue is being calculated.
        /// </summary>
        private void NotifyCalculatingRevenue()
        {
            m_ToastNotificationService.PopupToast(Resources.RevenueCalculatorNotificationCaption,
                                                  Resources.RevenueCalculatorNotificationMessage,
                                                  Resources.Hourglass, null, null, null);
        }

        /// <summary>
        /// Checks the declaration has training mode gateway.
        /// </summary>
        private bool CheckDeclarationHasTrainingModeGateway()
        {
            // This is true if at least one of the organisation's gateway types is CTC or ECS. An
            // empty GatewayTypes collection gives false and falls through to the alert.
            if (
                m_OrganisationInformationService.GatewayTypes.Where(
                    gatewayType => gatewayType == GatewayType.CTC || gatewayType == GatewayType.ECS)
                    .Any())
            {
                return true;
            }

            m_MessageBoxService.Alert(Resources.CalcRevenueCaption, 
                                      Resources.CalcRevenueMissingGatewayMessage, 
                                      Resources.CalcRevenueMissingGatewayMessageText,
                                      DialogIcon.Info);
            
            return false;
        }

        /// <summary>
        /// Checks the declaration type valid for training mode.
        /// </summary>
        /// <param name="declaration">The declaration.</param>
        private bool CheckDeclarationTypeValidForTrainingMode(Declaration declaration)
        {
            // isValid is true when the type equals, by ==, one of the IFD, ISD, ISW or EID rows
            // obtained from the type's own PersistenceManager; any other type fails.
            var declarationType = declaration.DeclarationType;
            var isValid = declarationType == DeclarationTypeDataRow.IFD(declarationType.PersistenceManager) ||
                declarationType == DeclarationTypeDataRow.ISD(declarationType.PersistenceManager) ||
                declarationType == DeclarationTypeDataRow.ISW(declarationType.PersistenceManager) ||
                declarationType == DeclarationTypeDataRow.EID(declarationType.PersistenceManager);

            if (!isValid)
            {
                // The type is formatted into the message text through its string form, so the
                // alert names the rejected type.
                m_MessageBoxService.Alert(Resources.CalcRevenueCaption,
                                          Resources.CalcRevenueInvalidDeclarationTypeMessage,
                                          string.Format(Resources.CalcRevenueInvalidDeclarationTypeMessageText, declarationType),
                                          DialogIcon.Info);
            }

            return isValid;
        }
    }
}
