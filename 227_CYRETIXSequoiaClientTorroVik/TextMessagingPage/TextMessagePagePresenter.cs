/*
 * Runs the text messages page. The constructor binds a grid and a summary pane to one live binding
 * source and creates the retry, delete and open commands. It attaches those commands to the grid's
 * delete button, its double click and its context menu. Initialise must be called afterwards to
 * start binding with the folder's query text and list args. Results from the live list manager
 * switch the list pane between the grid and an error view. Delete and open each resolve a single
 * selected row to a TextMessage through the page's persistence controller. HostClosed unhooks and
 * disposes the shared resources.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;

namespace CYRETIX.Sequoia.Client.TorroVik.TextMessagingPage
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.TorroVik.Constants;
    using CYRETIX.Sequoia.Client.TorroVik.Properties;
    using CYRETIX.Sequoia.Client.TorroVik.TextMessageEditor;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
    using CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Composite.WinForms.Views;
    using CYRETIX.Sequoia.Controls.WinForms;
    using FensaFen.Common.EntityModel;
    using FensaFen.Persistence;
    using ISynchronizeInvoke = System.ComponentModel.ISynchronizeInvoke;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;

    public class TextMessagePagePresenter : ITextMessagePagePresenter
    {
        public ISplitViewControl<ITextMessagePagePresenter> View { get; private set; }
        public IGridPresenter<ITextMessageListItem> ListPresenter { get; private set; }
        public Composite.WinForms.Events.ICommand RetryCommand { get; private set; }
        public Composite.WinForms.Events.ICommand DeleteCommand { get; private set; }
        public Composite.WinForms.Events.ICommand OpenMessageCommand { get; private set; }

        protected ITextMessageSummaryPresenter SummaryPresenter { get; private set; }
        protected IPersistenceController PersistenceController { get; private set; }
        protected IPersistenceControllerService PersistenceControllerService { get; private set; }
        protected IUnityContainer Container { get; private set; }
        protected IRegionManager RegionManager { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// True from the first failed list update until the next successful one. While it is set,
        /// further failures are neither shown nor logged.
        /// </summary>
        private bool m_InError;
        /// <summary>
        /// The folder's parameter text, used as the query when binding starts.
        /// </summary>
        private string m_NavigationParameter;
        /// <summary>
        /// Becomes null after HostClosed disposes it.
        /// </summary>
        private ILiveListBindingSourceManager<ITextMessageListItem, TextMessageListViewObject> m_LiveListListManager;

        public TextMessagePagePresenter(IUnityContainer container,
                                        ISplitViewControl<ITextMessagePagePresenter> view,
                                        ITextMessageSummaryPresenter summaryPresenter,
                                        IGridPresenter<ITextMessageListItem> listPresenter,
                                        IPersistenceControllerService persistenceControllerSerivce, IMessageBoxService messageBoxService,
                                        IBindingSourceManagerFactory bindingSourceManagerFactory, IRegionManager regionManager,
            ILiveListBindingSourceManagerBehaviour<ITextMessageListItem, TextMessageListViewObject> liveListBindingManagerBehaviour)
        {
            Container = container;
            RegionManager = regionManager;
            MessageBoxService = messageBoxService;

            PersistenceControllerService = persistenceControllerSerivce;
            // This controller lives as long as the page and is used to fetch messages for
            // commands. It is disposed in HostClosed.
            PersistenceController = PersistenceControllerService.CreatePersistenceController();

            ListPresenter = listPresenter;
            ListPresenter.BuildGrid(GridBuilderNames.TextMessageGridBuilderName);

            SummaryPresenter = summaryPresenter;
            View = view;
            View.Presenter = this;
            View.ParentModule = "module://torroVik";
            // The grid and the summary pane are both given this manager's BindingSource below, so
            // they show the same list.
            m_LiveListListManager = bindingSourceManagerFactory.GetNewManager<ITextMessageListItem, TextMessageListViewObject>(View);
            m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
            m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;
            m_LiveListListManager.AddBehaviour(liveListBindingManagerBehaviour);

            ListPresenter.DataSource = m_LiveListListManager.BindingSource;

            SummaryPresenter.DataSource = m_LiveListListManager.BindingSource;

            View.Title = Resources.TextMessagesCaption;
            View.Text = Resources.TextMessagesCaption;
            View.SetView1(ListPresenter.View);
            View.SetView2(SummaryPresenter.View);

            // These three calls must run in this order. Configuring and the context menu read the
            // command properties, and those stay null if CreateCommands could not resolve its
            // factory.
            CreateCommands();
            ConfigureCommands();

            BuildContextMenuCommand();
        }

        public void Initialise(INavigationFolderNode args)
        {
            m_NavigationParameter = args.Parameters;

            View.Text = args.Caption;
            View.Title = args.Caption;

            // The delegate lets the manager call GetTextMessageList with the query and a polling
            // flag. The args are of the type TextMessageFilterContextProvider accepts, carrying
            // the folder's parent id and position.
            m_LiveListListManager.StartBinding(new SequoiaQuery(m_NavigationParameter), (listSource, query, isPollingQuery) => listSource.GetTextMessageList(query, isPollingQuery), new TextMessageListProviderArgs
            {
                ParentId = args.ParentID,
                FolderPosition = args.Position
            });
        }
        /// <summary>
        /// The flag is set before the display is queued, so a burst of failures shows one error
        /// view and writes one log entry.
        /// </summary>
        private void OnListListUpdateFailed(object sender, Exception ex)
        {
            if (m_InError)
            {
                return;
            }
            m_InError = true;

            // DisplayError is queued through View.SafeInvokeAsync rather than called directly.
            View.SafeInvokeAsync(x =>
            {
                DisplayError(ex);
            });

            Logger.Error("List update failed", ex);
        }

        private void OnListListUpdatedSuccesfully(object arg1, EventArgs arg2)
        {
            View.SafeInvokeAsync(DoOnListUpdatedSuccesfully);
        }

        /// <summary>
        /// After an error, this puts the grid back in the first pane and clears the flag. It also
        /// clears the grid's busy state.
        /// </summary>
        private void DoOnListUpdatedSuccesfully(ISynchronizeInvoke obj)
        {
            if (m_InError)
            {
                View.SetView1(ListPresenter.View);
                m_InError = false;
            }
            if (ListPresenter.IsBusy)
            {
                ListPresenter.IsBusy = false;
            }
        }


        /// <summary>
        /// Replaces the list pane with an error view. The view's retry button runs RetryCommand,
        /// which refreshes the live list.
        /// </summary>
        private void DisplayError(Exception error)
        {
            IErrorView errorView = Container.Resolve<IErrorView>();
            errorView.ActivityName = Resources.FailureActivityName;
            errorView.ErrorCode = ErrorCodes.TextMessageListFetchDataError;
            errorView.ButtonText = Resources.RetryButtonText;
            errorView.ErrorMessage = error.Message;
            errorView.RetryCommand = RetryCommand;

            View.SetView1(errorView);
        }

        private void BuildContextMenuCommand()
        {
            this.ListPresenter.AddContextMenuItem(Resources.OpenCaption, null, 5, this.OpenMessageCommand);
            this.ListPresenter.AddContextMenuItem(Resources.DeleteCaption, null, 10, this.DeleteCommand);
        }

        private void CreateCommands()
        {
            // SafeResolve can return nothing. In that case every command is left unset.
            var delegateCommandFactory = Container.SafeResolve<IDelegateCommandFactory>();
            if (delegateCommandFactory == null)
            {
                return;
            }

            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler, "action://imports/textMessageEditor/deleteTextMessage");
            OpenMessageCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenMessageCommandHandler, "action://imports/textMessageEditor/openTextMessage");
        }

        private void ConfigureCommands()
        {
            ListPresenter.DeleteButtonCommand = DeleteCommand;
            ListPresenter.DoubleClickCommand = OpenMessageCommand;
        }

        private void RetryCommandHandler(object args)
        {
            m_LiveListListManager.Refresh();
        }

        /// <summary>
        /// Accepts either a List&lt;object&gt; or a List&lt;ITextMessageListItem&gt; holding
        /// exactly one row. Any other argument, an empty list or a multiple selection gives null.
        /// </summary>
        private TextMessage GetTextMessageFromArgument(object args)
        {
            ITextMessageListItem textMessageListViewObject = null;

            var listViewObjects = args as List<object>;
            if (listViewObjects != null && listViewObjects.Count == 1)
            {
                textMessageListViewObject = listViewObjects[0] as ITextMessageListItem;
            }
            else
            {
                var textMessages = args as List<ITextMessageListItem>;
                if (textMessages != null && textMessages.Count == 1)
                {
                    textMessageListViewObject = textMessages[0];
                }
            }

            if (textMessageListViewObject == null)
            {
                return null;
            }

            // The row is fetched again by primary key through the page's controller. A message is
            // returned only when exactly one entity comes back.
            var importAirList = PersistenceController.FetchEntities<TextMessage>(new PrimaryKeyList(new[]
            {
                new PrimaryKey(typeof (TextMessage), textMessageListViewObject.PrimaryKey)
            }));

            if (importAirList.Count == 1)
            {
                return importAirList[0];
            }

            return null;
        }

        private void DeleteCommandHandler(object args)
        {
            var textMessage = GetTextMessageFromArgument(args);

            // Returns early when IsBusinessObjectNull reports that no message was resolved.
            if (textMessage.IsBusinessObjectNull())
            {
                return;
            }

            // A fresh delete controller is resolved for each delete and disposed by the using
            // block, which releases its own persistence controller. The true or false result of
            // the prompt is ignored here.
            using (var deleteMessageController = Container.Resolve<IDeleteMessageController>())
            {
                deleteMessageController.DeleteTextMessage(new List<TextMessage>
                {
                    textMessage
                });
            }
        }

        private void OpenMessageCommandHandler(object args)
        {
            var textMessage = GetTextMessageFromArgument(args);

            if (textMessage.IsBusinessObjectNull())
            {
                return;
            }

            OpenExistingTextMessage(textMessage);
        }

        private void OpenExistingTextMessage(TextMessage textMessage)
        {
            // The view URI is keyed by message id, so each message has at most one editor in the
            // region. Opening the same message again activates the existing editor instead of
            // adding another.
            string existingTextMessageUri = "view://textMessageEditorView/" + textMessage.TextMessageID;
            IRegion region = RegionManager.Regions["region://childForms"];

            var existingTextMessageEditor = region.GetView(existingTextMessageUri) as ITextMessageEditorView;

            ITextMessageEditorPresenter textMessageEditorPresenter;
            if (existingTextMessageEditor == null)
            {
                textMessageEditorPresenter = Container.Resolve<ITextMessageEditorPresenter>();
                textMessageEditorPresenter.DisplayExistingTextMessage(textMessage);
                region.Add(textMessageEditorPresenter.View, existingTextMessageUri);
            }
            else
            {
                textMessageEditorPresenter = existingTextMessageEditor.Presenter;
            }
            region.Activate(textMessageEditorPresenter.View);
        }

        /// <summary>
        /// Events are unhooked before the manager is disposed, so no late update reaches this
        /// presenter. The null checks make a second call skip the disposals, but both child
        /// HostClosed calls run every time.
        /// </summary>
        public void HostClosed()
        {
            SummaryPresenter.HostClosed();
            ListPresenter.HostClosed();
            if (m_LiveListListManager != null)
            {
                m_LiveListListManager.ListUpdatedSuccesfully -= OnListListUpdatedSuccesfully;
                m_LiveListListManager.ListUpdateFailed -= OnListListUpdateFailed;
                m_LiveListListManager.Dispose();
                m_LiveListListManager = null;
            }
            if (PersistenceController != null)
            {
                PersistenceController.Dispose();
                PersistenceController = null;
            }
        }
    }
}
