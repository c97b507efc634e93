/*
 * Drives the installer step that makes a server's private message queues match a list read from
 * XML. Setup or a refresh reads the existing private queue names through the controller, loads
 * SequoiaMessageQueues.xml from the current directory, and turns each configured queue into a grid
 * row marked Create, Delete or None. The view object is shared with the view, which binds the
 * server box and the grid to it, so changes to its collections show up there directly. Execute
 * then creates the marked queues first and deletes second, using paths built from the Server
 * value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using CYRETIX.Common;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Server.Installer.Events;

using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.MessageQueueingTask
{
    public class MessageQueueingTaskPresenter: IMessageQueueingTaskPresenter
    {
        private readonly IMessageQueueTaskView m_View;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly ISafeInvoker m_SafeInvoker;
        private readonly IMessageQueueController m_MessageQueueController;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IEnvironmentWrapper m_EnvironmentWrapper;

        private InstallStateEnum m_State;
        private IDictionary<string, object> m_SetupStateBag;
        private readonly MessageQueuingTaskViewObject m_ViewObject;
        private readonly WrappedBackgroundWorker m_Worker;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        public object ViewObject => m_ViewObject;
        public object View => m_View;
        public string DisplayName => "Message Queue Configuration";
        public string Description => "Creates and configures message queues.";
        public ImageEnum DisplayImage => ImageEnum.ServerAction;
        public string UniqueIdentifier => "MessageQueueingTaskPresenter";
        public int DisplayOrder => 55;
        public InstallStateEnum State
        {
            get => m_State;
            private set
            {
                m_State = value;
                RaisePropertyChanged(Utilities.GetMemberName<MessageQueueingTaskPresenter>(x => x.State));
            }
        }

        /// <summary>
        /// A new empty list on every read, so this task declares no dependencies.
        /// </summary>
        public List<string> Dependencies => new List<string>();
        public List<IErrorDetail> ErrorDetails { get; private set; }

        public MessageQueueingTaskPresenter(IMessageQueueTaskView view, IFileSystemFactory fileSystemFactory, IXmlSerialization xmlSerialization, ISafeInvoker safeInvoker, IMessageQueueController messageQueueController, IEventAggregator eventAggregator, IEnvironmentWrapper environmentWrapper)
        {
            ErrorDetails = new List<IErrorDetail>();
            State = InstallStateEnum.NotExecuted;

            m_FileSystemFactory = fileSystemFactory;
            m_XmlSerialization = xmlSerialization;
            m_SafeInvoker = safeInvoker;
            m_MessageQueueController = messageQueueController;
            m_EventAggregator = eventAggregator;
            m_EnvironmentWrapper = environmentWrapper;

            m_ViewObject = new MessageQueuingTaskViewObject();

            m_View = view;
            // The view reads ViewObject inside SetPresenter, so m_ViewObject has to be created
            // before this call.
            m_View.SetPresenter(this);

            m_Worker = new WrappedBackgroundWorker();
            BindToEvents();
        }

        public void Setup(IDictionary<string, object> setupStateBag)
        {
            m_SetupStateBag = setupStateBag;

            if (string.IsNullOrEmpty(m_ViewObject.Server))
            {
                // "." is the MSMQ path notation for the local machine, so GetPath yields e.g.
                // .\orders until another server is entered.
                m_ViewObject.Server = ".";
            }

            // Rows are only built on the first Setup; later calls keep the current grid, and
            // refreshing is left to FetchMessageQueues.
            if (!m_ViewObject.QueuesToDisplay.Any())
            {
                FetchExistingMessageQueuesSync();
            }
        }

        public void Execute()
        {
            // just return as nothing needs doing
            if (!m_ViewObject.QueuesToDisplay.Any())
            {
                // With no rows, State is left as it was, e.g. NotExecuted.
                return;
            }

            // If a controller call throws, the exception leaves this method with State still
            // Executing.
            State = InstallStateEnum.Executing;

            // create queues
            CreatePrivateQueues();

            // delete queues
            DeletePrivateQueues();

            State = InstallStateEnum.OK;
        }

        public void FetchMessageQueues()
        {
            // Rows are cleared at once; the worker's completion handler rebuilds them.
            m_ViewObject.QueuesToDisplay.Clear();
            m_SafeInvoker.SafeInvokeAsync(() =>
            {
                if (m_Worker.IsBusy)
                {
                    return;
                }

                m_View.DisableControls(true);
                // Removing each handler before adding it keeps exactly one subscription, however
                // many refreshes run on the same worker.
                m_Worker.DoWork -= GetPrivateQueuesByMachineAsync;
                m_Worker.DoWork += GetPrivateQueuesByMachineAsync;
                m_Worker.RunWorkerCompleted -= UpdateAfterGetPrivateQueuesByMachineAsync;
                m_Worker.RunWorkerCompleted += UpdateAfterGetPrivateQueuesByMachineAsync;
                m_Worker.RunWorkerAsync();
            });
        }

        private void CreatePrivateQueues()
        {
            // Each created queue's row is reset to None, which through ActionType also updates its
            // shown text, so a second Execute will not create it again.
            foreach (var queueToCreate in GetQueuesByActionType(MessageQueueActionType.Create))
            {
                CreateMessageQueue(queueToCreate);
                var match = m_ViewObject.QueuesToDisplay.FirstOrDefault(x => x.MessageQueue == queueToCreate.Name);

                if (match != null)
                {
                    match.ActionType = MessageQueueActionType.None;
                }
            }
        }

        private void CreateMessageQueue(MessageQueueDetail queueToCreate)
        {
            m_MessageQueueController.CreateMessageQueue(GetPath(queueToCreate), queueToCreate.Transactional);
        }

        private void DeletePrivateQueues()
        {
            // Runs after CreatePrivateQueues; deleted rows keep their Delete action.
            var queuesToDelete = GetQueuesByActionType(MessageQueueActionType.Delete);

            foreach (var queue in queuesToDelete)
            {
                DeleteMessageQueue(queue);
            }
        }

        private IList<MessageQueueDetail> GetQueuesByActionType(MessageQueueActionType actionType)
        {
            // Pairs every configured queue with every grid row and keeps the configured entries
            // whose row has this action and the same name. Rows take their names from the
            // configuration in SetupGridData, so plain == matches them. Example: config [A, B]
            // with rows A:Create and B:None gives [A] for Create and nothing for Delete. A name
            // listed twice in the configuration yields two rows and so appears four times.
            return m_ViewObject.QueuesFromConfiguration.Queues.SelectMany(configQueue => m_ViewObject.QueuesToDisplay,
                    (configQueue, gridData) => new
                    {
                        configQueue,
                        gridData
                    })
                .Where(a => a.gridData.ActionType == actionType && a.gridData.MessageQueue == a.configQueue.Name)
                .Select(a => a.configQueue)
                .ToList();
        }

        private void DeleteMessageQueue(MessageQueueDetail queueToDelete)
        {
            m_MessageQueueController.Delete(GetPath(queueToDelete));
        }

        private string GetPath(MessageQueueDetail messageQueueDetail)
        {
            // Example: Server "." and queue name orders give .\orders; the name is used exactly as
            // configured.
            return $@"{m_ViewObject.Server}\{messageQueueDetail.Name}";
        }


        private void SetupGridData()
        {
            // A null result, from a missing file or a failed read, leaves the grid empty.
            m_ViewObject.QueuesFromConfiguration = FetchQueuesFromConfiguration();

            if (m_ViewObject.QueuesFromConfiguration == null)
            {
                return;
            }

            foreach (var queue in m_ViewObject.QueuesFromConfiguration.Queues)
            {
                MessageQueueActionType actionType;

                // check wether the queue exists
                if (m_ViewObject.ExistingQueues.Any(x => x.Equals(queue.Name, StringComparison.InvariantCultureIgnoreCase)))
                { 
                    // queue exists
                    actionType = queue.DeleteIfExists ? MessageQueueActionType.Delete : MessageQueueActionType.None;
                }
                else
                { 
                    // queue doesn't exist
                    actionType = queue.DeleteIfExists ? MessageQueueActionType.None : MessageQueueActionType.Create;
                }

                var gridRow = new MessageQueueGridData { MessageQueue = queue.Name, ActionType = actionType };
                m_ViewObject.QueuesToDisplay.Add(gridRow);
            }
        }

        private MessageQueueInfo FetchQueuesFromConfiguration()
        {
            try
            {
                var dir = m_FileSystemFactory.GetDirectoryWrapper(m_EnvironmentWrapper.CurrentDirectory);
                // DefaultIfEmpty(null) makes FirstOrDefault return null when no file matches,
                // which the next line turns into a null result.
                var firstQueue = dir.GetFiles("SequoiaMessageQueues.xml").DefaultIfEmpty(null).FirstOrDefault();
                if (firstQueue == null || !firstQueue.Exists)
                    return null;

                var security = m_XmlSerialization.DeserializeFromXml<MessageQueueInfo>(firstQueue.ReadAllText());

                return security;
            }
            catch (Exception e)
            {
                // Any read or deserialization error is shown to the user and treated as no
                // configuration.
                m_View.DisplayError(e.Message);
                return null;
            }
        }

        private void FetchExistingMessageQueuesSync()
        {
            // Runs on the caller's thread; on a controller failure the error is logged, the grid
            // stays empty and the controls are enabled.
            try
            {
                m_ViewObject.QueuesToDisplay.Clear();
                UpdateExistingQueues(m_MessageQueueController.GetPrivateQueuesNamesByMachine(m_ViewObject.Server).ToList());
                SetupGridData();
            }
            catch (Exception)
            {
                Logger.Error(x => x.Message("Unable to locate any Private message queues for machine name: [{0}]", m_ViewObject.Server));
                m_View.DisableControls(false);
            }
        }

        private void UpdateExistingQueues(IEnumerable<string> messageQueueNames)
        {
            // Replaces the previous server's names entirely, so stale names cannot mark queues as
            // existing.
            m_ViewObject.ExistingQueues.Clear();
            foreach (var queueName in messageQueueNames)
            {
                m_ViewObject.ExistingQueues.Add(queueName);
            }
        }

        private void UpdateAfterGetPrivateQueuesByMachineAsync(object sender, RunWorkerCompletedEventArgs args)
        {
            // Runs when the worker finishes; controls are enabled again whether the fetch failed
            // or not.
            m_ViewObject.QueuesToDisplay.Clear();
            if (args.Error != null)
            {
                m_View.DisplayError(args.Error.Message);
            }
            else
            {
                // The cast matches the List<string> that GetPrivateQueuesByMachineAsync stores in
                // Result.
                UpdateExistingQueues((IEnumerable<string>)args.Result);
                SetupGridData();
            }
            m_View.DisableControls(false);
        }

        private void GetPrivateQueuesByMachineAsync(object sender, DoWorkEventArgs args)
        {
            // Runs on the worker thread and reads Server at that moment; an exception here reaches
            // the completion handler as args.Error.
            args.Result = m_MessageQueueController.GetPrivateQueuesNamesByMachine(m_ViewObject.Server).ToList();
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void BindToEvents()
        {
            // Keeps the view disabled between the install-started and install-finished events.
            m_EventAggregator.GetEvent<SimpleInstallStartedEvent>().Subscribe(x => m_View.DisableControls(true));
            m_EventAggregator.GetEvent<SimpleInstallFinishedEvent>().Subscribe(x => m_View.DisableControls(false));
        }
    }
}
