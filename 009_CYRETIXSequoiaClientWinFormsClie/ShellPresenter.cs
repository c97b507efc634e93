// Written for the build: the presenter of the shell (the bootstrapper resolves it and shows its view; the shell hands it its
// first show, its closing and the loaded application). Its commands close the active page of the main panel, every page, or
// every page but the active one; closing the shell asks each open page (an INotifyWindowClosing view) whether it may close.
using System.Linq;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.WinFormsClient
{
    public class ShellPresenter : IShellPresenter
    {
        private const string MainPanelRegion = "region://mainPanel";
        private readonly IRegionManager m_RegionManager;

        public ShellPresenter(IShellView view, IRegionManager regionManager, IDelegateCommandFactory commandFactory, ICueCommandService cueCommandService)
        {
            View = view;
            m_RegionManager = regionManager;
            CloseCurrentTabCommand = commandFactory.CreateDelegateCommand<object>(x => CloseViews(v => IsActive(v)));
            CloseAllTabsCommand = commandFactory.CreateDelegateCommand<object>(x => CloseViews(v => true));
            CloseAllTabButThisCommand = commandFactory.CreateDelegateCommand<object>(x => CloseViews(v => !IsActive(v)));
            cueCommandService.RegisterCommand("command://closeActivePage", CloseCurrentTabCommand);
            View.Presenter = this;
        }

        public IShellView View { get; private set; }
        public ICommand CloseCurrentTabCommand { get; private set; }
        public ICommand CloseAllTabsCommand { get; private set; }
        public ICommand CloseAllTabButThisCommand { get; private set; }

        private IRegion MainPanel
        {
            get { return m_RegionManager.Regions.ContainsKey(MainPanelRegion) ? m_RegionManager.Regions[MainPanelRegion] : null; }
        }

        private bool IsActive(object view)
        {
            return MainPanel.ActiveViews.Contains(view);
        }

        /// <summary>Closes the pages of the main panel that the filter picks, each one only if it agrees to close.</summary>
        private void CloseViews(System.Func<object, bool> filter)
        {
            if (MainPanel == null)
                return;
            foreach (var view in MainPanel.Views.Where(filter).ToList())
            {
                var cancel = false;
                (view as INotifyWindowClosing)?.HostClosing(ref cancel);
                if (!cancel)
                    MainPanel.Remove(view);
            }
        }

        public void HostClosing(ref bool cancel)
        {
            if (MainPanel == null)
                return;
            foreach (var view in MainPanel.Views.OfType<INotifyWindowClosing>().ToList())
            {
                view.HostClosing(ref cancel);
                if (cancel)
                    return;
            }
        }

        public void OnFirstShow()
        {
        }

        public void OnApplicationLoaded()
        {
        }
    }
}
