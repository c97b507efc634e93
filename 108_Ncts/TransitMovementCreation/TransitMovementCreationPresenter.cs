/*
 * Runs the modal dialog that creates a new NCTS transit movement. ShowDialog sets up a fresh
 * persistence controller with validation and duplicate-LRN error handling, creates an empty
 * movement bound to the view, and shows the dialog through the modal dialog service. The view's
 * commands edit the movement's consignor, consignee and movement type. The create command
 * validates, saves and then accepts the dialog, leaving the saved movement as the dialog output.
 * On OK the movement is published for opening, and the controller is disposed for any result.
 */
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Ncts.TransitMovementCreation
{
    public class TransitMovementCreationPresenter : ITransitMovementCreationPresenter, IModalDialogPresenter
    {
        #region Instance fields
        /// <summary>
        /// Set only after a successful save, and returned by GetDialogOutput.
        /// </summary>
        private NctsMovement m_ReturnValue;
        private NctsMovement m_NewRecord;
        private IValidationBehaviour m_ValidationBehaviour;
        private BindingSource m_BindingSource;
        #endregion

        #region Instance properties

        protected IUnityContainer Container { get; private set; }
        protected ITransitMovementCreationView View { get; private set; }
        protected IEventAggregator EventAggregator{ get; private set; }
        protected IModalDialogService ModalDialogService { get; private set; }
        protected IEventPublicationService EventPublicationService { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected IPersistenceControllerService PersistenceControllerService { get; private set; }
        protected IPersistenceController PersistenceController { get; private set; }

        #endregion

        #region IModalDialogPresenter Members

        object IModalDialogPresenter.View
        {
            get { return this.View; }
        }
        #endregion

        #region IPresenter interface

        public IRegionManager RegionManager { get; set; }

        #region CommandS

        public ICommand AcceptCommand { get; set; }
        
        public ICommand CancelCommand { get; set; }
      
        public ICommand CreateNewTransitMovementCommand { get; private set; }

        public ICommand ViewConsignorCommand { get; private set; }

        public ICommand ViewConsigneeCommand { get; private set; }

        public ICommand ConsigneeChangedCommand { get; private set; }
        
        public ICommand ConsignorChangedCommand { get; private set; }

        public ICommand MovementTypeSelectedCommand { get; private set; }
        #endregion

        #endregion

        #region constructor

        /// <summary>
        /// Commands are created before view.Presenter is set, so a view that reads the command
        /// properties when it receives its presenter finds them already in place. AcceptCommand and
        /// CancelCommand are not created here. They must be assigned from outside before a save can
        /// complete, since the create handler executes AcceptCommand.
        /// </summary>
        public TransitMovementCreationPresenter(IUnityContainer container, ITransitMovementCreationView view, IEventAggregator eventAggregator,
                                           IModalDialogService modalDialogService, IEventPublicationService eventPublicationService,
                                           IMessageBoxService messageBoxService, IPersistenceControllerService persistenceControllerService)
        {
            Container = container;
            EventAggregator = eventAggregator;
            ModalDialogService = modalDialogService;
            EventPublicationService = eventPublicationService;
            MessageBoxService = messageBoxService;
            PersistenceControllerService = persistenceControllerService;
          
            View = view;
            CreateCommands();
            view.Presenter = this;
        }

        #endregion

        #region modalDialogPresenter Implementation

        public MessageDialogResult ShowDialog(object objectToCreateFrom)
        {

            // Setup must come first: the view's bindings and account presenters depend on the new
            // record and the controller it creates.
            SetupPresenter(objectToCreateFrom);
            object output;
            var result = ModalDialogService.ShowDialog(this, out output);

            if (result == MessageDialogResult.OK)
            {
                // output is whatever GetDialogOutput returned, which is m_ReturnValue.
                // ShowNctsMovement publishes it only if it is an NctsMovement.
                ShowNctsMovement(output);
            }

            // The controller is disposed for OK and Cancel alike, so each ShowDialog call creates
            // and ends its own controller.
            if (PersistenceController != null)
            {
                PersistenceController.Dispose();
            }
           
            return result;
        }

        private void ShowNctsMovement(object returnValue)
        {
            NctsMovement movement = returnValue as NctsMovement;
            
            if (movement != null)
            {
                EventAggregator.GetEvent<OpenTransitMovementEvent>().Publish(movement);
            }
        }

        public void SetupPresenter(object objectToCreateFrom)
        {

            // A new controller per setup keeps unsaved changes from one dialog out of the next.
            PersistenceController = PersistenceControllerService.CreatePersistenceController();

            m_ValidationBehaviour = new BusinessObjectValidationPersistenceBehaviour<NctsMovement>();
            // Both behaviours are attached before the record is created and before any save, so
            // the SaveChanges in the create handler runs with both of them.
            PersistenceController.Behaviours.Attach(m_ValidationBehaviour);

            // attach a new save behaviour that will alert the user of the error
            // setup custom messages for defined save errors
            // in the case of a duplicate LRN:
            //      index name    - IX_UniqueTransitMovementLrn
            //      error message - Resources.DuplicateLrnMessage

            ErrorMessageHandlerBehaviour errorMessageHandler = new ErrorMessageHandlerBehaviour(MessageBoxService);
            errorMessageHandler.AddMessage(new UniqueIndexViolationErrorMessage
                {
                    IndexName = "IX_UniqueTransitMovementLrn",
                    AlertMessage = new AlertMessage
                    {
                        MessageText = Resources.DuplicateLrnMessage
                    }

                });

            PersistenceController.Behaviours.Attach(errorMessageHandler);

            // CreateEntity records
            m_NewRecord = PersistenceController.CreateEntity<NctsMovement>(p => NctsMovement.Create(p));
            // The binding source wraps the single new record. The view therefore binds to the same
            // m_NewRecord object that the command handlers change and the create handler saves.
            View.SetupBindings(m_BindingSource = new BindingSource(m_NewRecord, string.Empty));

            // The account presenters receive this same controller, so accounts they supply belong
            // to the controller that saves the movement.
            View.ConfigureAccountPresenters(Container, PersistenceController);

            var availableProfiles = PersistenceController.FetchEntities<NctsProfile>(NctsProfileQueries.GetAvailableNctsProfileRecordsQuery(PersistenceController.LoggedInUser));

            // The declaration option is hidden only when at least one profile is available and
            // every available profile is TransitArrivalsOnly. For example, two arrivals-only
            // profiles hide it, while an arrivals-only profile plus any other profile, or no
            // profiles at all, keep it shown.
            if (!availableProfiles.Any() || availableProfiles.Any(x => !((NctsProfileDataRow)x).TransitArrivalsOnly)) return;
            
            View.HideDeclarationOption();
        }

        #endregion

        #region commands

        private void CreateCommands()
        {
            // Each command's type argument fixes what the view passes: an Account for the change
            // commands, an int for the movement type, and any object for the rest.
            IDelegateCommandFactory commandFactory = Container.Resolve<IDelegateCommandFactory>();
            ViewConsignorCommand = commandFactory.CreateDelegateCommand<object>(ViewConsignorCommandHandler);
            ViewConsigneeCommand = commandFactory.CreateDelegateCommand<object>(ViewConsigneeCommandHandler);
            ConsigneeChangedCommand = commandFactory.CreateDelegateCommand<Account>(ConsigneeChangedCommandHandler);
            ConsignorChangedCommand = commandFactory.CreateDelegateCommand<Account>(ConsignorChangedCommandHandler);
            CreateNewTransitMovementCommand = commandFactory.CreateDelegateCommand<object>(CreateNewTransitMovementCommandHandler);
            MovementTypeSelectedCommand = commandFactory.CreateDelegateCommand<int>(MovementTypeSelectedCommandHandler);
        }

        private void ConsignorChangedCommandHandler(Account consignor)
        {
            // An empty account is replaced with the controller's null Account entity, so this
            // handler never stores a C# null. The view commands can then test the property with
            // IsBusinessObjectNull.
            if (BusinessObjectFunctions.IsBusinessObjectNull(consignor))
            {
                m_NewRecord.Consignor = PersistenceController.GetNullEntity<Account>();
                return;
            }

            m_NewRecord.Consignor = consignor;
        }

        private void ConsigneeChangedCommandHandler(Account consignee)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(consignee))
            {
                m_NewRecord.Consignee = PersistenceController.GetNullEntity<Account>();
                return;
            }

            m_NewRecord.Consignee = consignee;
        }

        private void MovementTypeSelectedCommandHandler(int movementType)
        {
            // Zero is the value the create handler treats as no movement type chosen.
            m_NewRecord.MovementType = movementType;
        }

        private void ViewConsignorCommandHandler(object obj)
        {
            // The account is opened only for a real consignor; the null entity set by the change
            // handler is skipped.
            if (!m_NewRecord.Consignor.IsBusinessObjectNull())
                {
                  EventPublicationService.PublishEvent("event://crm/openAccount", m_NewRecord.Consignor);   
                }
        }

        private void ViewConsigneeCommandHandler(object obj)
        {
            if (!m_NewRecord.Consignee.IsBusinessObjectNull())
            {
                EventPublicationService.PublishEvent("event://crm/openAccount", m_NewRecord.Consignee);
            }
        }

        /// <summary>
        /// The checks run in order: view validation, then the movement type, then the save. A
        /// failure at any step returns with the dialog still open and m_ReturnValue unchanged.
        /// </summary>
        private void CreateNewTransitMovementCommandHandler(object argument)
        {
            if (!View.Validate()) return;
            // The movement type is checked separately from View.Validate, and a missing type is
            // reported to the user with an alert.
            if (m_NewRecord.MovementType == 0)
            {
                MessageBoxService.Alert(Resources.CreateTransitMovementValidationCaption, Resources.CreateTransitMovementValidationMessage,
                                        Resources.CreateTransitMovementValidationText);
                return;
            }
            // A failed save keeps the dialog open so the user can correct the record. A duplicate
            // LRN is reported through the error handler attached in SetupPresenter.
            if (!PersistenceController.SaveChanges()) return;

            // The return value is set before AcceptCommand runs, so GetDialogOutput yields the
            // saved movement when the dialog closes.
            m_ReturnValue = m_NewRecord;
            AcceptCommand.Execute(null);
        }

        #endregion

        #region IModelDialogPresenter
        public object GetDialogOutput()
        {
            return m_ReturnValue;
        }

        /// <summary>
        /// Nothing is released here; ShowDialog disposes the controller after the dialog returns.
        /// </summary>
        public void HostClosed()
        {
        }
        #endregion
    }
}
