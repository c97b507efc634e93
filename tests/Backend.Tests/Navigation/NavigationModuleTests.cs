/*
 * Starts the navigation module against a real Unity container and region manager and checks what
 * ends up on screen. Region adapters for a WinForms Panel and a DevExpress NavBarControl are
 * registered first, so the manager can host views in both. The test then asserts that the panel
 * holds only the navigation bar and that the options region exists.
 */
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Navigation;
using CYRETIX.Sequoia.Composite.WinForms.DevExRegionAdapters;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Regions;
using DevExpress.XtraNavBar;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.Navigation
{
    /// <summary>
    /// Tests in the same xUnit collection do not run in parallel, so the WinForms controls here are
    /// not created at the same time as those in other tests of that collection.
    /// </summary>
    [Collection("Windows Forms")]
    public class NavigationModuleTests
    {
        // The client starts the module: it registers its views and services and shows the navigation bar in the client's
        // navigation panel, where the bar takes the navigation options of the other modules
        [Fact]
        public void InitialisingTheModuleShowsTheNavigationBarInTheNavigationPanel()
        {
            var container = new UnityContainer();
            // A single aggregator for the whole container, so the module and everything resolved
            // from the container share the same events.
            container.RegisterType<IEventAggregator, EventAggregator>(new ContainerControlledLifetimeManager());
            container.RegisterType<IDelegateCommandFactory, DelegateCommandFactory>();
            var mappings = new RegionAdapterMappings();
            mappings.RegisterMapping(typeof(Panel), container.Resolve<PanelRegionAdapter>());
            mappings.RegisterMapping(typeof(NavBarControl), container.Resolve<XtraNavBarControlRegionAdapter>());
            var regionManager = new RegionManager(mappings);
            container.RegisterInstance<IRegionManager>(regionManager);
            var navigationPanel = new Panel();
            // The region name must match the one the module adds its bar to, or the panel stays
            // empty.
            regionManager.AttachNewRegion(navigationPanel, "region://navigationPanel");

            new NavigationModule(container, regionManager).Initialize();

            var bar = Assert.IsAssignableFrom<NavBarControl>(navigationPanel.Controls.Cast<Control>().Single());
            Assert.Equal("NavigationBar", bar.Name);
            // The module is expected to have added the navigation options region.
            Assert.True(regionManager.Regions.ContainsKey("region://navigationOptions"));
        }
    }
}
