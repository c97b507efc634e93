/*
 * Runs the warehouse update page. The constructor creates the update command and then hands itself
 * to the view, which binds that command to its button. Initialise puts the inbound queue name from
 * application settings onto the view. Running the command asks the data warehouse service to
 * import all data of the declaration-find type, then tells the user through the dialog service.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client.DataWarehouseService;
using CYRETIX.Sequoia.Service.Contracts.DataWarehouseService;
using CYRETIX.Sequoia.Service.Contracts.DataWarehouseService.DataContracts;
using CYRETIX.Sequoia.Toolbox.Api;
using CYRETIX.Sequoia.Toolbox.WarehouseUpdate.Properties;

namespace CYRETIX.Sequoia.Toolbox.WarehouseUpdate
{
    public class WarehouseUpdatePagePresenter : IToolboxPage, IWarehouseUpdatePagePresenter
    {
        private readonly IDialogService m_Dialogservice;
        private DeclarationDataContext m_DataContext;
        private readonly ISettingsService m_Settings;
        public IQueryString QueryString { get; set; }

        public IWarehouseUpdatePageView WarehouseUpdatePageView { get; set; }

        Control IToolboxPage.View
        {
            // The `as` cast gives null when the view object is not a Control.
            get { return WarehouseUpdatePageView as Control; }
        }

        public ICommand WarehouseUpdateProcessCommand { get; private set; }

        /// <summary>
        /// CreateCommands must run before SetWarehousePresenter, because the view binds
        /// WarehouseUpdateProcessCommand straight away; in the other order it would bind a null
        /// command.
        /// </summary>
        public WarehouseUpdatePagePresenter(IWarehouseUpdatePageView view, IDialogService dialogService, ISettingsService settingsService)
        {
            WarehouseUpdatePageView = view;
            m_Settings = settingsService;
            m_Dialogservice = dialogService;
            CreateCommands();
            view.SetWarehousePresenter(this);
        }

        public void Initialise()
        {
            WarehouseUpdatePageView.MessageQueueName =
                Settings.Default.SequoiaWarehouseServiceInboundMessageQueueName;
        }

        private void CreateCommands()
        {
            WarehouseUpdateProcessCommand = new DelegateCommand<object>(OnWarehouseUpdateProcessCommandHandler);
        }

        /// <summary>
        /// The data context is built lazily on the first run, or again when its connection has no
        /// data source, and its connection string is then replaced by the one from the settings
        /// service. The success message is only reached if ImportAllData returns without throwing.
        /// </summary>
        private void OnWarehouseUpdateProcessCommandHandler(object obj)
        {
            if (m_DataContext == null || string.IsNullOrEmpty(m_DataContext.Connection.DataSource))
            {
                m_DataContext = new DeclarationDataContext();
                m_DataContext.Connection.ConnectionString = m_Settings.ConnectionString;
            }
            var client = new DataWarehouseServiceClient("dataWarehouseEndpointName");
            client.ImportAllData(new DataWarehouseImportAllRequest { ImportType = ImportTypeConstants.DeclarationFind });
            m_Dialogservice.ShowMessageBox("Alert", "Warehouse updated in Msmq successfully");
        }
    }
}
