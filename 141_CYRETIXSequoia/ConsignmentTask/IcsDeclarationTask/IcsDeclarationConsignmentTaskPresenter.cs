/*
 * Presenter for the ICS2 part of a consignment's task area. If the consignment already has an ICS
 * consignment it shows a summary view, otherwise a view with creation buttons, and hosts the
 * chosen view inside the frame view. Its three commands either publish an open event for the shown
 * declaration, or request a save of the consignment with a create-declaration event attached as
 * the success action. While alive it listens for ICS2 declaration update notifications to refresh
 * the summary view object, and TearDown ends that subscription and tells the hosted view it is
 * closing. SetupPresenter must run before any command is invoked, because the handlers read the
 * fields it sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ics.Events;
using CYRETIX.Sequoia.Client.Ics.ConsignmentTask.ViewObjects;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Interface.ConsignmentTask;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Task;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;


namespace CYRETIX.Sequoia.Client.Ics.ConsignmentTask.IcsDeclarationTask
{
    public class IcsDeclarationConsignmentTaskPresenter : IIcsDeclarationConsignmentTaskPresenter
    {
        internal static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// Set by either setup path and null until SetupPresenter has run, which is why TearDown
        /// calls it through the null-conditional operator.
        /// </summary>
        private IIcsDeclarationTaskView m_HostedView;
        private IConsignmentTaskStatus m_ConsignmentTaskStatus;
        /// <summary>
        /// Assigned only on the summary path, so update notifications are ignored while it is null.
        /// </summary>
        private IcsConsignmentSummaryViewObject m_ViewObject;
        private readonly IIcsConsignmentTaskHostView m_View;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IEventPublicationService m_EventPublicationService;
        /// <summary>
        /// Captured in SetupPresenter and used both as the consignment to save and as the single
        /// source object for declaration creation.
        /// </summary>
        private IEntityIdentifier m_ParentIdentifier;
        private SubscriptionToken m_IcsDeclarationStatusUpdatedSubscriptionToken;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IUserInfoService m_UserInfoService;


        public int DisplayOrder
        {
            get { return 10; }
        }

        public object View { get; }

        /// <summary>
        /// Matches the 79-pixel design height of IcsConsignmentTaskHostView.
        /// </summary>
        public int Height
        {
            get { return 79; }
        }

        public ICommand CreateIcsDeclarationCommand { get; private set; }

        public ICommand OpenDeclarationCommand { get; set; }

        public ICommand CreateIcsDeclarationFromTemplateCommand { get; set; }

        /// <summary>
        /// Commands are created and the update subscription is made here, before SetupPresenter, so
        /// a notification can arrive before any view object exists. The handler's null check covers
        /// that case.
        /// </summary>
        public IcsDeclarationConsignmentTaskPresenter(IDelegateCommandFactory delegateCommandFactory,
            IUnityContainer unityContainer, IIcsConsignmentTaskHostView taskHostView,
            IEventAggregator eventAggregator, IMessageBoxService messageBoxService,
            IEventPublicationService eventPublicationService ,IUserInfoService userInfoService)
        {
            m_View = taskHostView;
            m_EventAggregator = eventAggregator;
            m_EventPublicationService = eventPublicationService;
            m_UserInfoService = userInfoService;
            View = m_View;
            m_UnityContainer = unityContainer;
            m_MessageBoxService = messageBoxService;
            CreateCommands(delegateCommandFactory);
            BindToEvents();
        }

        private void BindToEvents()
        {
            m_IcsDeclarationStatusUpdatedSubscriptionToken = m_EventAggregator.GetEvent<Ics2EnsDeclarationUpdateNotification>()
                .Subscribe(Ics2EnsDeclarationUpdateNotificationHandler);
        }

        /// <summary>
        /// Applies the update only when its local reference number equals the one shown.
        /// Notifications for other declarations, and any arriving before the summary view exists,
        /// are dropped.
        /// </summary>
        private void Ics2EnsDeclarationUpdateNotificationHandler(Ics2EnsDeclarationUpdateNotificationArgs obj)
        {
            if (m_ViewObject != null && m_ViewObject.LocalReferenceNumber == obj.LocalReferenceNumber)
            {
                m_ViewObject.LocalReferenceNumber = obj.LocalReferenceNumber;
                m_ViewObject.MovementReferenceNumber = obj.MovementReferenceNumber;
                m_ViewObject.Status = obj.Status;
                m_ViewObject.StatusDateTime = obj.StatusDate;
            }
        }

        /// <summary>
        /// Each command is built from a handler plus an action key string passed to the factory,
        /// and the three commands share one key.
        /// </summary>
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            CreateIcsDeclarationCommand = delegateCommandFactory.CreateDelegateCommand<object>(
                CreateIcsDeclarationCommandHandler,
                "action://safetyandsecurity/ics2/declaration/create");

            OpenDeclarationCommand = delegateCommandFactory.CreateDelegateCommand<object>(
                OpenDeclarationCommandHandler,
                "action://safetyandsecurity/ics2/declaration/create");

            CreateIcsDeclarationFromTemplateCommand =
                delegateCommandFactory.CreateDelegateCommand<object>(CreateIcsDeclarationFromTemplatedHandler,
                    "action://safetyandsecurity/ics2/declaration/create");
        }

        /// <summary>
        /// Creation from a template is gated on the user holding the template privilege with an EO
        /// role type. Otherwise an alert is shown and nothing is published.
        /// </summary>
        private void CreateIcsDeclarationFromTemplatedHandler(object obj)
        {
            if (!HasUserAccessRightsToActionTemplate("action://declaration/uk/useTemplates"))
            {
                m_MessageBoxService.Alert(Ics.Properties.Resources.CreateDeclarationTemplatePermissionDeniedMainMessageBoxCaption,
                    Ics.Properties.Resources.PermissionDeniedMainInstruction,
                    Ics.Properties.Resources.PermissionDeniedMessage);
                return;
            }
            Logger.Debug(x => x.Message("Received request to create new ICS Declaration from template."));

            CreateIcsDeclarationCommandHandlerPublishEvent(true);
        }

        private void CreateIcsDeclarationCommandHandler(object obj)
        {
            Logger.Debug(x => x.Message("Received request to create new ICS Declaration."));

            CreateIcsDeclarationCommandHandlerPublishEvent(false);
        }

        /// <summary>
        /// Publishes a save request for the consignment and passes the create-declaration
        /// publication as the action to invoke on success. The payload lists the parent identifier
        /// as its only source object and carries the template flag. The lambda captures this, so
        /// m_ParentIdentifier is read when the action runs, not when it is built.
        /// </summary>
        private void CreateIcsDeclarationCommandHandlerPublishEvent(bool useTemplate)
        {
            m_EventPublicationService.PublishEvent("event://ics/saveConsignmentAndInvokeActionOnSuccess",
                new SaveConsignmentAndPerformActionOnSuccessEventArgs
                {
                    ConsignmentIdentifier = m_ParentIdentifier,
                    ActionToInvokeOnSuccess = () => m_EventAggregator.GetEvent<CreateIcsDeclarationEvent>()
                        .Publish(new CreateIcsDeclarationEventPayload
                        {
                            ObjectsToCreateFrom = new List<object> { m_ParentIdentifier },
                            UseTemplate = useTemplate
                        })
                });
        }

        /// <summary>
        /// Dereferences m_ViewObject without a check, so this relies on SetupPresenter having taken
        /// the summary path.
        /// </summary>
        private void OpenDeclarationCommandHandler(object obj)
        {
            Logger.Debug(x => x.Message("About to invoke openIcsDeclaration event [{0}]", m_ViewObject.LocalReferenceNumber));
            m_EventAggregator.GetEvent<OpenIcsDeclarationEvent>()
                .Publish(m_ViewObject.LocalReferenceNumber);
        }

        /// <summary>
        /// Chooses the hosted view by whether the task status carries an ICS consignment, so
        /// consignmentTask must not be null. A repeated call resolves a fresh view from the
        /// container and replaces the hosted control.
        /// </summary>
        public void SetupPresenter(IConsignmentTaskStatus consignmentTask, IEntityIdentifier parentIdentifier)
        {
            m_ParentIdentifier = parentIdentifier;
            m_ConsignmentTaskStatus = consignmentTask;
                if (consignmentTask.IcsConsignment != null)
                {
                    SetupIcsDeclarationSummaryTaskView();
                }
                else
                {
                    SetupIcsDeclarationTaskView();
                }

        }


        /// <summary>
        /// The view object is built from the ICS consignment and bound before the view is hosted.
        /// It is the same instance that Ics2EnsDeclarationUpdateNotificationHandler later modifies.
        /// </summary>
        private void SetupIcsDeclarationSummaryTaskView()
        {
            var view = m_UnityContainer.Resolve<IIcsDeclarationSummaryTaskView>();
            view.SetPresenter(this);
            m_ViewObject = new IcsConsignmentSummaryViewObject(m_ConsignmentTaskStatus.IcsConsignment);
            view.SetBindingSource(m_ViewObject);
            m_View.SetHostedControl(view);
            m_HostedView = view;
        }

        private void SetupIcsDeclarationTaskView()
        {
            var view = m_UnityContainer.Resolve<IIcsDeclarationTaskView>();
            view.SetPresenter(this);
            m_HostedView = view;
            m_View.SetHostedControl(view);
        }


        /// <summary>
        /// Unsubscribes only if a token was obtained. It then calls HostClosed on the hosted view,
        /// if any; for IcsDeclarationTaskView that removes its button bindings.
        /// </summary>
        public void TearDown()
        {
            if (m_IcsDeclarationStatusUpdatedSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<Ics2EnsDeclarationUpdateNotification>()
                     .Unsubscribe(m_IcsDeclarationStatusUpdatedSubscriptionToken);
            }
            
            m_HostedView?.HostClosed();
        }


        /// <summary>
        /// Takes the first access right whose privilege key equals the given name. Access is
        /// granted only if that right lists a role type whose key is EO. A missing right, a null
        /// role list or no EO role all yield false.
        /// </summary>
        private bool HasUserAccessRightsToActionTemplate(string actionCommandName)
        {
            var exportUserAccessRight = m_UserInfoService.UserAccessRights.FirstOrDefault(x => x.PrivilegeKey.Equals(actionCommandName));
            return exportUserAccessRight?.AssociatedRoleTypes != null &&
                   exportUserAccessRight.AssociatedRoleTypes.Any(y => y.RoleTypeKey.Equals("EO"));
        }

    }
}
