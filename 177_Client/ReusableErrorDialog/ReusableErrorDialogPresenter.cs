/*
 * Presents an error list dialog tied to one reference. On construction it subscribes to
 * CloseRelatedViewEvent. When an event carries the same reference and does not come from an error
 * form, the presenter publishes CloseViewEvent for its own view. The close command publishes the
 * same event directly. HostClosed removes the subscription with the token saved in BindEvents.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.ReusableErrorDialog;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.ReusableErrorDialog
{
    public class ReusableErrorDialogPresenter : IReusableErrorDialogPresenter
    {
        private readonly IEventAggregator m_EventAggregator;
        private SubscriptionToken m_CloseCtcErrorViewEventSubscription;

        private string m_UniqueReference;

        public ReusableErrorDialogPresenter(IReusableErrorDialog errorDialog, IDelegateCommandFactory delegateCommandFactory, IEventAggregator eventAggregator)
        {
            m_EventAggregator = eventAggregator;
            View = errorDialog;

            CreateCommands(delegateCommandFactory);
            BindEvents();
        }
        public IReusableErrorDialog View { get; set; }

        /// <summary>
        /// The traderReference is stored as the key that incoming close events must match. The view
        /// then gets the presenter, the options and the errors, in that order.
        /// </summary>
        public void SetupPresenter(ReusableErrorDialogOptions reusableErrorDialogOptionses, IList<string> errorsToDisplay, string traderReference)
        {
            m_UniqueReference = traderReference;
            
            View.SetPresenter(this);
            View.ConfigureView(reusableErrorDialogOptionses);
            View.SetErrors(errorsToDisplay);
        }

        public ICommand CloseDialogCommand { get; private set; }

        public void HostClosed()
        {
            // Without this the closed dialog would go on receiving CloseRelatedViewEvent.
            m_EventAggregator.GetEvent<CloseRelatedViewEvent>().Unsubscribe(m_CloseCtcErrorViewEventSubscription);
        }

        private void BindEvents()
        {
            m_CloseCtcErrorViewEventSubscription = m_EventAggregator.GetEvent<CloseRelatedViewEvent>().Subscribe(CtcEntityEditorClosedEventHandler);
        }

        /// <summary>
        /// Closes the view only when the payload's UniquieReference equals the stored reference and
        /// its ParentFormType is not ErrorForm. For example, reference "A" from any other form type
        /// closes the dialog, while "A" from ErrorForm, or "B" from any form, is ignored.
        /// </summary>
        private void CtcEntityEditorClosedEventHandler(CloseRelatedViewEventPayload payload)
        {
            if (payload.UniquieReference != m_UniqueReference)
            {
                return;
            }

            if (payload.ParentFormType == Client.Interface.Enums.ParentFormType.ErrorForm)
            {
                return;
            }

            m_EventAggregator.GetEvent<Client.Interface.Events.CloseViewEvent>().Publish(View);
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            CloseDialogCommand = delegateCommandFactory.CreateDelegateCommand<object>(CloseDialogCommandHandler);
        }

        private void CloseDialogCommandHandler(object obj)
        {
            m_EventAggregator.GetEvent<Client.Interface.Events.CloseViewEvent>().Publish(View);
        }
    }
}
