/*
 * Drives the departure-declaration task panel of a transit movement editor, swapping the hosted
 * control between a create-declaration view and a declaration-summary view. SetupPresenter must
 * run first with the movement view object, and it picks the view by whether a declaration summary
 * exists. Saved and deleted declaration events, subscribed in the constructor, update that summary
 * for the matching trader reference and swap views through the view's ISynchronizeInvoke. The
 * commands publish create, open and add-arrival events, create and add-arrival only after
 * authorisation checks. TearDown releases the hosted view and both event subscriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Ctc.Enums;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using System.Reflection;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementTasks.CtcDeclarationTask
{
    public class CtcDeclarationTaskHostPresenter : ICtcDeclarationTaskHostPresenter
    {
        private readonly IMessageBoxService m_MessageBoxService;

        private readonly IUnityContainer m_UnityContainer;
        private readonly IEventAggregator m_EventAggregator;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Null until SetupPresenter runs, and both event handlers ignore events while it is null.
        /// </summary>
        private CtcMovementViewObject m_ViewObject;
        private readonly IAuthorisationService m_AuthorisationService;
        /// <summary>
        /// True while the summary view is hosted and false while the create view is, so the
        /// handlers only rebuild the hosted control when the other view is needed.
        /// </summary>
        private bool m_SummaryViewShown;
        /// <summary>
        /// Holds whichever view was hosted last, so TearDown and HideAddArrival reach the summary
        /// view as well as the create view.
        /// </summary>
        private ICtcDeclarationTaskView m_HostedView;
        /// <summary>
        /// Kept so that TearDown can remove exactly these subscriptions from the shared aggregator.
        /// </summary>
        private SubscriptionToken m_AfterCtcDeclarationSavedToken;
        private SubscriptionToken m_CtcDeclarationDeletedToken;

        public CtcDeclarationTaskHostPresenter(ICtcTaskHostView view, IDelegateCommandFactory delegateCommandFactory,
                                               IEventAggregator eventAggregator,
                                               IMessageBoxService messageBoxService, IUnityContainer unityContainer, ISequoiaEntityLookupService lookupService,
                                               IAuthorisationService authorisationService)
        {
            View = view;

            m_MessageBoxService = messageBoxService;
            m_EventAggregator = eventAggregator;
            m_AuthorisationService = authorisationService;
            m_LookupService = lookupService;
            m_UnityContainer = unityContainer;


            // Subscriptions begin here, before SetupPresenter supplies a view object, which is why
            // both handlers check m_ViewObject for null.
            BindEvents();
            CreateCommands(delegateCommandFactory);
        }

        private void BindEvents()
        {
            m_AfterCtcDeclarationSavedToken =
                m_EventAggregator.GetEvent<AfterCtcDeclarationSavedEvent>().Subscribe(
                    AfterCtcDeclarationSavedEventHandler);

            m_CtcDeclarationDeletedToken =
                m_EventAggregator.GetEvent<CtcDeclarationDeletedEvent>().Subscribe(
                    CtcDeclarationDeletedEventHandler);
        }

        /// <summary>
        /// Clears the summary only when the deleted declaration has the same trader reference and
        /// local reference number as the one shown, then falls back to the create view if the
        /// summary was on screen.
        /// </summary>
        private void CtcDeclarationDeletedEventHandler(CtcDeclarationDeletedEventArgs eventArgs)
        {
            if (m_ViewObject == null)
            {
                return;
            }

            // The aggregator carries events for every movement, so events are filtered by trader
            // reference ignoring case; "TR-1" matches "tr-1".
            if (!eventArgs.TraderReference.Equals(m_ViewObject.TraderReference, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            ((ISynchronizeInvoke)View).SafeInvokeSync(
               () =>
               {
                   // Runs through SafeInvokeSync so that changes to the view object and the hosted
                   // control happen on the thread that owns the view.
                   if (m_ViewObject.DeclarationSummary != null)
                   {
                       // Unlike the trader reference, the local reference number is compared with
                       // ordinal, case-sensitive string equality.
                       if (m_ViewObject.DeclarationSummary.LocalReferenceNumber == eventArgs.LocalReferenceNumber)
                       {
                           m_ViewObject.DeclarationSummary = null;
                           if (m_SummaryViewShown)
                           {
                               SetupCtcDeclarationTaskView();
                           }
                       }
                   }
                });
        }

        /// <summary>
        /// Creates or refreshes the summary from a saved declaration and shows the summary view if
        /// the create view is up.
        /// </summary>
        private void AfterCtcDeclarationSavedEventHandler(AfterCtcDeclarationSavedEventArgs eventArgs)
        {
            if (m_ViewObject == null)
            {
                return;
            }

            if (!eventArgs.TraderReference.Equals(m_ViewObject.TraderReference, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            ((ISynchronizeInvoke)View).SafeInvokeSync(
               () =>
               {
                   if (m_ViewObject.DeclarationSummary == null)
                   {
                       m_ViewObject.DeclarationSummary = new CtcDeclarationSummaryViewObject(eventArgs);
                    }
                    else
                    {
                        // Updating in place keeps the same object that the summary view already
                        // uses as its binding source.
                        m_ViewObject.DeclarationSummary.UpdateViewObjectFromEventArgs(eventArgs);
                    }
                    // When the summary view is already shown it is bound to the refreshed object,
                    // so it is not rebuilt.
                    if (! m_SummaryViewShown)
                   {
                       SetupCtcDeclarationSummaryTaskView();
                    }
                });
        }

        /// <summary>
        /// The arrival command is also given the same action URI that its handler later checks with
        /// the authorisation service.
        /// </summary>
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            CreateCtcDeclarationCommand = delegateCommandFactory.CreateDelegateCommand<object>(
                CreateCtcDeclarationCommandHandler);

            OpenDeclarationCommand = delegateCommandFactory.CreateDelegateCommand<object>(
                OpenDeclarationCommandHandler);
            ArriveDeclarationCommand = delegateCommandFactory.CreateDelegateCommand<object>(
                ArriveDeclarationCommandHandler, "action://ncts/arrival/create");
        }

        private void ArriveDeclarationCommandHandler(object obj)
        {
            // Checked against the movement's wrapped entity; on denial the handler returns
            // silently, unlike the create command, which alerts.
            if (!m_AuthorisationService.IsAuthorised("action://ncts/arrival/create", m_ViewObject.WrappedEntity, false))
                return;

            m_EventAggregator.GetEvent<AddArrivalForCtcDeclarationEvent>().Publish(new AddArrivalForCtcDeclarationEventArgs
            {
                CtcDeclarationSummary = m_ViewObject.DeclarationSummary,
                MovementReferenceNumber = m_ViewObject.MovementReferenceNumber
            });
        }

        /// <summary>
        /// Runs three steps in order: authorisation, mandatory external references, then publishing
        /// the create event. A failed check alerts the user and stops. A publish exception is
        /// logged and rethrown to the caller.
        /// </summary>
        private void CreateCtcDeclarationCommandHandler(object obj)
        {
            Logger.Debug(x => x.Message("Received request to create CTC Declaration with Trader Reference Number:[{0}].", m_ViewObject.TraderReference));

            // A true result means permission was denied and the user has already been alerted.
            if (CheckIfAuthorisedAndAlertUser())
            {
                return;
            }

            var missingMandatoryReferenceCodes = GetMissingMandatoryExternalReferenceCodes();

            if (missingMandatoryReferenceCodes.Any())
            {
                m_MessageBoxService.Alert(Resources.MissingExternalReferencesCaption,
                                          FormatMissingCodesMessage(missingMandatoryReferenceCodes),
                                          Resources.MissingExternalReferencesForDeclarationExplanation);
                return;
            }

            try
            {
                Logger.Debug(x => x.Message("Publishing Event to create CTC Declaration task with Trader Reference Number:[{0}].", m_ViewObject.TraderReference));
                var eventArgs = new CreateCtcMovementTaskEventArgs
                             {
                                 MovementType = MovementSaveTypeEnum.CreateDeclaration,
                                 TraderReference = m_ViewObject.TraderReference
                             };
                m_EventAggregator.GetEvent<CreateCtcTaskEvent>().Publish(eventArgs);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to CreateCtcDeclaration").Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Returns the codes marked mandatory for transit movements minus those already on the
        /// movement. Except is a set difference, so duplicates collapse and matching is
        /// case-sensitive; mandatory {A, B, C} with B present gives [A, C].
        /// </summary>
        private IList<string> GetMissingMandatoryExternalReferenceCodes()
        {
            var codes =
                m_LookupService.Lookup(typeof(IExternalJobReferenceTypeLookup),
                    new SequoiaQuery("MandatoryForTransitMovements = true"))
                    .Cast<IExternalJobReferenceTypeLookup>().Select(m => m.Code).Except(
                        m_ViewObject.ExternalReferences.Select(x => x.Code));
            // Materialising once means the lookup query runs a single time, even though the caller
            // both tests and formats the result.
            return codes.ToList();

        }
        /// <summary>
        /// Empty or null gives an empty string, one code gives the singular sentence, and several
        /// are comma-joined: ["A", "C"] gives "External references A, C must be added to this
        /// transit movement."
        /// </summary>
        private string FormatMissingCodesMessage(IList<string> missingCodes)
        {
            if (missingCodes == null || missingCodes.Count == 0)
            {
                return string.Empty;
            }
            if (missingCodes.Count == 1)
            {
                return string.Format("External reference {0} must be added to this transit movement.", missingCodes[0]);
            }
            var codes = string.Join(", ", missingCodes);
            return string.Format("External references {0} must be added to this transit movement.", codes);
        }

        private void OpenDeclarationCommandHandler(object obj)
        {
            Logger.Debug(x => x.Message("Open declaration with Lrn: [{0}] and Trader Ref: [{1}] .", m_ViewObject.LocalReferenceNumber, m_ViewObject.TraderReference));
            m_EventAggregator.GetEvent<OpenCtcDeclarationEvent>().Publish(new OpenCtcDeclarationEventArgs
                                                                              {
                                                                                  TraderReference = m_ViewObject.TraderReference,
                                                                                  LocalReferenceNumber = m_ViewObject.LocalReferenceNumber
                                                                              });
        }

        private bool CheckIfAuthorisedAndAlertUser()
        {
            // Checked with no entity, unlike the arrival check, which passes the movement's
            // entity.
            if (!m_AuthorisationService.IsAuthorised("action://ncts/declaration/create", null, true))
            {
                m_MessageBoxService.Alert("Create Declaration",
                                          Resources.PermissionDeniedMainInstruction,
                                          Resources.PermissionDeniedMessage);
                return true;
            }
            return false;
        }

        #region Implementation of ICtcDeclarationTaskHostPresenter
        public string Title { get { return "Customs Departure"; } }

        public int DisplayOrder { get { return 10; } }

        /// <summary>
        /// The event handlers cast View to ISynchronizeInvoke, so the assigned view must implement
        /// it or the cast throws.
        /// </summary>
        public ICtcTaskHostView View { get; set; }

        /// <summary>
        /// Stores the movement and hosts the summary view when a declaration already exists,
        /// otherwise the create view.
        /// </summary>
        public void SetupPresenter(CtcMovementViewObject ctcMovementViewObject)
        {
            m_ViewObject = ctcMovementViewObject;
            if (m_ViewObject.DeclarationSummary != null)
            {
                SetupCtcDeclarationSummaryTaskView();
            }
            else
            {
                SetupCtcDeclarationTaskView();
            }
        }

        private void SetupCtcDeclarationSummaryTaskView()
        {
            // A fresh view is resolved from the container on each switch rather than reusing the
            // previous one.
            var hostedView = m_UnityContainer.Resolve<ICtcDeclarationSummaryTaskView>();
            hostedView.SetPresenter(this);
            // Bound to the summary object itself, which the save handler later updates in place.
            hostedView.SetBindingSource(m_ViewObject.DeclarationSummary);
            View.SetHostedControl(hostedView);
            m_HostedView = hostedView;
            m_SummaryViewShown = true;
        }

        private void SetupCtcDeclarationTaskView()
        {
            // The create view needs no binding source; SetPresenter binds its button to
            // CreateCtcDeclarationCommand.
            var hostedView = m_UnityContainer.Resolve<ICtcDeclarationTaskView>();
            hostedView.SetPresenter(this);
            m_HostedView = hostedView;
            View.SetHostedControl(hostedView);
            m_SummaryViewShown = false;
        }

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand CreateCtcDeclarationCommand { get; private set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand OpenDeclarationCommand { get; set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand ArriveDeclarationCommand { get; set; }

        /// <summary>
        /// Closes the hosted view so it unbinds its controls, then removes both subscriptions so
        /// deleted or saved events no longer reach this presenter.
        /// </summary>
        public void TearDown()
        {
            if (m_HostedView != null)
            {
                m_HostedView.HostClosed();
            }
            if (m_AfterCtcDeclarationSavedToken != null)
            {
                m_EventAggregator.GetEvent<AfterCtcDeclarationSavedEvent>().Unsubscribe(m_AfterCtcDeclarationSavedToken);
            }
            if (m_CtcDeclarationDeletedToken != null)
            {
                m_EventAggregator.GetEvent<CtcDeclarationDeletedEvent>().Unsubscribe(m_CtcDeclarationDeletedToken);
            }

        }

        /// <summary>
        /// Forwards to whichever view is hosted, which is only set once SetupPresenter has run.
        /// </summary>
        public void HideAddArrival()
        {
            m_HostedView.HideAddArrival();
        }

        /// <summary>
        /// GetCurrentMethod inside a static initializer yields this class as the declaring type, so
        /// the logger is named after the presenter.
        /// </summary>
        internal static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion

    }
}
