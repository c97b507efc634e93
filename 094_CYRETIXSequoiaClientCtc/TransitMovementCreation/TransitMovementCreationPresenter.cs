/*
 * Runs the modal dialog that creates a new CTC transit movement. ShowDialog binds the view to the
 * presenter's view object and opens it through the modal dialog service. The view's Create button
 * runs CreateNewTransitMovementCommand, which validates the view and then the view object, builds
 * an ICtcMovement from the entered values and sends it to the CTC service client. On success the
 * server's movement is kept as the dialog output and AcceptCommand runs. If the dialog ends with
 * OK, ShowDialog publishes OpenCtcMovementEvent with the movement's trader reference. A validation
 * fault from the service is shown in the validation dialog, and any other exception is logged and
 * alerted; in both cases AcceptCommand is not run.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcService;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using System.Linq;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementCreation
{
    public class TransitMovementCreationPresenter : ITransitMovementCreationPresenter, IModalDialogPresenter
    {
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Created once in the constructor and rebound on every ShowDialog, so a reused presenter
        /// shows the values entered last time.
        /// </summary>
        private TransitMovementCreationViewObject m_ViewObject = null;
        private readonly ICtcServiceClient m_CtcServiceClient;
        /// <summary>
        /// Stays null until a CreateMovement call succeeds, and then holds the movement returned by
        /// the server rather than the one built locally.
        /// </summary>
        private ICtcMovement m_CtcMovement;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService
           (System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        protected IUnityContainer Container { get; private set; }
        protected ITransitMovementCreationView View { get; private set; }
        object IModalDialogPresenter.View
        {
            get { return View; }
        }
        public IRegionManager RegionManager { get; set; }

        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }

        public ICommand CreateNewTransitMovementCommand { get; private set; }

         protected IEventAggregator EventAggregator { get; private set; }
        protected IModalDialogService ModalDialogService { get; private set; }
        protected IEventPublicationService EventPublicationService { get; private set; }
        protected IMessageBoxService  MessageBoxService { get; private set; }

        public TransitMovementCreationPresenter(IUnityContainer container, ITransitMovementCreationView view,
                                                IEventAggregator eventAggregator, 
                                                IModalDialogService modalDialogService, IEventPublicationService eventPublicationService,
                                                IMessageBoxService messageBoxService, IValidationDialogService validationDialogService, 
                                                IRegionManager regionManager, IServiceClientFactory serviceClientFactory,
                                                IDomainEntitiesProvider domainEntitiesProvider)
        {
            RegionManager = regionManager;
            Container = container;
            EventAggregator = eventAggregator;
            ModalDialogService = modalDialogService;
            EventPublicationService = eventPublicationService;
            MessageBoxService = messageBoxService;
            m_ValidationDialogService = validationDialogService;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;

            View = view;
            // Commands must exist before the view gets its presenter. The view's SetPresenter
            // reads CreateNewTransitMovementCommand, and a null command would give a disabled
            // Create button with no click handler.
            CreateCommands();
            view.Presenter = this;
            m_ViewObject = new TransitMovementCreationViewObject();
            
            // The client is fetched once and reused for every create attempt made in this dialog.
            m_CtcServiceClient = m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>();
        }
        
        public object GetDialogOutput()
        {
            return m_CtcMovement;
        }

        public MessageDialogResult ShowDialog()
        {
            SetupPresenter();
            object returnValue;
            var retVal = ModalDialogService.ShowDialog(this, out returnValue);
            // Only an OK result opens the movement; for Cancel or any other result, only the
            // result is returned.
            if (retVal == MessageDialogResult.OK)
                ShowNctsMovement(returnValue);
            return retVal;
        }

        private void ShowNctsMovement(object returnValue)
        {
            // The output is used only if it is an ICtcMovement; null or any other type ends here
            // without publishing.
            var movement = returnValue as ICtcMovement;
            if (movement == null)
                return;
            Logger.Debug(x=>x.Message("New CTC movement with unique reference: [{0}] is now created.", movement.TraderReference));
            // Subscribers receive the trader reference string, not the movement object.
            EventAggregator.GetEvent<OpenCtcMovementEvent>().Publish(movement.TraderReference);
        }
        
        private void SetupPresenter()
        {
            View.SetupBindings(m_ViewObject);
        }

        public void HostClosed()
        {
        }

        private void CreateCommands()
        {
            var delegateCommandFactory = Container.Resolve<IDelegateCommandFactory>();
            CreateNewTransitMovementCommand = delegateCommandFactory.CreateDelegateCommand<object>(
                CreateNewTransitMovementCommandHandler);
        }

        private void CreateNewTransitMovementCommandHandler(object obj)
        {
            // The view's own check runs first: a non-blank trader reference and a selected
            // movement type, marked with error icons. Only if that passes does the view-object
            // validation below run and show the validation dialog.
            if (!View.Validate()) return;
            Logger.Debug(x=>x.Message("Received request to create new CTC movement. Validating mandatory fields."));
            if (!Validate())
                return;
            var movement = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcMovement>();
            // The view's list offers only the Declaration and Arrival names, so Parse maps the
            // chosen text to its member, e.g. "Arrival" to CtcMovementType.Arrival.
            movement.MovementType = (CtcMovementType)Enum.Parse(typeof(CtcMovementType), m_ViewObject.MovementType);
            movement.TraderReference =  m_ViewObject.TraderReference;
            // The local reference number is given the trader reference as well.
            movement.LocalReferenceNumber = m_ViewObject.TraderReference;
            movement.MovementReferenceNumber = m_ViewObject.MovementReferenceNumber;
            Logger.Debug(x=>x.Message("Calling CTC service client to create new CTC movement with unique reference{0}",movement.TraderReference));
           try
            {
                m_CtcMovement = m_CtcServiceClient.CreateMovement(movement);
            }
            catch(System.ServiceModel.FaultException<CtcMovementValidationFault> ex)
            {
                // Each fault message becomes one Error-type result, so a fault carrying two
                // messages produces a list of two for the dialog.
                var failedResults = (from validationResult in ex.Detail.ValidationErrors
                                     select new FailedValidationResult
                                         {
                                             ErrorMessage = validationResult,
                                             ErrorType = FailedValidationType.Error
                                         }).Cast<IFailedValidationResult>().ToList();

                m_ValidationDialogService.CheckAndNotify(failedResults,
                                                         Resources.CreateTransitMovementValidationErrorCaption,
                                                         Resources.CreateTransitMovementValidationErrorMessage);
                // Returning here leaves m_CtcMovement as it was, and AcceptCommand is not run.
                return;
           }
            catch(Exception e)
            {
                // Catches any other exception from the service call and logs it with the exception
                // attached before alerting the user.
                Logger.Error(x=>x.Message("An unexpected exception occurred when creating the new NCTS CTC Movement").Exception(e));
                MessageBoxService.Alert("Create NCTS Transit Movement", "An unexpected error occurred",
                                        "An unexpected error occurred when trying to create new NCTS CTC movement. If this problem persists, please contact the CYRETIX Helpdesk",
                                        DialogIcon.Error);
                return;
            }

            // Reached only after CreateMovement returned, so the dialog output is already set when
            // the accept action runs.
            AcceptCommand.Execute(null);
        }

        /// <summary>
        /// Collects every failure instead of stopping at the first, passes the list to
        /// CheckAndNotify even when it is empty, and returns true only when the list is empty. For
        /// example, an empty trader reference with type Arrival and no movement reference number
        /// gives two errors and returns false.
        /// </summary>
        private bool Validate()
        {
            var results = new List<IFailedValidationResult>();
            if (string.IsNullOrEmpty(m_ViewObject.TraderReference))
            {
                results.Add(new FailedValidationResult
                    {
                        ErrorType = FailedValidationType.Error,
                        ErrorMessage = "Trader Ref/UCR is mandatory"
                    });
            }
            if (string.IsNullOrEmpty(m_ViewObject.MovementType))
            {
                results.Add(new FailedValidationResult
                {
                    ErrorType = FailedValidationType.Error,
                    ErrorMessage = "You must select a movement type (Departure or Arrival)"
                });
            }
            // The movement reference number is required only for an arrival, so a Declaration with
            // no number passes.
            if (string.IsNullOrEmpty(m_ViewObject.MovementReferenceNumber))
            {
                // Compares against the enum member name "Arrival", the same string the view's list
                // offers.
                if (m_ViewObject.MovementType == CtcMovementType.Arrival.ToString())
                {
                    results.Add(new FailedValidationResult
                    {
                        ErrorType = FailedValidationType.Error,
                        ErrorMessage = "Movement Reference Number is mandatory for Arrival type movement"
                    });
                }
            }
            m_ValidationDialogService.CheckAndNotify(results,
                                                     Resources.CreateTransitMovementValidationErrorCaption,
                                                     Resources.CreateTransitMovementValidationErrorMessage);
            return !results.Any();

        }
    }
}
