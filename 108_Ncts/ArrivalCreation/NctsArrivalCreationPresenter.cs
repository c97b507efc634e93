/*
 * Shows a modal dialog where the user picks a procedure type and, optionally, an NCTS profile for
 * a new arrival, then opens an arrival editor seeded from the given movement. ShowDialog first
 * calls SetupPresenter, which creates a persistence controller, builds the view object with its
 * bindings and fills both lookups through that controller. The view's OK button runs
 * CreateNewArrivalCommand, which validates the record, stores it as the dialog output and executes
 * AcceptCommand. If the dialog result is OK, the output is passed to CreateNewArrival, and the
 * persistence controller is disposed whatever the result.
 */
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.ArrivalEditor;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Ncts.Constants;

namespace CYRETIX.Sequoia.Client.Ncts.ArrivalCreation
{
    public class NctsArrivalCreationPresenter : INctsArrivalCreationPresenter, IModalDialogPresenter
    {
        #region Variables

        /// <summary>
        /// The record the view edits through m_BindingSource; SetupPresenter replaces it on each
        /// call.
        /// </summary>
        private NctsArrivalViewObject m_NewRecord;
        /// <summary>
        /// Null until the create handler passes both validation steps; GetDialogOutput hands back
        /// this field.
        /// </summary>
        private NctsArrivalViewObject m_ReturnValue;

        private System.Windows.Forms.BindingSource m_BindingSource;

        #endregion

        #region Properties
        public object View
        {
            get { return CreationView; }
        }

        public IRegionManager RegionManager { get; set; }

        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        /// <summary>
        /// Built in the constructor and executed by the view's create button.
        /// </summary>
        public ICommand CreateNewArrivalCommand { get; private set; }

        #endregion

        #region Protected Properties
        protected IRegionManager RealRegionManager { get; private set; }

        protected IValidationDialogService ValidationDialogService { get; private set; }

        protected IListConverterService ListConverterService { get; private set; }

        protected IPersistenceControllerService PersistenceControllerService { get; private set; }

        protected IModalDialogService ModalDialogService { get; private set; }

        protected INctsArrivalCreationView CreationView { get; private set; }

        protected IUnityContainer Container { get; private set; }

        /// <summary>
        /// Created by each SetupPresenter call and disposed at the end of ShowDialog.
        /// </summary>
        protected IPersistenceController PersistenceController { get; private set; }
        #endregion

        public NctsArrivalCreationPresenter(IUnityContainer unityContainer, INctsArrivalCreationView view, IModalDialogService modalDialogService, IPersistenceControllerService persistenceControllerService, IListConverterService listConverterService, IValidationDialogService validationDialogService, IRegionManager realRegionManager)
        {
            Container = unityContainer;
            CreationView = view;
            ModalDialogService = modalDialogService;
            PersistenceControllerService = persistenceControllerService;
            ListConverterService = listConverterService;
            ValidationDialogService = validationDialogService;
            RealRegionManager = realRegionManager;

            // Commands are created before the view gets its Presenter reference, so the command
            // exists by the time the view can reach it.
            CreateCommands();

            CreationView.Presenter = this;
        }

        #region Command Handlers

        private void CreateCommands()
        {
            var commandFactory = Container.Resolve<IDelegateCommandFactory>();
            CreateNewArrivalCommand = commandFactory.CreateDelegateCommand<object>( CreateNewDeclarationCommandHandler);
        }

        /// <summary>
        /// There are two gates: first the view's own control validation, then the record's business
        /// rules, shown in a dialog; a failure at either one returns, leaving the dialog open and
        /// m_ReturnValue unchanged.
        /// </summary>
        private void CreateNewDeclarationCommandHandler(object argument)
        {
            // this is the button handler to create the new arrival record, so we need to validate all
            if (!CreationView.Validate())
            {
                return;
            }

            var validationResults = m_NewRecord.ValidateThis();
            if (!ValidationDialogService.CheckAndNotify(validationResults, "Cannot create arrival."))
            {
                return;
            }

            // The record is stored before AcceptCommand runs, so GetDialogOutput returns it.
            // AcceptCommand must already be assigned from outside.
            m_ReturnValue = m_NewRecord;
            AcceptCommand.Execute(null);
        }

