/*
 * Shows a list of CDS declaration errors in a view and asks for that view to be closed, either on
 * the user's command or when a matching close event arrives. The constructor links the view to
 * this presenter, builds the two commands and subscribes to the close event. SetErrors then
 * supplies the errors and reference numbers that the view binds to and that close events are
 * matched against. Closing the view and showing the guidance dialog both work by publishing events
 * through the shared event aggregator, not by calling the view directly. HostClosed removes the
 * subscription made at construction.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.Enum;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.DeclarationErrorEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using System.Collections.Generic;
using System.Drawing;

namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationErrorEditor
{
    public class DeclarationErrorPresenter : IDeclarationErrorPresenter
    {
        #region Fields

        #region Properties

        public IDeclarationErrorView View { get; set; }

        private DeclarationErrorsParentViewObject m_ViewObject;
        
        private readonly IEventAggregator m_EventAggregator;

        /// <summary>
        /// Compared with incoming close events to decide whether they concern this view. It stays
        /// null until SetErrors runs.
        /// </summary>
        private string m_AssociatedLocalReferenceNumber;
        private string m_AssociatedMovementReferenceNumber;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public ICommand CloseViewCommand { get; private set; }

        public ICommand ShowErrorGuidanceInformationCommand { get; private set; }

        #endregion

        #region Event handlers

        /// <summary>
        /// Kept so HostClosed can unsubscribe the exact handler registered in BindEvents.
        /// </summary>
        private SubscriptionToken m_CloseCdsDeclarationErrorViewEventSubscription;

        #endregion

        private static readonly ILoggingService Logger = (new LoggerFactory()).GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        public DeclarationErrorPresenter(IDeclarationErrorView view,
                                         IDelegateCommandFactory commandFactory,
                                         IDomainEntitiesProvider domainEntitiesProvider,
                                         IEventAggregator eventAggregator)
        {
            View = view;
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;

            // Commands are created after this call, so they are still null while SetPresenter
            // runs.
            View.SetPresenter(this);

            CreateCommands(commandFactory);

            BindEvents();
        }

        public void SetErrors(IList<ICdsError> errors, string localReferenceNumber, string movementReferenceNumber)
        {
            m_AssociatedLocalReferenceNumber = localReferenceNumber;
            m_AssociatedMovementReferenceNumber = movementReferenceNumber;

            // Only the movement reference number goes into the view object. The local reference
            // number is kept just for matching close events.
            m_ViewObject = new DeclarationErrorsParentViewObject(errors, m_AssociatedMovementReferenceNumber, m_DomainEntitiesProvider);
            View.SetBindingSource(m_ViewObject);
        }

        #region IDeclarationErrorPresenter implementation

        public void HostClosed()
        {
            // Without this call the aggregator keeps the subscription from BindEvents, and the
            // handler can still run after the view's host has gone.
            m_EventAggregator.GetEvent<CloseCdsDeclarationRelatedViewEvent>().Unsubscribe(m_CloseCdsDeclarationErrorViewEventSubscription);
        }

        #endregion

        #region Private methods

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            CloseViewCommand = commandFactory.CreateDelegateCommand<object>(CloseViewCommandHandler);
            ShowErrorGuidanceInformationCommand = commandFactory.CreateDelegateCommand<object>(ShowErrorGuidanceInformationCommandHandler);
        }

        private void ShowErrorGuidanceInformationCommandHandler(object obj)
        {
            string caption = Resources.ErrorGuidanceDialogCaption;
            string title = Resources.ErrorGuidanceDialogTitle;
            string content = FormatContent();
            // Fixed dialog size in pixels; it does not depend on how much content there is.
            var size = new Size(720, 230);
            string label = null;
            var args = new ShowInformationDialogEventArgs(caption, title, content, size, label);
            
            m_EventAggregator.GetEvent<ShowInformationDialogEvent>().Publish(args);
        }

        private string FormatContent()
        {
            // A fixed resource text, so the dialog shows the same guidance whatever errors are
            // bound.
            return Resources.DeclarationErrorPresenterUSerInformation;
        }

        #region BindEvents

        private void BindEvents()
        {
            m_CloseCdsDeclarationErrorViewEventSubscription = m_EventAggregator.GetEvent<CloseCdsDeclarationRelatedViewEvent>().Subscribe(CdsDeclarationEditorClosedEventHandler);
        }

        private void CdsDeclarationEditorClosedEventHandler(CloseCdsDeclarationRelatedViewEventPayload payload)
        {
            // Close events for other declarations are ignored. The string comparison is by value,
            // so a null payload number also matches before SetErrors has been called.
            if (payload.LocalReferenceNumber != m_AssociatedLocalReferenceNumber)
            {
                return;
            }

            // Payloads whose parent form type is NotSet are ignored, so only events that name a
            // parent form close this view.
            if (payload.ParentFormTypeEnum == ParentFormType.NotSet)
            {
                return;
            }

            try
            {
                // Any exception thrown while publishing is logged and swallowed here, so it does
                // not escape this handler.
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred closing the CDS Declaration error view").Exception(ex));
            }
        }

        #endregion

        #region Commands

        private void CloseViewCommandHandler(object obj)
        {
           // Unlike the event handler above, there is no try/catch, so a failure while publishing
           // reaches whoever executed the command.
           m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }


        #endregion

        #endregion
    }
}
