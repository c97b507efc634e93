using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.DeclarationEditor;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.NctsService;
using DevExpress.XtraEditors;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using ExtensionMethods = CYRETIX.Common.ExtentionMethods;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationCreation
{
    /// <summary>
    /// PRESENTER.  Mediates between the VIEW and MODEL.
    /// 
    /// NEVER, during the Presenter construction process, create any complex objects.  
    /// Such things belong in the Model.
    /// </summary>
    public class NctsDeclarationCreationPresenter : INctsDeclarationCreationPresenter, IModalDialogPresenter
    {
        //=======================================================================================
        //  I N S T A N C E  F I E L D S
        //=======================================================================================
        private NctsDeclarationViewObject  m_NewRecord;
        private NctsDeclarationViewObject  m_ReturnValue;
        private BindingSource              m_BindingSource;

        private List<ProcedureTypeViewObject>   m_ProcedureTypeViewObjects;
        private BindingSource                   m_ProcedureTypeBindingSource;
        private readonly INctsServiceClient     m_NctsServiceClient;

        private IDomainEntitiesProvider         m_DomainEntitiesProvider;


        // C O M M I O N    P R E S E N T E R    P R O P E R T I E S
        //
        public Object     View { get { return CreationView; }}

        public IRegionManager RegionManager { get; set; }



        // C O M M O N    P R E S E N T E R    S E R V I C E    P R O P E R T I E S
        //
        protected IPersistenceController        PersistenceController      { get; private set; }

        // S P E C I F I C    V I E W   A N D   S E R V I C E    P R O P E R T I E S
        //
        protected IUnityContainer               Container                  { get; private set; }
        protected INctsDeclarationCreationView  CreationView               { get; private set; }
        protected IModalDialogService           ModalDialogService         { get; private set; }
        protected IPersistenceControllerService PersistenceControllerService
                                                                           { get; private set; }
        protected IListConverterService         ListConverterService       { get; private set; }
        protected IValidationDialogService      ValidationDialogService    { get; private set; } 

        protected IRegionManager                RealRegionManager          { get; private set; }



        //=======================================================================================
        //  C O M M A N D S
        //=======================================================================================
        /// <summary>
        /// Gets or sets the command to be executed when the user accepts the dialog.
        /// </summary>
        public ICommand AcceptCommand { get; set; }
        /// <summary>
        /// Gets or sets the command to be executed when the user cancels the dialog.
        /// </summary>
        public ICommand CancelCommand { get; set; }

        public ICommand CreateNewDeclarationCommand { get; private set; }
        public ICommand ProcedureTypeChangedCommand { get; private set; }


        /// <summary>
        /// CONSTRUCTOR.  ASSIGN SERVICES, AND ASSIGN ITSELF TO THE VIEW FOR ACCESS TO ITS PUBLIC 
        /// METHODS AND PROPERTIES.
        /// </summary>
        public NctsDeclarationCreationPresenter(IUnityContainer unityContainer,
                                                INctsDeclarationCreationView view,
                                                IModalDialogService modalDialogService,
                                                IPersistenceControllerService persistenceControllerService,
                                                IListConverterService listConverterService,
                                                IValidationDialogService validationDialogService,
                                                IServiceClientFactory serviceClientFactory,
                                                IDomainEntitiesProvider domainEntitiesProvider,
                                                IRegionManager realRegionManager)
        {
            Container = unityContainer;
            CreationView = view;
            ModalDialogService = modalDialogService;
            PersistenceControllerService = persistenceControllerService;
            ListConverterService = listConverterService;
            ValidationDialogService = validationDialogService;
            RealRegionManager = realRegionManager;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_NctsServiceClient = serviceClientFactory.GetServiceClient<INctsServiceClient>();
            CreateCommands();

            CreationView.Presenter = this;
        }


        //=======================================================================================
        /// <summary>
        /// CONSTRUCTION LOGIC - Initiates process of setting up Presenter as a Modal Dialog 
        /// and Showing the Modal Dialog.  If user clicks OK, then 
        /// set dialog's .Result = Accept.  If user clicks Cancel, dialog's .Result = Cancel.
        /// 
        /// This method is invoked externally by whoever wishes to invoke the ModalDialog.
        /// </summary>
        /// <param name="movementRecordToCreateFrom"></param>
        /// <returns></returns>
        public MessageDialogResult ShowDialog(NctsMovement movementRecordToCreateFrom)
        {
            SetupPresenter(movementRecordToCreateFrom);

            Object  returnValue = null;
            MessageDialogResult result = ModalDialogService.ShowDialog(this, out returnValue);
            if (result == MessageDialogResult.OK)
            {
                CreateNewDeclaration(movementRecordToCreateFrom, returnValue as NctsDeclarationViewObject);
            }

            if (PersistenceController != null)
            {
                PersistenceController.Dispose();
            }
            return result;
        }


        //=======================================================================================
        /// <summary>
        /// Sets up the presenter.  Creates a new persistence controller and sets up data bindings
        /// based on the parameters supplied.
        /// </summary>
        /// <param name="objectToCreateFrom"></param>
        public void SetupPresenter(NctsMovement objectToCreateFrom)
        {
            //      I N I T I A L I Z E    P E R S I S T E N C E    C O N T R O L L E R
            //
            PersistenceController = PersistenceControllerService.CreatePersistenceController();

            //      C R E A T E    V I E W - O B J E C T
            //
            m_NewRecord = MakeViewObject(objectToCreateFrom);
            m_NewRecord.PropertyChanged += ViewObjectPropertyChangedHandler;

            //      S E T   U P   D A T A    B I N D I N G
            //
            m_BindingSource = new BindingSource(m_NewRecord, string.Empty);
            CreationView.SetupBindings(m_BindingSource);

            //      Need to apply Data Object Builders, One-Way DOB for the Profile
            //
            CreationView.ApplyListBuilder(ListConverterService.GetBuilder(
                                          PersistenceController,
                                          m_NewRecord.GetMemberName(x => x.NctsProfile),
                                          "listConverterService://ncts/availableProfiles"));

            SetupProcedureTypes();
        }

        private void SetupProcedureTypes()
        {
            m_ProcedureTypeViewObjects = new List<ProcedureTypeViewObject>();
            m_ProcedureTypeBindingSource = new BindingSource {DataSource = m_ProcedureTypeViewObjects};
            CreationView.SetProcedureBinding(m_ProcedureTypeBindingSource);
            RefreshProcedureTypeBinding();
        }

        private void ViewObjectPropertyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != Utilities.GetMemberName<NctsDeclarationViewObject>(x => x.NctsProfile))
            {
                return;
            }

            RefreshProcedureTypeBinding();
        }

        private void RefreshProcedureTypeBinding()
        {
            m_ProcedureTypeViewObjects?.Clear();

            if ( !m_NewRecord.NctsProfile.IsBusinessObjectNull() && 
                  m_NewRecord.NctsProfile.ProcedureType.IsBusinessObjectNull())
            {
                SetProcedureTypeFromProfile();
                return;
            }

            if (!m_NewRecord.NctsProfile.IsBusinessObjectNull() &&
                !m_NewRecord.NctsProfile.ProcedureType.IsBusinessObjectNull())
            {
                SetProcedureTypeFromDefaultProcedureType();              
            }
        }

        private void SetProcedureTypeFromDefaultProcedureType()
        {
            m_ProcedureTypeViewObjects.Add(new ProcedureTypeViewObject(m_NewRecord.NctsProfile.ProcedureType));
            m_ProcedureTypeBindingSource.ResetBindings(false);
            m_NewRecord.ProcedureType = m_ProcedureTypeViewObjects[0].ProcedureType;

            CreationView.RefreshProcedureTypeList(m_ProcedureTypeBindingSource.Count);

            UpdateListWithRemainingProcedureType();
            m_ProcedureTypeBindingSource.ResetBindings(false);
        }

        private void UpdateListWithRemainingProcedureType()
        {
            if (m_NewRecord.NctsProfile.ProcedureType ==
                ProcedureTypeDataRow.Simplified(m_NewRecord.NctsProfile.ProcedureType.PersistenceManager))
            {
                m_ProcedureTypeViewObjects.Add(
                    new ProcedureTypeViewObject(
                        PersistenceController.CreateEntity<ProcedureType>(
                            pm => ProcedureTypeDataRow.Normal(pm))));
            }
            else
            {
                m_ProcedureTypeViewObjects.Add(
                    new ProcedureTypeViewObject(
                        PersistenceController.CreateEntity<ProcedureType>(
                            pm => ProcedureTypeDataRow.Simplified(pm))));
            }
        }

        private void SetProcedureTypeFromProfile()
        {
            var normalProcedureTypeViewObject =
                new ProcedureTypeViewObject(
                    PersistenceController.CreateEntity<ProcedureType>(
                        pm => ProcedureTypeDataRow.Normal(pm)));
            m_ProcedureTypeViewObjects?.Add(normalProcedureTypeViewObject);

            if (m_NewRecord.NctsProfile.AuthorisedConsignor)
            {
                m_ProcedureTypeViewObjects?.Add(
                    new ProcedureTypeViewObject(
                        PersistenceController.CreateEntity<ProcedureType>(
                            pm => ProcedureTypeDataRow.Simplified(pm))));
            }
            
            if (m_ProcedureTypeBindingSource == null)
            {
                return;
            }
            m_ProcedureTypeBindingSource.ResetBindings(false);

            if (m_ProcedureTypeViewObjects?.Count != 1)
            {
                return;
            }
            m_NewRecord.ProcedureType = m_ProcedureTypeViewObjects[0].ProcedureType;

            CreationView.RefreshProcedureTypeList(m_ProcedureTypeBindingSource.Count);
        }

        private NctsDeclarationViewObject MakeViewObject(NctsMovement objectToCreateFrom)
        {
            var retVal = new NctsDeclarationViewObject {NctsMovement = objectToCreateFrom};

            var availableNctsProfiles = PersistenceController.FetchEntities<NctsProfile>(
                NctsProfileQueries.GetAvailableNctsProfileRecordsQuery(PersistenceController.LoggedInUser));

            if ( !retVal.NctsMovement.MovementGuarantee.IsBusinessObjectNull() &&
                 ((MovementGuaranteeDataRow)retVal.NctsMovement.MovementGuarantee).TransitGuaranteeID != Guid.Empty &&
                  availableNctsProfiles != null)
            {
                var transitGuarantee = m_NctsServiceClient.GetTransitGuarantee(
                    m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Ncts.ITransitGuarantee>(
                        ((MovementGuaranteeDataRow)retVal.NctsMovement.MovementGuarantee).TransitGuaranteeID));

                if (transitGuarantee != null)
                {
                    string profileDescription =
                        m_NctsServiceClient.GetProfileDescriptionForGuaranteeReference(
                            transitGuarantee.GuaranteeReference);

                    if (availableNctsProfiles.Any(x => x.ProfileDescription == profileDescription))
                    {
                        retVal.NctsProfile = availableNctsProfiles.First(x => x.ProfileDescription == profileDescription);
                        return retVal;
                    }
                }
            }

            if (availableNctsProfiles != null &&
                availableNctsProfiles.Count == 1)
            {
                retVal.NctsProfile = availableNctsProfiles[0];
            }

            return retVal;
        }

        private void CreateNewDeclaration(
            NctsMovement movementRecordToCreateFrom,
            NctsDeclarationViewObject returnValue)
        {
            var editViewUri = $"view://ncts/declarationEditorView/new/{GuidComb.NewComb()}";

            var childRegion = RealRegionManager.Regions["region://childForms"];

            var childForm = Container.SafeResolve<INctsDeclarationEditorPresenter>();
            if (childForm == null)
            {
                return;
            }

            childForm.Create(
                BusinessObjectSummary.Create(movementRecordToCreateFrom),
                returnValue.NctsProfile.IsBusinessObjectNull() ? null : BusinessObjectSummary.Create(returnValue.NctsProfile),
                BusinessObjectSummary.Create(returnValue.ProcedureType));

            childRegion.Add(childForm.EditorView, editViewUri);
            childRegion.Activate(childForm.EditorView);
        }

        private void CreateCommands()
        {
            var factory = Container.Resolve<IDelegateCommandFactory>();

            CreateNewDeclarationCommand = factory.CreateDelegateCommand<object>(CreateNewDeclarationCommandHandler);
            ProcedureTypeChangedCommand = factory.CreateDelegateCommand<object>(ProcedureTypeChangedCommandHandler);
        }

        private void ProcedureTypeChangedCommandHandler(object procedureTypeViewObject)
        {
            m_NewRecord.ProcedureType = (procedureTypeViewObject as ProcedureTypeViewObject)?.ProcedureType;
        }

        private void CreateNewDeclarationCommandHandler(object argument)
        {
            if (!CreationView.Validate())
            {
                return;
            }

            var failedValidationResults = m_NewRecord.ValidateThis();

            if (!ValidationDialogService.CheckAndNotify(failedValidationResults, "Cannot create declaration."))
            {
                return;
            }

            m_ReturnValue = m_NewRecord;
            AcceptCommand.Execute(null);
        }

        public object GetDialogOutput()
        {
            return m_ReturnValue;
        }

        public void HostClosed()
        {

        }

        public void OnFirstShown()
        {
            RefreshProcedureTypeBinding();
        }
    }
}
