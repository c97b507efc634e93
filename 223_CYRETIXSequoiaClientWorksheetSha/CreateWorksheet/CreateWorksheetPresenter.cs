/*
 * Drives the modal dialog that creates a worksheet from a reference, a customer and a type. The
 * constructor creates the persistence controller before SetupPresenter, because the view's
 * SetPresenter call assigns CustomerPresenter, whose setter configures the account control with
 * that controller. The create command validates the view object and creates the worksheet through
 * a controller resolved from the container. On success it records the identifier and runs
 * AcceptCommand. ShowDialog publishes an OpenWorksheetEvent when the dialog returns output, which
 * GetDialogOutput supplies only after a successful creation, and HostClosed disposes the
 * persistence controller.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.WorksheetShared.Controllers;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;

namespace CYRETIX.Sequoia.Client.WorksheetShared.CreateWorksheet
{
    public class CreateWorksheetPresenter : ICreateWorksheetPresenter, IModalDialogPresenter
    {
        private static readonly ILoggingService Logger
            = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IUnityContainer m_Container;
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        private CreateWorksheetViewObject m_ViewObject;
        private IAccountEditPresenter m_CustomerPresenter;
        private IPersistenceController m_PersistenceController;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IUserInfoService m_UserInfoService;
        private IEntityIdentifier m_WorksheetIdentifier;
        /// <summary>
        /// Set only after a worksheet identifier comes back; while it is false GetDialogOutput
        /// returns null.
        /// </summary>
        private bool m_Created;

        object IModalDialogPresenter.View
        {
            get { return ModalView; }
        }
        
        public ICreateWorksheetView ModalView { get; private set; }

        public IAccountEditPresenter CustomerPresenter
        {
            get { return m_CustomerPresenter; }
            // Configures the account control with this presenter's container and persistence
            // controller, and routes its account changes into the view object's Customer.
            set
            {
                m_CustomerPresenter = value;
                m_CustomerPresenter.Configure(m_Container, m_PersistenceController);
                m_CustomerPresenter.AccountChanged += OnCustomerAccountChanged;
            }
        }

        public IRegionManager RegionManager { get; set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }

        public ICommand CreateWorksheetCommand
        {
            get;
            set;
        }

        public CreateWorksheetPresenter(IUnityContainer container, IDelegateCommandFactory delegateCommandFactory, ICreateWorksheetView view, IPersistenceControllerService persistenceControllerService, IEventAggregator eventAggregator, IValidationDialogService validationDialogService, IUserInfoService userInfoService)
        {
            m_PersistenceController = persistenceControllerService.CreatePersistenceController();
            m_Container = container;
            m_DelegateCommandFactory = delegateCommandFactory;
            ModalView = view;
            m_EventAggregator = eventAggregator;
            m_ValidationDialogService = validationDialogService;
            m_UserInfoService = userInfoService;
            SetupPresenter();
        }
        
        public MessageDialogResult ShowDialog()
        {
            object result;
            // When the service returns output it is published as an OpenWorksheetEvent; the cast
            // throws if that output is not an OpenWorksheetEventArgs.
            var dialogResult = m_Container.Resolve<IModalDialogService>().ShowDialog(this, out result);
            if(result != null) {
                m_EventAggregator.GetEvent<OpenWorksheetEvent>().Publish((OpenWorksheetEventArgs)result);
            }
            return dialogResult;
        }

        public object GetDialogOutput()
        {
            if (m_Created)
            {
                return new OpenWorksheetEventArgs(m_ViewObject.WorksheetType, m_ViewObject.Reference, m_WorksheetIdentifier);
            }
            return null;
        }

        public void HostClosed()
        {
            // Returns early on a second close, so the controller is disposed only once.
            if (m_PersistenceController == null)
            {
                return;
            }
            m_PersistenceController.Dispose();
            m_PersistenceController = null;
        }

        private void SetupPresenter()
        {
            // The command must exist before ModalView.SetPresenter, which binds it to the OK
            // button.
            CreateWorksheetCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(CreateWorksheetCommandHandler);

            ModalView.SetPresenter(this);
            // When the CDS module is off, the CDS type options are removed from the view and the
            // view object is told so through IsCdsWorksheetEnabled.
            var cdsEnabled = m_UserInfoService.IsCdsWorksheetModuleEnabled();
            if (!cdsEnabled)
            {
                ModalView.RemoveCdsWorksheetOptions();
            }

            m_ViewObject = new CreateWorksheetViewObject { IsCdsWorksheetEnabled = cdsEnabled };
            ModalView.SetDataSource(m_ViewObject);
        }

        private void CreateWorksheetCommandHandler(object obj)
        {
            // Cleared first, so a failed validation or a creation that returns no identifier
            // leaves GetDialogOutput returning null.
            m_Created = false;
            if (!m_ValidationDialogService.CheckAndNotify(m_ViewObject.ValidateThis()))
            {
                return;
            }

            // Import and Export use the controller registered as createChiefWorksheet; any other
            // type uses createCdsWorksheet.
            var controller = (m_ViewObject.WorksheetType == "Import" || m_ViewObject.WorksheetType == "Export") ? m_Container.SafeResolve<ICreateWorksheetController>("createChiefWorksheet") : m_Container.SafeResolve<ICreateWorksheetController>("createCdsWorksheet");

            // The customer name and short code come from the account the customer control last
            // reported, read as an AccountDataRow.
            var creationArgs = new WorksheetCreationArgs(m_ViewObject.Reference, m_ViewObject.WorksheetType, ((AccountDataRow)m_ViewObject.Customer).Name, ((AccountDataRow)m_ViewObject.Customer).ShortCode);
            m_WorksheetIdentifier = controller.CreateWorksheet(creationArgs);
            // A null identifier leaves m_Created false and the dialog open; otherwise
            // AcceptCommand, assigned from outside, is run to accept the dialog.
            if (m_WorksheetIdentifier != null)
            {
                m_Created = true;
                AcceptCommand.Execute(null);
            }
        }

        private void OnCustomerAccountChanged(object sender, CYRETIX.Common.EventArgs<Account> e)
        {
            // Keeps the view object's Customer in step with the account control, so validation and
            // creation see the latest choice.
            m_ViewObject.Customer = e.Data;
        }
     
    }
}