        #endregion Command Handlers

        public MessageDialogResult ShowDialog(NctsMovement movementRecordToCreateFrom)
        {
            SetupPresenter(movementRecordToCreateFrom);
            object returnValue;
            // This blocks until the dialog ends; returnValue is whatever GetDialogOutput supplied.
            MessageDialogResult dialogResult = ModalDialogService.ShowDialog(this, out returnValue);

            if (dialogResult == MessageDialogResult.OK)
            {
                CreateNewArrival(movementRecordToCreateFrom, returnValue as NctsArrivalViewObject);
            }

            // This runs for OK, cancel and any other result, so the controller never outlives one
            // ShowDialog call.
            if (PersistenceController != null)
            {
                PersistenceController.Dispose();
            }

            return dialogResult;
        }

        public void SetupPresenter(NctsMovement objectToCreateFrom)
        {
            // This must come first, because MakeViewObject queries through this controller and
            // both list builders receive it.
            PersistenceController = PersistenceControllerService.CreatePersistenceController();

            // Create the new view object and setup the binding
            m_NewRecord = MakeViewObject();
            // An empty data member binds the single record itself, not a list property of it.
            m_BindingSource = new System.Windows.Forms.BindingSource(m_NewRecord, string.Empty);
            CreationView.SetupBindings(m_BindingSource);

            // Apply all the different list converters
            CreationView.ApplyListBuilder(ListConverterService.GetBuilder(PersistenceController, ((NctsArrivalViewObject)m_NewRecord).GetMemberName(x => x.NctsProfile), "listConverterService://ncts/availableProfiles"));
            // As with the profile lookup before it, the member name comes from a lambda, and the
            // string key tells the service which list to build.
            CreationView.ApplyListBuilder(ListConverterService.GetBuilder(PersistenceController, ((NctsArrivalViewObject)m_NewRecord).GetMemberName(x => x.ProcedureType), "listConverterService://ncts/procedureType"));
        }

        /// <summary>
        /// A profile is preselected only when the logged-in user has exactly one available profile.
        /// For example, with 1 profile it is set; with 0 or 3 profiles NctsProfile stays unset for
        /// the user to choose.
        /// </summary>
        private NctsArrivalViewObject MakeViewObject()
        {
            NctsArrivalViewObject newRecord = new NctsArrivalViewObject();

            // grab the profiles and...
            var availableProfiles = PersistenceController.FetchEntities<NctsProfile>(NctsProfileQueries.GetAvailableNctsProfileRecordsQuery(PersistenceController.LoggedInUser));
            
            // ...only populate if it contains only 1 profile.
            if(availableProfiles.Count == 1)
            {
                newRecord.NctsProfile = availableProfiles[0];
            }

            return newRecord;
        }

        private void CreateNewArrival(NctsMovement movementRecordToCreateFrom, NctsArrivalViewObject returnValue)
        {
            string viewName = string.Format("{0}new/{1}", "view://ncts/arrivalEditorView/", GuidComb.NewComb());
            IRegion region = RealRegionManager.Regions["region://childForms"];

            // When resolution yields null, nothing is opened and the dialog's choices are dropped.
            INctsArrivalEditorPresenter arrivalEditorPresenter = Container.SafeResolve<INctsArrivalEditorPresenter>();
            if (arrivalEditorPresenter == null)
            {
                return;
            }

            // The profile summary is null when no profile was chosen.
            arrivalEditorPresenter.Create(BusinessObjectSummary.Create(movementRecordToCreateFrom),
                                          returnValue.NctsProfile.IsBusinessObjectNull() ? null : BusinessObjectSummary.Create(returnValue.NctsProfile),
                                          BusinessObjectSummary.Create(returnValue.ProcedureType));

            // Adding and then activating brings the new editor to the front of the child-forms
            // region.
            region.Add(arrivalEditorPresenter.EditorView, viewName);
            region.Activate(arrivalEditorPresenter.EditorView);
        }

        public object GetDialogOutput()
        {
            return m_ReturnValue;
        }

        #region IPresenter Members

        /// <summary>
        /// Nothing is released here; ShowDialog already disposes the persistence controller.
        /// </summary>
        public void HostClosed()
        {
        }

        #endregion
    }
}
