/*
 * Presenter for a single vehicle registration editor: it puts either a fresh entity or a copy of
 * an existing one into a view object bound to the view. It saves and deletes through the
 * transportation service client and announces the results on the event aggregator. The constructor
 * subscribes to the deletion event, builds the New/Save/Delete commands and hands itself to the
 * view; HostClosed removes that subscription. The m_Deleting flag links the delete paths to
 * HostClosing, so a view closed because its registration was deleted skips the unsaved-changes
 * prompt. A save passes view validation, then commit-level validation of the view object, before
 * the service call, and a duplicate fault is shown as a validation error.
 */
namespace CYRETIX.Sequoia.Client.Transportation.VehicleRegistration
{
    extern alias DomainEntities;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Interface.Events;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Client.Transportation.Events;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.TransportationService;
    using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;

    using Microsoft.Practices.Composite.Events;

    using Omu.ValueInjecter;
    using Sequoia = DomainEntities::CYRETIX.Sequoia.Common.Domain.Entities;
    using System;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using ContractFaults = DomainEntities::CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;

    public class VehicleRegistrationPresenter : IVehicleRegistrationPresenter, IStaticDataEditorPresenter
    {
        /// <summary>
        /// One logger per class, named from the declaring type found by reflection and shared by
        /// every instance.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IVehicleRegistrationView m_View;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly IMessageBoxService m_MessageBoxService;

        /// <summary>
        /// Set by NewEntity or OpenEntity; before either runs it is null, which CheckForChanges
        /// allows for.
        /// </summary>
        private VehicleRegistrationViewObject m_ViewObject;
        private readonly ITransportationServiceClient m_TransportationServiceClient;
        private SubscriptionToken m_VehicleRegistrationSubscriptionToken;
        /// <summary>
        /// Set only when the view is being closed because of a deletion, so HostClosing no longer
        /// asks about unsaved changes.
        /// </summary>
        private bool m_Deleting;

        public VehicleRegistrationPresenter(IVehicleRegistrationView view,
            IDomainEntitiesProvider domainEntitiesProvider, IEventAggregator eventAggregator,
            IServiceClientFactory serviceClientFactory, IValidationDialogService validationDialogService,
            IDelegateCommandFactory commandFactory, IMessageBoxService messageBoxService)
        {
            m_View = view;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EventAggregator = eventAggregator;
            m_ValidationDialogService = validationDialogService;
            m_CommandFactory = commandFactory;
            m_MessageBoxService = messageBoxService;

            // Obtained once and reused for every save and delete made by this presenter.
            m_TransportationServiceClient = serviceClientFactory.GetServiceClient<ITransportationServiceClient>();

            // Events are bound and commands created before SetPresenter, so the command properties
            // are already set when the view receives the presenter.
            BindEvents();

            CreateCommands();

            m_View.SetPresenter(this);
        }

        public void NewEntity()
        {
            var vehicleRegistration = m_DomainEntitiesProvider.CreateSequoiaEntity<Sequoia.Transportation.IVehicleRegistration>();

            m_ViewObject = new VehicleRegistrationViewObject(vehicleRegistration);

            // The dirty flag is cleared only after binding, so the blank entity does not trigger a
            // save prompt on close until the user edits it.
            m_View.SetBindingSource(m_ViewObject);

            m_ViewObject.IsDirty = false;
        }

        public void OpenEntity(object vehicleRegistration)
        {
            var registration = vehicleRegistration as Sequoia.Transportation.IVehicleRegistration;

            if (registration == null)
                throw new InvalidOperationException("Expected a vehicle registration object to be passed to OpenEntity");

            // A new entity with the same Id receives the passed registration's values through
            // InjectFrom, so edits in the view change this copy rather than the caller's object.
            var newVehicleRegistration = m_DomainEntitiesProvider.CreateSequoiaEntity<Sequoia.Transportation.IVehicleRegistration>(registration.Id);

            newVehicleRegistration.InjectFrom(registration);

            m_ViewObject = new VehicleRegistrationViewObject(newVehicleRegistration) { IsDirty = true };

            m_View.SetBindingSource(m_ViewObject);

            // Whatever the initializer set, the view object ends up clean once binding is done.
            m_ViewObject.IsDirty = false;
        }

        private void BindEvents()
        {
            m_VehicleRegistrationSubscriptionToken =
                m_EventAggregator.GetEvent<VehicleRegistrationDeletedEvent>().Subscribe(
                    VehicleRegistrationDeletedEventHandler);
        }

        /// <summary>
        /// The view closes only when the deleted Id matches the open entity. Deletions published by
        /// DeleteCommandHandler in this same presenter also arrive here, and that is how a
        /// successful delete closes its own view.
        /// </summary>
        private void VehicleRegistrationDeletedEventHandler(IEntityIdentifier identifier)
        {
            if (identifier.Id == m_ViewObject.WrappedEntity.Id)
            {
                m_Deleting = true;
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
            }
        }

        private void CreateCommands()
        {
            NewCommand = m_CommandFactory.CreateDelegateCommand<object>(NewCommandHandler);
            SaveCommand = m_CommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            DeleteCommand = m_CommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler);
        }

