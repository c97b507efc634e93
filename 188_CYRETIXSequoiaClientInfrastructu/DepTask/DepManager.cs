/*
 * Handles two steps of a DEP task: creating one for a job and marking its goods as arrived.
 * CreateNewDepTask validates the task status against the job header and fetches the logged-in
 * user's DEP badges. It then picks a badge, either directly when there is one or through a modal
 * dialog when there are several, and adds the task to the header. ArriveGoods asks the user to
 * confirm. On cancel it publishes a cancellation event; otherwise it stamps the arrival time,
 * saves and sends the DEP header as a message. Services are resolved from the container on each
 * call, and a missing service or failed step ends the call quietly with no exception.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Validation;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using FensaFen.Common.EntityModel;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DepTask
{
    public class DepManager
    {
        #region Protected Properties
        /// <summary>
        /// Services are resolved from this container per call rather than held, and every
        /// SafeResolve result is checked for null before use.
        /// </summary>
        protected IUnityContainer UnityContainer { get; set; }

        /// <summary>
        /// Supplies the logged-in user for the badge query, runs that query, and saves the arrival
        /// time in SendMessage.
        /// </summary>
        protected IPersistenceController PersistenceController { get; set; }
        #endregion

        #region Constructors
        public DepManager(IUnityContainer unityContainer, IPersistenceController persistenceController)
        {
            UnityContainer = unityContainer;
            PersistenceController = persistenceController;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Delegates wholly to SendMessage, which does the confirmation, save and send.
        /// </summary>
        public void ArriveGoods(JobTaskStatus jobTaskStatus)
        {
            SendMessage(jobTaskStatus);
        }

        /// <summary>
        /// Steps run in a fixed order: validate, fetch badges, choose a badge, add the task. Each
        /// step can end the call, and only the last step changes the job header.
        /// </summary>
        public void CreateNewDepTask(JobHeader jobHeader, JobTaskStatus jobTaskStatus)
        {
            var validationDialogService = UnityContainer.SafeResolve<IValidationDialogService>();
            if (validationDialogService == null) return;

            IEnumerable<IFailedValidationResult> failedValidationResult = new List<IFailedValidationResult>();
            failedValidationResult = GetValidationResults(jobHeader, jobTaskStatus);

            // When CheckAndNotify returns false, the method stops here and no badge query is run.
            if (!validationDialogService.CheckAndNotify(failedValidationResult)) return;

            var badges =
                PersistenceController.FetchEntities<Badge>(BadgeQueries.GetAllDepBadgeCodesForUserQuery(PersistenceController.LoggedInUser));

            // No badges means no task is added, and nothing is shown to the user from this method.
            if (badges.Count == 0) return;

            Badge selectedBadge;
            // Exactly one badge is used without asking the user.
            if (badges.Count == 1)
            {
                selectedBadge = badges[0];
            }
            else
            {
                // The message box service is only needed for several badges, where it is handed to
                // the dialog presenter.
                var messageBoxSvc = UnityContainer.SafeResolve<IMessageBoxService>();
                if (messageBoxSvc == null) return;

                selectedBadge = LookupBadge(badges, messageBoxSvc);
                // Covers every null result of LookupBadge: missing dialog services, a cancelled
                // dialog, or a selection that is not a Badge.
                if (selectedBadge.IsBusinessObjectNull()) return;
            }

            jobHeader.AddDepTask(jobTaskStatus, selectedBadge);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Picks the validation by precedence: CdsDeclaration first, then
        /// CdsOfflineExportDeclaration, else the plain Declaration. For example, when both CDS
        /// declarations are set, only the CdsDeclaration check runs.
        /// </summary>
        private static IEnumerable<IFailedValidationResult> GetValidationResults(JobHeader jobHeader, JobTaskStatus jobTaskStatus)
        {
            IEnumerable<IFailedValidationResult> failedValidationResult;
            if (!jobTaskStatus.CdsDeclaration.IsBusinessObjectNull())
                failedValidationResult = jobHeader.CanAddCdsDeclarationDepTask(jobTaskStatus.CdsDeclaration);
            else if (!jobTaskStatus.CdsOfflineExportDeclaration.IsBusinessObjectNull())
                failedValidationResult = jobHeader.CanAddCdsOfflineExportDeclarationDepTask(jobTaskStatus.CdsOfflineExportDeclaration);
            else
                failedValidationResult = jobHeader.CanAddDepTask(jobTaskStatus.Declaration);
            return failedValidationResult;
        }

        /// <summary>
        /// Returns null when either dialog service cannot be resolved or the dialog is cancelled.
        /// Otherwise it returns the dialog's selection.
        /// </summary>
        private Badge LookupBadge(IList<Badge> badges, IMessageBoxService messageBoxService)
        {
            var modalDialogSvc = UnityContainer.SafeResolve<IModalDialogService>();
            var presenter = UnityContainer.SafeResolve<IDepArrivalLocationDialogPresenter>();

            if (modalDialogSvc == null || presenter == null) return null;

            presenter.SetupPresenter(badges, messageBoxService);

            object badgeSelection;
            if (modalDialogSvc.ShowDialog(presenter, out badgeSelection) == MessageDialogResult.Cancel) return null;

            // The as cast turns any non-Badge selection into null, which the caller treats like a
            // cancel.
            return badgeSelection as Badge;
        }

        /// <summary>
        /// The arrival time is only set after the user confirms, and the message is only sent after
        /// the save succeeds.
        /// </summary>
        private void SendMessage(JobTaskStatus jobTaskStatus)
        {
            var messageBoxService = UnityContainer.SafeResolve<IMessageBoxService>();
            if (messageBoxService == null) return;

            var depHeader = jobTaskStatus.DepHeader;

            // prompt user to confirm that they want to flag the dep task for this declaration as arrived.
            var userSelection = messageBoxService.PromptQuestion(
                                            Properties.Resources.ArriveGoodsInDepCaption,
                                            string.Format(Properties.Resources.ArriveGoodsInDepQuestion, depHeader.Badge.Role),
                                            Properties.Resources.ArriveGoodsInDepWarning);

            // Uses Resolve rather than SafeResolve, so the event aggregator must be registered.
            // Subscribers receive the same task status that was passed in.
            if (userSelection == PromptQuestionResult.Cancel)
            {
                var cancelDepArrivalEvent = UnityContainer.Resolve<IEventAggregator>().GetEvent<CancelledDepArrivalEvent>();
                cancelDepArrivalEvent.Publish(jobTaskStatus);
                return;
            }

            // The time is set on the DEP header before saving, so SaveChanges persists it. When
            // the save returns false, no message is sent.
            depHeader.ArrivalDateTime = System.DateTime.Now;
            if (!PersistenceController.SaveChanges()) return;

            // The header is sent to the fixed address string below.
            var sendMessageService = UnityContainer.SafeResolve<ISendMessageService>();
            if (sendMessageService == null) return;

            // send the message.
            sendMessageService.Send(depHeader, "process://ukcinv.eal.ccsuk");
        }
        #endregion
    }
}
