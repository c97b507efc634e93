using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.Events;
using CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.ServiceWrapper;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.FolderPathReprocess
{
    /// <summary>
    /// Message Reprocess Presenter
    /// </summary>
    public class MessageReprocessFolderPathPagePresenter : IMessageReprocessFolderPathPagePresenter, IMessageReprocessControlPresenter
    {
       #region Constructor

        /// <summary>
        /// Constructor of class
        /// </summary>
        /// <param name="folderPageView">Folder path view</param>
        /// <param name="eventAggregator">Event Aggregator</param>
        /// <param name="folderBrowserDialogService">Open Folder Dialog Service</param>
        public MessageReprocessFolderPathPagePresenter(IMessageReprocessFolderPathPageView folderPageView, 
            IEventAggregator eventAggregator, IFolderBrowserDialogService folderBrowserDialogService)
        {
            m_EventAggregator = eventAggregator;
            MessageReprocessFolderPathView = folderPageView;
            m_FolderBrowserDialogService = folderBrowserDialogService;

            CreateCommands();

            MessageReprocessFolderPathView.SetFolderPathPresenter(this);
        }

       #endregion

       #region Private methods

        /// <summary>
        /// Create Commands
        /// </summary>
        private void CreateCommands()
        {
            FolderSelectCommand = new CYRETIX.Sequoia.Composite.WinForms.Commands.DelegateCommand<object>(OnFolderSelectCommandHandler);
            FolderPathSelected = new CYRETIX.Sequoia.Composite.WinForms.Commands.DelegateCommand<string>(OnFolderPathSelected);
            FolderPathRefreshed = new CYRETIX.Sequoia.Composite.WinForms.Commands.DelegateCommand<object>(OnFolderPathRefreshed);
            GatewaySelectedCommand = new CYRETIX.Sequoia.Composite.WinForms.Commands.DelegateCommand<object>(OnGatewaySelectedCommandHandler);
        }

        /// <summary>
        /// Handling gateway selection changed
        /// </summary>
        /// <param name="obj">object parameter</param>
        private void OnGatewaySelectedCommandHandler(Object obj)
        {
            PublishMessageQueueChangedEvent();
        }

        /// <summary>
        /// (Refresh)Folderpath event
        /// </summary>
        /// <param name="obj">object parameter, currently not in use</param>
        private void OnFolderPathRefreshed(Object obj)
        {
            if(FolderPath != null)
                SetFilter(m_QueryString);
        }

        /// <summary>
        /// Folder select command handler
        /// </summary>
        /// <param name="obj">object parameter, currently not in use</param>
        private void OnFolderSelectCommandHandler(Object obj)
        {
            FolderPath = m_FolderBrowserDialogService.ShowFolderBrowserDialog();
            if (FolderPath != null)
                SetFilter(m_QueryString);
        }

        /// <summary>
        /// Folder Path selected
        /// </summary>
        /// <param name="fileName">file name</param>
        private void OnFolderPathSelected(String fileName)
        {
            if (!string.IsNullOrEmpty(fileName))
            {
                // Raise message is selected event
                m_EventAggregator.GetEvent<MessageSelectedEvent>().Publish(new MessageReprocessInformation
                                                                           {
                                                                               MessageBody = File.ReadAllText(fileName),
                                                                               MessageName = Path.GetFileNameWithoutExtension(fileName),
                                                                               Gateway = MessageReprocessFolderPathView.Gateway,
                                                                               CanReprocessMessage = !string.IsNullOrEmpty(File.ReadAllText(fileName)),
                                                                           });
            }
        }

        #endregion

       #region Public properties and methods

        /// <summary>
        /// Stores the filter and display file according to filter
        /// </summary>
        /// <param name="queryString">query string</param>
        public void SetFilter(CYRETIX.Sequoia.Toolbox.Api.IQueryString queryString)
        {
            m_QueryString = queryString;
            if (String.IsNullOrEmpty(FolderPath)) return;

            m_DirectoryDataProvider = new DirectoryDataProvider(FolderPath);
            
            string filter = queryString.ContainsKey("filter") ? queryString["filter"] : String.Empty;
            
            // Filter Display by Last Hours
            if (filter.Equals(Properties.Resources.FilterLastHours, StringComparison.CurrentCultureIgnoreCase))
                m_FolderPathContent = m_DirectoryDataProvider.LastHours();
            // Filter Display by Today
            else if (filter.Equals(Properties.Resources.FilterToday, StringComparison.CurrentCultureIgnoreCase))
                m_FolderPathContent = m_DirectoryDataProvider.Today();
            // Filter Display by All messages
            else if (filter.Equals(Properties.Resources.FilterAll, StringComparison.CurrentCultureIgnoreCase))
                m_FolderPathContent = m_DirectoryDataProvider.All();
            // Filter Display by None
            else
                m_FolderPathContent = m_DirectoryDataProvider.Empty();

            MessageReprocessFolderPathView.SetListView(m_FolderPathContent, FolderPath);
        }

        /// <summary>
        /// Update Message Queue name from the toolbar
        /// </summary>
        public void UpdateMessageQueueName()
        {
            //Update From tool bar
            PublishMessageQueueChangedEvent();
        }

        /// <summary>
        /// Publish Message Queue Name
        /// </summary>
        private void PublishMessageQueueChangedEvent()
        {
            m_EventAggregator.GetEvent<MessageQueueChanged>().Publish(MessageReprocessFolderPathView.Gateway == "HELIOS"
                            ? Properties.Settings.Default.HeliosInboundMessageQueueName
                            : Properties.Settings.Default.OrchestrationEngineInboundMessageQueueName);
        }

        /// <summary>
        /// Stores the file path to be display
        /// </summary>
        public string FolderPath { get; set; }

        #endregion

       #region Interface Implementation
       
        /// <summary>
        /// Provides the IMessageReprocessFolderPathPageView view associated with the IMessageReprocessFolderPathPagePresenter.
        /// </summary>
        public IMessageReprocessFolderPathPageView MessageReprocessFolderPathView { get; set; }

        /// <summary>
        /// Provides a reference to the required view inside the view.
        /// This allows the container to add the view.
        /// <example>
        /// if((Window)View !=null)
        /// {
        ///     ((Window)View).Show();
        /// }
        /// </example>
        /// </summary>
        public Control View
        {
            get { return (Control)MessageReprocessFolderPathView; }
        }

        /// <summary>
        /// Allows the container to register a view for a specific identifier.
        /// </summary>
        public string Identifier
        {
            get { return ("messageReprocessAddin:\\folderPath"); }
        }

        /// <summary>
        /// Allows the container to assign a display name for this view.
        /// </summary>
        public string DisplayName
        {
            get { return Properties.Resources.FolderPath; }
        }

        /// <summary>
        /// Gets or sets Command that is invoked when control line is selected. 
        /// </summary>
        public ICommand FolderPathSelected { get; private set; }

        public ICommand FolderPathRefreshed { get; private set; }

        public ICommand FolderSelectCommand { get; private set; }

        public ICommand GatewaySelectedCommand { get; private set; }

        #endregion

        #region Data members

        /// <summary>
        /// store the folderpath contents
        /// </summary>
        private List<FolderPathContentInformation> m_FolderPathContent;

        /// <summary>
        /// Stores the Event Aggregator
        /// </summary>
        private readonly IEventAggregator m_EventAggregator;

        /// <summary>
        /// Directory Reader
        /// </summary>
        private IDirectoryDataProvider m_DirectoryDataProvider;

        /// <summary>
        /// Stores Folder browser dialog service
        /// </summary>
        private readonly IFolderBrowserDialogService m_FolderBrowserDialogService;

        /// <summary>
        /// stores the query string
        /// </summary>
        private CYRETIX.Sequoia.Toolbox.Api.IQueryString m_QueryString;

        /// <summary>
        /// Stores The MEssage Reprocess Page Presenter
        /// </summary>
        private IMessageReprocessPagePresenter m_MessageReprocessPagePresenter;

        #endregion
    }
}