        private void NewCommandHandler(object obj)
        {
            NewEntity();
        }

        private void SaveCommandHandler(object obj)
        {
            DoSave();
        }

        /// <summary>
        /// Returns true only when both validation stages pass and the service call succeeds;
        /// CheckForChanges relies on this to decide whether a close may go ahead.
        /// </summary>
        private bool DoSave()
        {
            if (!m_View.Validate())
                return false;

            if (!Validate())
                return false;

            try
            {
                var savedRegistration = m_TransportationServiceClient.SaveVehicleRegistration(m_ViewObject.WrappedEntity);

                // The Id returned by the server is copied back, so later saves and deletes use it
                // and DeleteCommandHandler no longer treats the entity as unsaved (Guid.Empty).
                m_ViewObject.WrappedEntity.Id = savedRegistration.Id;

                m_EventAggregator.GetEvent<VehicleRegistrationAddedEvent>().Publish(
                    m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(savedRegistration));

                m_ViewObject.IsDirty = false;

                return true;
            }
            catch (FaultException<ContractFaults.DuplicateVehicleRegistrationFault>)
            {
                var message = new FailedValidationResult
                    {
                        ErrorMessage = Properties.Resources.VehicleRegistrationPresenterVehicleRegistrationAlreadyExistsErrorMessage,
                        ErrorType = FailedValidationType.Error
                    };


                // A duplicate registration is shown through the same dialog service as other
                // validation failures, and its result becomes the save result, as in Validate.
                var validationErrors = m_ValidationDialogService.CheckAndNotify(new[] { message});

                return validationErrors;
            }
            catch (Exception ex)
            {
                // Any other failure is logged and then rethrown unchanged to the caller.
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to Save Vehicle Registration").Exception(ex));

                throw;
            }
        }

        private bool Validate()
        {
            // Commit-type validation that runs up to the Error level; each error found is reported
            // to the dialog service as an Error-type failure.
            var validationContext = new ValidationContext()
                {
                    ValidationLevel = ValidationLevel.Error,
                    ValidationMode = ValidationMode.UpToSpecifiedLevel,
                    ValidationType = ValidationType.Commit
                };

           var validationErrors = m_ViewObject.Validate(validationContext, m_View);

            var failedValidationResults = validationErrors.Select(x => new FailedValidationResult { ErrorType = FailedValidationType.Error, ErrorMessage = x.ErrorMessage });

            var validationResult = m_ValidationDialogService.CheckAndNotify(failedValidationResults);

            return validationResult;           
        }

        private void DeleteCommandHandler(object obj)
        {
            // An Id of Guid.Empty means the entity was never saved, so there is nothing to delete
            // on the server: the view is simply closed, and m_Deleting prevents a save prompt.
            if (m_ViewObject.WrappedEntity.Id == Guid.Empty)
            {
                m_Deleting = true;

                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);

                return;
            }

            // The user confirms first; a DontDelete answer leaves everything untouched.
            var promptDeleteResult = m_MessageBoxService.PromptDelete(m_ViewObject.Registration);

            if (promptDeleteResult == PromptDeleteResult.DontDelete) return;

            var vehicleRegistrationIdentifer = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject.WrappedEntity);

            m_TransportationServiceClient.DeleteVehicleRegistration(vehicleRegistrationIdentifer);

            // Publishing after the service call reaches VehicleRegistrationDeletedEventHandler,
            // including this presenter's own, which closes the view.
            m_EventAggregator.GetEvent<VehicleRegistrationDeletedEvent>().Publish(vehicleRegistrationIdentifer);
        }

        /// <summary>
        /// Setting cancel to true keeps the host open; after a deletion it is left as passed in.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (!m_Deleting)
                cancel = CheckForChanges();
        }

        /// <summary>
        /// Returns true to cancel the close. For example, with a dirty view object, Save cancels
        /// only if DoSave fails, DontSave lets the close proceed, and Cancel keeps the view open. A
        /// clean or null view object, or any other prompt result, returns false.
        /// </summary>
        private bool CheckForChanges()
        {
            if (m_ViewObject != null && m_ViewObject.IsDirty)
            {
                var result = m_MessageBoxService.PromptSave();

                switch (result)
                {
                    case PromptSaveResult.DontSave:
                        return false;
                    case PromptSaveResult.Save:
                        return !DoSave();
                    case PromptSaveResult.Cancel:
                        return true;
                }
            }

            return false;
        }

        public void HostClosed()
        {
            // Removes the subscription made in BindEvents, so a closed presenter no longer reacts
            // to deletions.
            if (m_VehicleRegistrationSubscriptionToken != null)
                m_EventAggregator.GetEvent<VehicleRegistrationDeletedEvent>().Unsubscribe(
                    m_VehicleRegistrationSubscriptionToken);
        }

        public object View
        {
            get { return m_View; }
        }

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand NewCommand { get; private set; }

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand SaveCommand { get; private set; }

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand DeleteCommand { get; private set; }
    }
}
