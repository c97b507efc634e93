/*
 * Wires the message reprocess add-in into the toolbox shell when the module loader calls
 * Initialize. It first registers the page presenter, the child presenters with their views, and
 * the dialog, folder, file and writer helpers in the Unity container. It then adds a navigation
 * group whose links all open the same view address with different filter queries. The three child
 * presenters share one interface and differ only by registration name, which lets the page
 * presenter collect them with ResolveAll.
 */
namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin
{
    using global::Microsoft.Practices.Composite.Modularity;
    using global::Microsoft.Practices.Unity;

    using CYRETIX.Sequoia.Toolbox.Api;
    using CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.FolderPathReprocess;
    using CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.JournalMessageReprocess;
    using CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.MessageLogReprocess;
    using CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.ServiceWrapper;

    public class MessageReprocessModule : IModule
    {
        protected INavigationService Navigation { get; private set; }

        protected IViewService ViewService { get; private set; }

        protected IUnityContainer Container { get; private set; }

        /// <summary>
        /// Only stores the injected services; nothing is registered until Initialize runs.
        /// </summary>
        public MessageReprocessModule(IUnityContainer container, INavigationService navigation, IViewService viewService)
        {
            this.Navigation = navigation;
            this.ViewService = viewService;
            this.Container = container;
        }

        public void Initialize()
        {
            // Registration runs before the links are added, so the presenter named by the view
            // address can already be resolved when a link is followed.
            RegisterViews();
            AddLinks();
        }

        private void RegisterViews()
        {
            // The page is registered under the view address with SingletonInstance. Its presenter
            // keeps the queue name and hosted children between Initialise calls, and that state
            // carries over only if the same instance is reused. Each child presenter is registered
            // under its own name (message log, folder path, journal), because ResolveAll returns
            // named registrations.
            Container.RegisterType<IToolboxPage, MessageReprocessPagePresenter>(MessageReprocessConstants.MessageReprocessView, new SingletonInstance())
                .RegisterType<IMessageReprocessPageView, MessageReprocessPageView>()

                .RegisterType<IMessageReprocessControlPresenter, MessageReprocessMessageLogPagePresenter>(MessageReprocessConstants.MessageLogName)
                .RegisterType<IMessageReprocessMessageLogPageView, MessageReprocessMessageLogPageView>()

                .RegisterType<IMessageReprocessControlPresenter, MessageReprocessFolderPathPagePresenter>(MessageReprocessConstants.FolderPathName)
                .RegisterType<IMessageReprocessFolderPathPageView, MessageReprocessFolderPathPageView>()

                .RegisterType<IMessageReprocessControlPresenter, JournalMessageReprocessPagePresenter>(MessageReprocessConstants.JournalName)
                .RegisterType<IJournalMessageReprocessPageView, JournalMessageReprocessPageView>()

                .RegisterType<IDialogService, MsgBoxService>()
                .RegisterType<IFolderBrowserDialogService, FolderBrowserDialogService>()
                .RegisterType<ISaveFileDialogService, SaveFileDialogService>()
                .RegisterType<IStreamWriterService, StreamWriterService>();
        }

        private void AddLinks()
        {
            // The group title comes from resources, as do the link captions below.
            var group = Navigation.AddGroup(Properties.Resources.MessageReprocess);

            // Each link's filter value is a key of dictionaryFilter. SetActiveContoller reads it
            // to choose the caption and passes the whole query to the active child.
            group.Links.Add(Properties.Resources.NavLinkAll, new global::System.Uri(@"view://messagereprocess?filter=all"));
            group.Links.Add(Properties.Resources.NavLinkToday, new global::System.Uri(@"view://messagereprocess?filter=today"));
            // This link carries an hours value next to the filter. The child presenter receives it
            // through SetFilter.
            group.Links.Add(Properties.Resources.NavLinkLastHours, new global::System.Uri(@"view://messagereprocess?filter=lastHours;hours=8"));
            group.Links.Add(Properties.Resources.NavLinkReceived, new global::System.Uri(@"view://messagereprocess?filter=received"));
            group.Links.Add(Properties.Resources.NavLinkSent, new global::System.Uri(@"view://messagereprocess?filter=sent"));
        }
    }
}
