/*
 * Hosts the editor for one NCTS transit movement: it loads the movement by trader reference on a
 * background worker, wraps it in a CtcMovementViewObject and hands that shared object to the view,
 * the page presenters, the place of loading and unloading controls, the transport country lookup
 * and three party controls. Saving checks authorisation, then validates in the view, in the entity
 * and on the server, and a successful save may close the view or lead on to a declaration or
 * arrival through published events. Aggregator events about notifications, status changes and
 * deletions are filtered by trader reference before they touch the view object. Open must run
 * before saving, deleting or retrying, and HostClosed tears down the child presenters and drops
 * every subscription made in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Ctc.CtcControls.PlaceOfAction;
using CYRETIX.Sequoia.Client.Ctc.Constants;
using CYRETIX.Sequoia.Client.Ctc.Enums;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Client.Ctc.LookupManagement;
using CYRETIX.Sequoia.Client.Ctc.Managers.NctsFallbackProfileManager;
using CYRETIX.Sequoia.Client.Ctc.Managers.PlaceOfAction;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Crm;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcService;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Entities = CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor
{
  public class CtcTransitMovementEditorHostPresenter : ICtcTransitMovementEditorHostPresenter, IBaseAsynchronousDataViewPresenter
  {
    /// <summary>
    /// One logger shared by all instances, named after the declaring type found through reflection.
    /// </summary>
    private static readonly ILoggingService Logger =
      new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    private readonly IUnityContainer m_UnityContainer;

    private readonly IMessageBoxService m_MessageBoxService;

    /// <summary>
    /// Filled by AddMovementPages once loading finishes and kept so HostClosed can pass the close
    /// on to each page.
    /// </summary>
    private IList<ICtcMovementEditorPagePresenter> m_PagePresenters;

    /// <summary>
    /// The movement being edited; it stays null until the background load completes, which is why
    /// every event handler returns early while it is null.
    /// </summary>
    private CtcMovementViewObject m_ViewObject;

    /// <summary>
    /// Set by Open to reload the same trader reference, so RetryCommand only works after Open has
    /// run.
    /// </summary>
    private Action m_RetryCommandAction;

    private readonly IPartyPresenterFactory m_PartyPresenterFactory;

    private readonly ICtcPartyLookupManager m_PartyLookupManager;

    private readonly ILookupBehaviour<CtcMovementViewObject> m_TransportCountryLookupHandler;

    private readonly ICtcPlaceOfActionPresenter m_PlaceOfLoadingPresenter;

    private readonly ICtcPlaceOfActionPresenter m_PlaceOfUnloadingPresenter;

    private readonly ISequoiaEntityLookupService m_LookupService;

    private readonly IValidationDialogService m_ValidationDialogService;

    private readonly IServiceClientFactory m_ServiceClientFactory;

    /// <summary>
    /// Backing field for the lazily created CtcServiceClient property below.
    /// </summary>
    private ICtcServiceClient m_CtcServiceClient;

    private readonly IEventAggregator m_EventAggregator;

    /// <summary>
    /// Each subscription token below is stored so that UnsubscribeFromEvents can release exactly
    /// the subscriptions made in BindEvents.
    /// </summary>
    private SubscriptionToken m_CreateCtcMovementTaskEventSubscriptionToken;

    private readonly ICtcPlaceOfActionManager m_CtcPlaceOfLoadingManager;

    private readonly ICtcPlaceOfActionManager m_CtcPlaceOfUnloadingManager;

    private SubscriptionToken m_CtcDeclarationNotificationToken;

    private SubscriptionToken m_UpdateCtcDeclarationStatusToken;

    private readonly IAddAccountToCrm m_AddAccountToCrm;

    private SubscriptionToken m_UpdateCtcArrivalStatusToken;

    private SubscriptionToken m_CtcUnlaodingRemarksUpdatedStatusToken;

    private SubscriptionToken m_CtcMovementStatusUpdatedEventToken;

    private readonly INctsFallbackProfileManager m_FallbackProfileManager;

    private SubscriptionToken m_CtcDeclarationDeletedToken;

    public ICommand RetryCommand { get; private set; }

    public ICommand SaveCommand { get; private set; }

    public ICommand DeleteCommand { get; private set; }

    public ICommand TransportCountryLookupCommand { get; private set; }

    public ICommand SetStatusCommand { get; private set; }

    public ICommand CheckValidFallbackChangeCommand { get; private set; }

    public ICtcTransitMovementEditorHostView View { get; }

    /// <summary>
    /// Creates the service client on first use and caches it, so later calls reuse the same client.
    /// </summary>
    private ICtcServiceClient CtcServiceClient
    {
      get
      {
        return m_CtcServiceClient ?? (m_CtcServiceClient = m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>());
      }
    }

    public CtcTransitMovementEditorHostPresenter(
      IMessageBoxService messageBoxService,
      IPartyPresenterFactory partyPresenterFactory,
      ICtcPartyLookupManager partyLookupManager,
      ILookupBehaviourFactory<CtcMovementViewObject> lookupBehaviourFactory,
      IDelegateCommandFactory delegateCommandFactory,
      ICtcTransitMovementEditorHostView view,
      ISequoiaEntityLookupService lookupService,
      IUnityContainer unityContainer,
      IValidationDialogService validationDialogService,
      IServiceClientFactory serviceClientFactory,
      IEventAggregator eventAggregator,
      IAddAccountToCrm addAccountToCrm,
      INctsFallbackProfileManager fallbackProfileManager)
    {
      m_PartyPresenterFactory = partyPresenterFactory;

      m_PartyLookupManager = partyLookupManager;

      m_MessageBoxService = messageBoxService;

      m_UnityContainer = unityContainer;

      m_ValidationDialogService = validationDialogService;

      m_ServiceClientFactory = serviceClientFactory;

      m_EventAggregator = eventAggregator;

      m_LookupService = lookupService;

      m_AddAccountToCrm = addAccountToCrm;

      m_FallbackProfileManager = fallbackProfileManager;

      // The place of loading and place of unloading each get their own presenter and manager,
      // resolved separately from the container.
      m_PlaceOfLoadingPresenter = unityContainer.Resolve<ICtcPlaceOfActionPresenter>();

      m_CtcPlaceOfLoadingManager = unityContainer.Resolve<ICtcPlaceOfActionManager>();

      m_PlaceOfUnloadingPresenter = unityContainer.Resolve<ICtcPlaceOfActionPresenter>();

      m_CtcPlaceOfUnloadingManager = unityContainer.Resolve<ICtcPlaceOfActionManager>();

      // The key built here is "ICountryLookup-TransportCountry"; it must be set before
      // CreateCommands, which reads LookupCommand from this handler.
      m_TransportCountryLookupHandler = lookupBehaviourFactory.Resolve(
        string.Format("{0}-TransportCountry", "ICountryLookup"));

      View = view;

      m_FallbackProfileManager.View = view;

      // Commands are built before SetPresenter hands this presenter to the view, so the view finds
      // them already in place.
      CreateCommands(delegateCommandFactory);

      // Subscriptions start in the constructor, before any movement is loaded, so each handler has
      // to cope with a null m_ViewObject.
      BindEvents();

      view.SetPresenter(this);
    }

    private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
    {
      // Save, delete and set-status are each created with an action identifier as the second
      // argument; retry is created without one.
      SaveCommand =
        delegateCommandFactory.CreateDelegateCommand<object>(
          SaveCommandHandler, "action://ncts/amendTransitMovement");

      DeleteCommand =
        delegateCommandFactory.CreateDelegateCommand<object>(
          DeleteCommandHandler, "action://ncts/deleteTransitMovement");

      RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);


      SetStatusCommand =
        delegateCommandFactory.CreateDelegateCommand<object>(
          SetStatusCommandHandler, "action://ncts/movement/setTransitStatus");

      // These two commands are not wrapped here; the presenter exposes the commands owned by the
      // lookup handler and the fallback profile manager.
      TransportCountryLookupCommand = m_TransportCountryLookupHandler.LookupCommand;

      CheckValidFallbackChangeCommand = m_FallbackProfileManager.CheckValidFallbackChangeCommand;
    }

    private void SetStatusCommandHandler(object obj)
    {
      // Publishes only the trader reference of the open movement; whoever handles the event
      // decides the new status.
      var ev = m_EventAggregator.GetEvent<ManuallyUpdateCtcMovementStatusEvent>();

      ev.Publish(m_ViewObject.TraderReference);
    }

    private void BindEvents()
    {
      // Seven events are subscribed here, one token each, and UnsubscribeFromEvents releases the
      // same seven.
      m_CreateCtcMovementTaskEventSubscriptionToken =
        m_EventAggregator.GetEvent<CreateCtcTaskEvent>()
          .Subscribe(CreateCtcMovementTaskEventEventHandler);

      m_CtcDeclarationNotificationToken =
        m_EventAggregator.GetEvent<CtcNotificationEvent>().Subscribe(CtcNotificationEventHandler);

      m_UpdateCtcDeclarationStatusToken =
        m_EventAggregator.GetEvent<UpdateCtcDeclarationStatusEvent>().Subscribe(UpdateCtcDeclarationStatusEventHandler);

      m_UpdateCtcArrivalStatusToken =
        m_EventAggregator.GetEvent<UpdateCtcArrivalStatusEvent>().Subscribe(UpdateCtcArrivalStatusEventHandler);

      m_CtcUnlaodingRemarksUpdatedStatusToken =
        m_EventAggregator.GetEvent<UpdateCtcUnloadingRemarksStatusEvent>()
          .Subscribe(UpdateCtcUnloadingRemarksStatusEventHandler);

      m_CtcMovementStatusUpdatedEventToken =
        m_EventAggregator.GetEvent<CtcMovementStatusUpdatedEvent>()
          .Subscribe(CtcMovementStatusUpdatedEventHandler);

      m_CtcDeclarationDeletedToken =
        m_EventAggregator.GetEvent<CtcDeclarationDeletedEvent>().Subscribe(CtcDeclarationDeletedEventHandler);
    }

    private void CtcDeclarationDeletedEventHandler(CtcDeclarationDeletedEventArgs eventArgs)
    {
      // A deletion event only matters once a movement is loaded and only for the same trader
      // reference, compared ignoring case.
      if (m_ViewObject == null)
      {
        return;
      }
      if (!eventArgs.TraderReference.Equals(m_ViewObject.TraderReference, StringComparison.OrdinalIgnoreCase))
      {
        return;
      }

      // After the declaration is deleted the local reference number becomes editable again,
      // undoing the lock set when a declaration was created or loaded.
      View.ToggleLrnControlReadOnly(false);
    }

    private void CtcMovementStatusUpdatedEventHandler(
      CtcMovementStatusUpdatedEventPayload movementStatusUpdatedEventPayload)
    {
      // Unlike the other handlers, the trader reference here is compared with != and so is
      // case-sensitive.
      if (m_ViewObject == null || m_ViewObject.TraderReference != movementStatusUpdatedEventPayload.TraderReference)
      {
        return;
      }

      // Status and status time are set inside View.SafeInvokeSync rather than directly on the view
      // object from the event's thread.
      View.SafeInvokeSync(
        () =>
          {
            m_ViewObject.Status = movementStatusUpdatedEventPayload.MovementStatus;
            m_ViewObject.StatusDateTime = movementStatusUpdatedEventPayload.MovementStatusDate;
          });
    }

    private void UpdateCtcUnloadingRemarksStatusEventHandler(UpdateCtcUnloadingRemarksStatusEventArgs eventArgs)
    {
      if (m_ViewObject == null)
      {
        return;
      }
      // The empty unloading remarks summary is created whenever a movement is loaded, before
      // checking whether the event belongs to this movement, so it can appear even when the event
      // is then ignored.
      if (m_ViewObject.UnloadingRemarksSummary == null)
      {
        m_ViewObject.UnloadingRemarksSummary = new CtcUnloadingRemarksSummaryViewObject(
          new AfterCtcUnloadingRemarksSavedEventArgs());
      }
      // Both the trader reference and the movement reference number must match, each compared
      // ignoring case.
      if (!eventArgs.TraderReference.Equals(m_ViewObject.TraderReference, StringComparison.OrdinalIgnoreCase)
          || !eventArgs.MovementReferenceNumber.Equals(
            m_ViewObject.MovementReferenceNumber, StringComparison.OrdinalIgnoreCase))
      {
        return;
      }

      View.SafeInvokeSync(
        () =>
          {
            m_ViewObject.Status = eventArgs.Status;
            m_ViewObject.StatusDateTime = eventArgs.StatusDate;
            // The summary text is the status, a space, and the status date in the culture's short
            // date and short time pattern.
            m_ViewObject.UnloadingRemarksSummary.Status = string.Format(
              "{0} {1:g}", eventArgs.Status, eventArgs.StatusDate);
          });
    }

    private void UpdateCtcArrivalStatusEventHandler(UpdateCtcArrivalStatusEventArgs eventArgs)
    {
      if (m_ViewObject == null)
      {
        return;
      }
      // The trader reference is compared ignoring case, while the movement reference number here
      // uses the default string Equals and so must match case exactly.
      if (!eventArgs.TraderReference.Equals(m_ViewObject.TraderReference, StringComparison.OrdinalIgnoreCase)
          || !eventArgs.MovementReferenceNumber.Equals(m_ViewObject.MovementReferenceNumber))
      {
        return;
      }
      // An arrival summary is created on demand, but only after the event is known to belong to
      // this movement, so the status text below always has a target.
      if (m_ViewObject.ArrivalSummary == null)
      {
        m_ViewObject.ArrivalSummary = new CtcArrivalSummaryViewObject(new CtcArrivalSummary());
      }

      View.SafeInvokeSync(
        () =>
          {
            m_ViewObject.Status = eventArgs.Status;

            m_ViewObject.StatusDateTime = eventArgs.StatusDate;

            m_ViewObject.ArrivalSummary.Status = string.Format("{0} {1:g}", eventArgs.Status, eventArgs.StatusDate);
          });
    }

    private void UpdateCtcDeclarationStatusEventHandler(UpdateCtcDeclarationStatusEventArgs eventArgs)
    {
      if (m_ViewObject == null)
      {
        return;
      }
      // Matching is by trader reference ignoring case and by local reference number exactly; the
      // movement reference number plays no part here.
      if (!eventArgs.TraderReference.Equals(m_ViewObject.TraderReference, StringComparison.OrdinalIgnoreCase)
          || !eventArgs.LocalReferenceNumber.Equals(m_ViewObject.LocalReferenceNumber))
      {
        return;
      }

      View.SafeInvokeSync(
        () =>
        {
          m_ViewObject.Status = eventArgs.Status;
          m_ViewObject.StatusDateTime = eventArgs.StatusDate;
          // Status and time are always applied to the movement, while the summary is only updated
          // if the movement already has a declaration.
          if (m_ViewObject.DeclarationSummary != null)
          {
            m_ViewObject.DeclarationSummary.Status = string.Format("{0} {1:g}", eventArgs.Status, eventArgs.StatusDate);
            m_ViewObject.DeclarationSummary.StatusCode = eventArgs.StatusCode;
          }
        });
    }

    private void CreateCtcMovementTaskEventEventHandler(CreateCtcMovementTaskEventArgs createCtcMovementTaskEventArgs)
    {
      // Handles requests to create a declaration, arrival or unloading remarks: the movement is
      // saved first and the follow-on event is published only if that save succeeds.
      Logger.Debug(x => x.Message("Revieved {0} event. ", "CreateCtcTaskEvent"));
      if (m_ViewObject == null)
      {
        return;
      }
      if (!createCtcMovementTaskEventArgs.TraderReference.Equals(
        m_ViewObject.TraderReference, StringComparison.OrdinalIgnoreCase))
      {
        Logger.Debug(
          x =>
          x.Message(
            "Event args Treder Reference [{0}] does not match the Trader Reference [{1}] of the open Movement editor.",
            createCtcMovementTaskEventArgs.TraderReference, m_ViewObject.TraderReference));

        return;
      }

      // The validation context is chosen by movement type, and an unknown type throws before
      // anything is saved.
      if (!DoSave(GetMovmentTasksValidationContext(createCtcMovementTaskEventArgs.MovementType)))
      {
        return;
      }
      // Arrival requests publish the wrapped entity and stop, leaving the local reference number
      // control as it is.
      if (createCtcMovementTaskEventArgs.MovementType == MovementSaveTypeEnum.CreateArrival)
      {
        ProcessArrival();
        return;
      }

      // Any other type that got past the context lookup, which means declaration or unloading
      // remarks, publishes the whole view object and then locks the local reference number.
      var declarationEventArgs = new CreateNewCtcDeclarationEventArgs
                                   {
                                     CtcMovement = m_ViewObject
                                   };
      m_EventAggregator.GetEvent<CreateNewCtcDeclarationEvent>().Publish(declarationEventArgs);
      View.ToggleLrnControlReadOnly(true);
    }

    private void ProcessArrival()
    {
      // The arrival event carries the underlying entity, not the view object that the declaration
      // path passes.
      var eventArgs =
        new CreateNewCtcArrivalEventArgs { CtcMovement = m_ViewObject.WrappedEntity };
      m_EventAggregator.GetEvent<CreateNewCtcArrivalEvent>().Publish(eventArgs);
    }

    private void CtcNotificationEventHandler(CtcNotificationEventArgs eventArgs)
    {
      if (m_ViewObject == null)
      {
        return;
      }
      if (!eventArgs.TraderReference.Equals(m_ViewObject.TraderReference, StringComparison.OrdinalIgnoreCase))
      {
        return;
      }

      // The notification's status code is looked up to find which stage it belongs to; an unknown
      // code means the notification is ignored.
      var ctcStatus = m_LookupService.GetSingleLookup<Entities.Lookup.ICtcStatusLookup>(
        "Code={0}", eventArgs.StatusCode);

      if (ctcStatus == null)
      {
        return;
      }

      // The flags are checked in this order, so a status marked as both declaration and arrival is
      // handled as a departure.
      if (ctcStatus.IsDeclaration || ctcStatus.IsPresentation)
      {
        UpdateMovementWhenStatusIndicatesDeparture(eventArgs);
      }
      else if (ctcStatus.IsArrival)
      {
        UpdateMovementWhenStatusIndicatesArrival(eventArgs);
      }
      else if (ctcStatus.IsUnloading)
      {
        UpdateMovementWhenStatusIndicatesUnloadingRemarks(eventArgs);
      }
    }

    private void UpdateMovementWhenStatusIndicatesUnloadingRemarks(CtcNotificationEventArgs eventArgs)
    {
      // Unloading remarks notifications are only applied when the movement already has an
      // unloading remarks summary; none is created here.
      if (m_ViewObject.UnloadingRemarksSummary == null)
      {
        return;
      }
      View.SafeInvokeSync(
        () =>
          {
            m_ViewObject.Status = eventArgs.Status;
            // The notification time is the UTC value from the event, stored and formatted without
            // conversion.
            m_ViewObject.StatusDateTime = eventArgs.StatusDateTimeUtc;
            m_ViewObject.UnloadingRemarksSummary.MovementReferenceNumber = eventArgs.MovementReferenceNumber;
            m_ViewObject.UnloadingRemarksSummary.Status = string.Format(
              "{0} {1:g}", eventArgs.Status, eventArgs.StatusDateTimeUtc);
          });
    }

    private void UpdateMovementWhenStatusIndicatesArrival(CtcNotificationEventArgs eventArgs)
    {

      // As with unloading remarks, a missing arrival summary means the notification is dropped.
      if (m_ViewObject.ArrivalSummary == null)
      {
        return;
      }
      View.SafeInvokeSync(
        () =>
          {
            m_ViewObject.Status = eventArgs.Status;
            m_ViewObject.StatusDateTime = eventArgs.StatusDateTimeUtc;
            m_ViewObject.ArrivalSummary.MovementReferenceNumber = eventArgs.MovementReferenceNumber;
            m_ViewObject.ArrivalSummary.Status = string.Format(
              "{0} {1:g}", eventArgs.Status, eventArgs.StatusDateTimeUtc);
            m_ViewObject.ArrivalSummary.StatusCode = eventArgs.StatusCode;
          });
    }

    private void UpdateMovementWhenStatusIndicatesDeparture(CtcNotificationEventArgs eventArgs)
    {
      // The notification must match the declaration by local reference number or by movement
      // reference number, so one arriving before the movement reference number is known can still
      // match on the local number.
      if (m_ViewObject.DeclarationSummary != null &&
          (eventArgs.LocalReferenceNumber == m_ViewObject.DeclarationSummary?.LocalReferenceNumber
           || eventArgs.MovementReferenceNumber == m_ViewObject.DeclarationSummary?.MovementReferenceNumber))
      {
        View.SafeInvokeSync(
          () =>
            {
              // An empty movement reference number in the notification never clears a value
              // already held by the movement or the summary.
              if (!string.IsNullOrEmpty(eventArgs.MovementReferenceNumber))
              {
                m_ViewObject.MovementReferenceNumber = eventArgs.MovementReferenceNumber;
              }
              m_ViewObject.Status = eventArgs.Status;
              m_ViewObject.StatusDateTime = eventArgs.StatusDateTimeUtc;
              if (!string.IsNullOrEmpty(eventArgs.MovementReferenceNumber))
              {
                m_ViewObject.DeclarationSummary.MovementReferenceNumber = eventArgs.MovementReferenceNumber;
              }
              m_ViewObject.DeclarationSummary.Status = string.Format(
                "{0} {1:g}", eventArgs.Status, eventArgs.StatusDateTimeUtc);
              m_ViewObject.DeclarationSummary.StatusCode = eventArgs.StatusCode;
            });
      }
    }

    /// <summary>
    /// The three supported movement types all get the same commit context at error level, which
    /// matches the one SetMovementValidationContext builds for a plain save.
    /// </summary>
    private ValidationContext GetMovmentTasksValidationContext(MovementSaveTypeEnum movementType)
    {
      Logger.Debug(x => x.Message("About to set the validation context for the movement type [{0}]", movementType));
      switch (movementType)
      {
        case MovementSaveTypeEnum.CreateDeclaration:
          return new ValidationContext
                   {
                     ValidationType = ValidationType.Commit,
                     ValidationMode = ValidationMode.UpToSpecifiedLevel,
                     ValidationLevel = ValidationLevel.Error
                   };
        case MovementSaveTypeEnum.CreateArrival:
          return new ValidationContext
                   {
                     ValidationType = ValidationType.Commit,
                     ValidationMode = ValidationMode.UpToSpecifiedLevel,
                     ValidationLevel = ValidationLevel.Error
                   };
        case MovementSaveTypeEnum.CreateUnloadingRemarks:
          return new ValidationContext
                   {
                     ValidationType = ValidationType.Commit,
                     ValidationMode = ValidationMode.UpToSpecifiedLevel,
                     ValidationLevel = ValidationLevel.Error
                   };
        default:
          // Any other value of the enum ends here, and the exception escapes the event handler
          // that asked for it.
          throw new InvalidOperationException("Unable to determine movement type to create");
      }
    }

    private void UnsubscribeFromEvents()
    {
      // Each token is checked for null before unsubscribing, so this copes with a subscription
      // that was never made.
      if (m_CreateCtcMovementTaskEventSubscriptionToken != null)
      {
        m_EventAggregator.GetEvent<CreateCtcTaskEvent>()
          .Unsubscribe(m_CreateCtcMovementTaskEventSubscriptionToken);
      }
      if (m_CtcDeclarationNotificationToken != null)
      {
        m_EventAggregator.GetEvent<CtcNotificationEvent>().Unsubscribe(m_CtcDeclarationNotificationToken);
      }
      if (m_UpdateCtcDeclarationStatusToken != null)
      {
        m_EventAggregator.GetEvent<UpdateCtcDeclarationStatusEvent>().Unsubscribe(m_UpdateCtcDeclarationStatusToken);
      }
      if (m_UpdateCtcArrivalStatusToken != null)
      {
        m_EventAggregator.GetEvent<UpdateCtcArrivalStatusEvent>().Unsubscribe(m_UpdateCtcArrivalStatusToken);
      }
      if (m_CtcUnlaodingRemarksUpdatedStatusToken != null)
      {
        m_EventAggregator.GetEvent<UpdateCtcUnloadingRemarksStatusEvent>()
          .Unsubscribe(m_CtcUnlaodingRemarksUpdatedStatusToken);
      }
      if (m_CtcMovementStatusUpdatedEventToken != null)
      {
        m_EventAggregator.GetEvent<CtcMovementStatusUpdatedEvent>().Unsubscribe(m_CtcMovementStatusUpdatedEventToken);
      }
      if (m_CtcDeclarationDeletedToken != null)
      {
        m_EventAggregator.GetEvent<CtcDeclarationDeletedEvent>().Unsubscribe(m_CtcDeclarationDeletedToken);
      }
    }

    private void RetryCommandHandler(object obj)
    {
      // Calls the reload action stored by Open; before Open it is null.
      m_RetryCommandAction();
    }

    private void DeleteCommandHandler(object obj)
    {
      CheckMovementStatusAndProcessDelete();
    }

    private void CheckMovementStatusAndProcessDelete()
    {
      // A movement with a declaration summary can only be deleted when its declaration status
      // allows it; one without a declaration just needs the user's confirmation.
      if (m_ViewObject.DeclarationSummary != null)
      {
        try
        {
          HandleDeletionForMovementWithTheDeclaration();
        }
        catch (Exception ex)
        {
          // Failures in the status lookup or the delete prompt are logged here; the user sees no
          // alert from this catch.
          Logger.Error(
            x => x.Message("An unexpected exception occurred when invoking m_CtcServiceClient.CancelCtcMovement for TraderReference:{0}", m_ViewObject.TraderReference).Exception(ex));
        }
      }
      else
      {
        HandleDeletionForMovementWithoutDeclaration();  
      }
    }

    private void HandleDeletionForMovementWithoutDeclaration()
    {
        if (ConfirmDelete())
        {
          ProcessDelete();
        }
    }

    private void HandleDeletionForMovementWithTheDeclaration()
    {
      // The declaration's status code is looked up, and both a missing lookup and a status without
      // CanDeleteMovement lead to the alert instead of the prompt.
      var ctcStatus = m_LookupService.GetSingleLookup<Entities.Lookup.ICtcStatusLookup>(
        "Code={0}", m_ViewObject.DeclarationSummary.StatusCode);
      if (ctcStatus != null && ctcStatus.CanDeleteMovement)
      {
        if (ConfirmDelete())
        {
          ProcessDelete();
        }
      }
      else
      {
        AlertUserStatusPreventsDeletion();
      }
    }

    private void AlertUserStatusPreventsDeletion()
    {
      m_MessageBoxService.Alert(
        Resources.DeleteCtcMovementMessageCaption,
        Resources.DeleteCtcMovementMessageInstruction,
        Resources.DeleteCtcMovementMessageExplanation);
    }

    private void ProcessDelete()
    {
      try
      {
        // This call goes through the m_CtcServiceClient field directly rather than the lazily
        // created CtcServiceClient property.
        m_CtcServiceClient.CancelCtcMovement(m_ViewObject.TraderReference);

        // Clearing the dirty flag before closing keeps HostClosing from prompting to save a
        // movement that has just been cancelled.
        m_ViewObject.IsDirty = false;
        m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
      }
      catch (Exception ex)
      {
        Logger.Error(
          x => x.Message("An unexpected exception occurred when invoking m_CtcServiceClient.CancelCtcMovement for TraderReference:{0}", m_ViewObject.TraderReference).Exception(ex));
        // On failure the user is alerted and the editor stays open with its current data.
        m_MessageBoxService.Alert(
          Resources.CtcTransitMovementEditorHostPresenterDeleteMovementFailedCaption,
          Resources.CtcTransitMovementEditorHostPresenterDeleteMovementFailedMessage,
          Resources.CtcTransitMovementEditorHostPresenterDeleteMovementFailedDetail);
      }
    }

    private bool ConfirmDelete()
    {
      // Only an explicit Yes confirms; No and any other result returned by the prompt both count
      // as a refusal.
      var result = m_MessageBoxService.PromptDelete("this transit movement");
      switch (result)
      {
        case PromptDeleteResult.Yes:
          return true;
        case PromptDeleteResult.No:
          return false;
      }

      return false;
    }

    private void SaveCommandHandler(object obj)
    {
      // The view is closed only when the save succeeds; on any failure it stays open with the
      // user's changes.
      if (!DoSave(SetMovementValidationContext()))
      {
        return;
      }
      m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
    }

    /// <summary>
    /// Commit validation that reports problems up to error level; the same settings are used when
    /// saving and when saving on close.
    /// </summary>
    private static ValidationContext SetMovementValidationContext()
    {

      return new ValidationContext
      {
        ValidationLevel = ValidationLevel.Error,
        ValidationMode = ValidationMode.UpToSpecifiedLevel,
        ValidationType = ValidationType.Commit
      };
    }

    /// <summary>
    /// Steps run in order and the first failure stops the rest: authorisation for amending a
    /// transit movement, the view's own validation, entity validation, then the server update.
    /// </summary>
    private bool DoSave(ValidationContext context)
    {
      var authorisationService = m_UnityContainer.Resolve<IAuthorisationService>();
      if (!authorisationService.IsAuthorised(
        "action://ncts/amendTransitMovement", null))
      {
        return false;
      }

      if (!View.Validate())
      {
        return false;
      }
      if (! ValidateInput(context))
      {
        return false;
      }

      try
      {
        // The goods view objects are unwrapped so that the server receives plain entities
        // alongside the movement.
        var associatedEntities =
          m_ViewObject.AssociatedEntities.Select(x => x.WrappedEntity).ToList();

        CtcServiceClient.UpdateMovement(m_ViewObject.WrappedEntity, associatedEntities);

        // The flag is cleared only after the server call returns, so a failed save leaves the
        // movement marked as changed.
        m_ViewObject.IsDirty = false;
      }

      catch (FaultException<CtcMovementValidationFault> ex)
      {
        // A server validation fault is shown as a list of errors and the save reports failure
        // without logging.
        DisplayValidationErrors(ex);
        return false;
      }

      catch (Exception ex)
      {
        Logger.Error(
          x =>
          x.Message("An unexpected exception occurred when saving an NCTS CTC Movement").Exception(
            ex));

        // Any other exception is logged and shown as a generic error, and the save reports
        // failure.
        m_MessageBoxService.Alert(
          "Save NCTS Transit Movement",
          "An unexpected error occurred",
          "An unexpected error occurred when trying to save an NCTS CTC movement. If this problem persists, please contact the CYRETIX Helpdesk",
          DialogIcon.Error);
        return false;
      }
      return true;
    }

    private void DisplayValidationErrors(FaultException<CtcMovementValidationFault> ex)
    {
      // Each message string from the fault becomes one error-level result for the validation
      // dialog.
      var failedValidations =
        ex.Detail.ValidationErrors.Select(
          validationResult =>
          new FailedValidationResult { ErrorMessage = validationResult, ErrorType = FailedValidationType.Error }).
          Cast<IFailedValidationResult>().ToList();
      m_ValidationDialogService.CheckAndNotify(failedValidations, "Cannot save NCTS movement");
    }

    private bool ValidateInput(ValidationContext context)
    {
      // A fallback movement without an authorisation number is checked only for that, and the
      // entity's own validation is not run.
      if (m_ViewObject.IsFallbackProcedure && string.IsNullOrEmpty(m_ViewObject.AuthorisationNumber))
      {
        return ValidateFallback();
      }
      var validationErrors = m_ViewObject.WrappedEntity.Validate(context).Select(
        validationError =>
        new FailedValidationResult { ErrorMessage = validationError.ErrorMessage, ErrorType = FailedValidationType.Error }).
        Cast<IFailedValidationResult>().ToList();
      // With no errors the input passes; otherwise the result of the dialog service's
      // CheckAndNotify decides whether the save goes on.
      return !validationErrors.Any() ||
             m_ValidationDialogService.CheckAndNotify(validationErrors, "Cannot Create Declaration");
    }

    private bool ValidateFallback()
    {
      // The list always holds exactly one error, so Any is always true here and the result is
      // whatever CheckAndNotify returns.
      var validationErrors = new List<IFailedValidationResult>
                               {
                                 new FailedValidationResult
                                   {
                                     ErrorMessage = Resources.BusinessContinutityAuthorisationNumberReuqiredInFallbackErrorMessage,
                                     ErrorType = FailedValidationType.Error
                                   }
                               };

      return !validationErrors.Any() ||
             m_ValidationDialogService.CheckAndNotify(validationErrors, Resources.ValidationDialogServiceCannotSaveChangesCaption);
    }

    public void Open(string traderReference)
    {
      // The reload is stored before starting so that the error view's Retry button can repeat the
      // same load.
      m_RetryCommandAction = () => SetupPresenterAsync(traderReference);

      SetupPresenterAsync(traderReference);
    }

    private void SetupPresenterAsync(string traderReference)
    {
      // The first delegate runs on the worker and builds the view object; the second receives the
      // result or error and wires up the view.
      var bw =
        new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
          (obj, e) =>
            {
              var movementInformation = CtcServiceClient.GetCtcMovement(traderReference);

              // The fallback profiles are cached during the background load, before the fallback
              // manager is given the view object on completion.
              m_FallbackProfileManager.CacheNctsFallbackProfilesOnLoad();

              // A movement that comes back with an empty id is created locally first, and the new
              // id is written onto the loaded entity before it is wrapped.
              if (movementInformation.CtcMovement.Id == Guid.Empty)
              {
                movementInformation.CtcMovement.Id = CtcServiceClient.CreateMovementLocally(traderReference);
              }

              var viewObject =
                new CtcMovementViewObject(movementInformation.CtcMovement);

              if (movementInformation.CtcDeclarationSummaries != null
                  && movementInformation.CtcDeclarationSummaries.Any())
              {
                // Only the first declaration, arrival and unloading remarks summary of each list
                // is used; null or empty lists leave that summary null.
                viewObject.DeclarationSummary =
                  new CtcDeclarationSummaryViewObject(movementInformation.CtcDeclarationSummaries[0]);
              }

              if (movementInformation.CtcArrivalSummaries != null
                  && movementInformation.CtcArrivalSummaries.Any())
              {
                viewObject.ArrivalSummary =
                  new CtcArrivalSummaryViewObject(movementInformation.CtcArrivalSummaries[0]);
              }

              if (movementInformation.CtcUnloadingRemarksSummaries != null
                  && movementInformation.CtcUnloadingRemarksSummaries.Any())
              {
                viewObject.UnloadingRemarksSummary =
                  new CtcUnloadingRemarksSummaryViewObject(movementInformation.CtcUnloadingRemarksSummaries[0]);
              }

                // Each associated entity is wrapped as a goods view object, which DoSave later
                // unwraps again for the update.
                if (movementInformation.AssociatedEntities != null)
              {
                foreach (var associatedEntity in movementInformation.AssociatedEntities)
                {
                  viewObject.AssociatedEntities.Add(new CtcMovementGoodsViewObject(associatedEntity));
                }
              }

              //Setup External References
              if (movementInformation.CtcMovement.ExternalReferences != null)
              {
                foreach (var reference in movementInformation.CtcMovement.ExternalReferences)
                {
                  viewObject.AddExternalReference(new CtcMovementExternalReferencesViewObject(reference));
                }
              }
					
              // Transport types are looked up on the worker so that the lookup call stays off the
              // completion handler.
              SetupTransportTypes(viewObject);
              e.Result = viewObject;
            },
          (obj, e) =>
            {
              try
              {
                // A worker failure shows the error view with Retry and skips every setup step
                // below.
                if (e.Error != null)
                {
                  ShowErrorView(e.Error);
                  return;
                }

                // The view object is stored before anything else uses it, because the managers,
                // pages and party controls below all read m_ViewObject.
                m_ViewObject = (CtcMovementViewObject) e.Result;
                m_FallbackProfileManager.SetViewObject(m_ViewObject);

                View.SetBindingSource(m_ViewObject);
                if (m_ViewObject.MovementType == CtcMovementType.Fallback)
                {
                  View.ShowFallbackOption();
                }

              // A movement with any finalised time is shown as finalised.
              var movementFinalised = m_ViewObject.FinalisedDateTime.HasValue;
              View.ToggleMovementFinalised(movementFinalised);
              // Pages are set up before the place of action controls, each page receiving the same
              // shared view object.
              AddMovementPages();
                m_PlaceOfLoadingPresenter.SetViewObject(
                  m_ViewObject.PlaceOfLoading, "Place of loading");
                m_CtcPlaceOfLoadingManager.SetViewObject(m_ViewObject.PlaceOfLoading);
              View.SetPlaceOfLoadingControl(m_PlaceOfLoadingPresenter.View);
                m_PlaceOfUnloadingPresenter.SetViewObject(
                  m_ViewObject.PlaceOfUnloading, "Place of unloading");
                m_CtcPlaceOfUnloadingManager.SetViewObject(m_ViewObject.PlaceOfUnloading);
              View.SetPlaceOfUnloadingControl(m_PlaceOfUnloadingPresenter.View);

              m_TransportCountryLookupHandler.SetViewObject(m_ViewObject);

              SetupParties();
              // The local reference number is locked only when a declaration with a real id exists
              // and a local reference number is filled in.
              if (m_ViewObject.DeclarationSummary != null
                  && m_ViewObject.DeclarationSummary.DeclarationId != Guid.Empty
                  && !string.IsNullOrEmpty(m_ViewObject.LocalReferenceNumber))
              {
                View.ToggleLrnControlReadOnly(true);
              }

                // Setup steps may change the view object, so the dirty flag is reset last;
                // HostClosing then prompts only for changes the user makes afterwards.
                m_ViewObject.IsDirty = false;
                View.IsBusy = false;
              }
              catch (Exception ex)
              {
                // A failure while wiring up the view is logged and then shown through
                // ShowErrorView, which logs it again.
                Logger.Error(
                  x =>
                  x.Message(
                    "An unexpected exception occured when setting up the CTC Movement Editor Host View").Exception(
                      ex));
                ShowErrorView(ex);
              }
            });

      View.IsBusy = true;
      bw.RunWorkerAsync();
    }

    private void ShowErrorView(Exception ex)
    {
      Logger.Error(
        x => x.Message("An unexpected exception occured when attempting to retrieve CTC Movement for CTC Movement Editor Host View").Exception(ex));

      // The error view offers Retry, which is wired to RetryCommand and so reruns the stored load.
      View.ShowError(
        ErrorCodes.CtcMovementBuildError, 
        Resources.CtcTransitMovementEditorHostPresenterOpenErrorActivityName,
        Resources.CtcTransitMovementEditorHostPresenterOpenErrorDetail,
        "Retry");
    }

    private void SetupTransportTypes(CtcMovementViewObject viewObject)
    {
      // Fetches every means of transport type whose ValidFrom is on or before today's local date,
      // formatted with the default DateTime conversion.
      var allTransportTypes = m_LookupService.Lookup(
        typeof(Entities.Lookup.IMeansOfTransportTypeLookup),
        new SequoiaQuery(string.Format("ValidFrom <= '{0}'", DateTime.Now.Date)))
        .Cast<Entities.Lookup.IMeansOfTransportTypeLookup>().ToList();
      viewObject.SetupTransportTypes(allTransportTypes);
    }

    private void SetupParties()
    {
      // All three party controls share one account lookup command and the same callback that adds
      // the party to CRM; only the party and the caption differ.
      var customerPartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(
        m_ViewObject.Customer, Resources.CustomerPartiesControlCaption, "", false,
          partyViewObject => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));
      customerPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
      View.SetCustomerControl(customerPartyPresenter.View);

      var consignorPartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(
        m_ViewObject.Consignor, Resources.ConsignorPartiesControlCaption, "", false,
          partyViewObject => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));
      consignorPartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
      View.SetConsignorControl(consignorPartyPresenter.View);

      var consigneePartyPresenter = m_PartyPresenterFactory.CreatePartyPresenter(
        m_ViewObject.Consignee, Resources.ConsigneePartiesControlCaption, "", false,
          partyViewObject => m_AddAccountToCrm.AddAccountToCrm(partyViewObject));
      consigneePartyPresenter.LookupAccountCommand = m_PartyLookupManager.LookupAccountCommand;
      View.SetConsigneeControl(consigneePartyPresenter.View);
    }

    private void AddMovementPages()
    {
      // Every registered page presenter is resolved, ordered by ascending Order, and given the
      // view object before the view adds them in that order.
      m_PagePresenters =
        m_UnityContainer.ResolveAll<ICtcMovementEditorPagePresenter>().OrderBy(x => x.Order).ToList();

      foreach (var pagePresenter in m_PagePresenters)
      {
        pagePresenter.SetupPage(m_ViewObject);
      }

      View.AddMovementPages(m_PagePresenters);
    }

    public void HostClosing(ref bool cancel)
    {
      //Cancel the close if the data is dirty and they have selected
      if (m_ViewObject?.IsDirty ?? false)
      {
        PromptUserToSaveAndProcess(out cancel);
      }
    }

    private void PromptUserToSaveAndProcess(out bool cancel)
    {
      // No closes without saving, Cancel keeps the editor open, and any other result falls through
      // to a save.
      var result = m_MessageBoxService.PromptSave();

      switch (result)
      {
        case PromptSaveResult.No:
          cancel = false;
          return;

        case PromptSaveResult.Cancel:
          cancel = true;
          return;
      }

      SaveAndCloseRelatedEditors(out cancel);
    }

    private void SaveAndCloseRelatedEditors(out bool cancel)
    {
      //Save the amendments to the movement
      if (!DoSave(SetMovementValidationContext()))
      {
        cancel = true;
        return;
      }

      cancel = false;
    }

    public void HostClosed()
    {
      // Pages exist only if loading got that far, so the list may still be null here.
      if (m_PagePresenters != null)
      {
        foreach(var presenter in m_PagePresenters)
        {
          presenter?.HostClosed();
        }
      }
      m_PlaceOfLoadingPresenter?.HostClosed();
      m_PlaceOfUnloadingPresenter?.HostClosed();

      // The place of action managers and the fallback profile manager are torn down before the
      // event subscriptions are released.
      m_CtcPlaceOfLoadingManager?.TearDown();
      m_CtcPlaceOfUnloadingManager?.TearDown();

      m_FallbackProfileManager?.TearDown();

      // Unsubscribing last ensures no aggregator event reaches this presenter after its child
      // controls are gone.
      UnsubscribeFromEvents();
    }
  }
}
