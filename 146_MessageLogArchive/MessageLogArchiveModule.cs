/*
 * Plugs the message log archive into the host at start-up: Initialize registers the presenter and
 * its view with the Unity container, then adds a navigation group whose Search link points at the
 * presenter's view URI.
 */
using Microsoft.Practices.Composite.Modularity;
using CYRETIX.Sequoia.Toolbox.Api;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Toolbox.MessageLogArchiveAddin
{
    public class MessageLogArchiveModule : IModule
    {
        /// <summary>
        /// One constant serves as the presenter's registration name and as the base of the
        /// navigation link, keeping the two in step.
        /// </summary>
        public const string MessageLogView = "view://messagelogarchive";
   
        protected INavigationService Navigation { get; private set; }
        protected IViewService ViewService { get; private set; }
        protected IUnityContainer Container { get; private set; }

        public MessageLogArchiveModule(IUnityContainer container, INavigationService navigation, IViewService viewService)
        {
            Navigation = navigation;
            ViewService = viewService;
            Container = container;
        }
        
        public void Initialize()
        {        
            RegisterViews();
            AddLinks();
        }
        
        private void RegisterViews()
        {
            // Named registration: the presenter is resolved as IToolboxPage under the view URI,
            // and its view parameter comes from the IMessageLogArchivePageView mapping below.
            Container.RegisterType<IToolboxPage, MessageLogArchivePagePresenter>
                    (MessageLogView, new SingletonInstance());            
            Container.RegisterType<IMessageLogArchivePageView, MessageLogArchivePageView>();
        }
        
        private void AddLinks()
        {   
            Navigation.AddGroup("Message Log Archive")
                .Links.Add("Search", new System.Uri(MessageLogView + "?filter=all"));
        }
    }
}
