/*
 * Checks the tab-control region adapter and the authorising delegate command. The first test
 * attaches a region to a tab control and follows views through pages, the active view and the
 * tab-change events the adapter publishes. The second runs commands through a container holding an
 * authorisation service that refuses one action.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.DevExRegionAdapters;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Regions;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using DevExpress.XtraTab;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.Composite
{
    /// <summary>
    /// Tests sharing this collection are run one at a time.
    /// </summary>
    [Collection("Windows Forms")]
    public class RegionAdapterTests
    {
        private class NavigableView : UserControl, INavigable
        {
            public string ParentModule { get; set; }
        }

        [Fact]
        public void TabRegionShowsEachViewOnAPageAndActivatesTheSelectedOne()
        {
            var container = new UnityContainer();
            // Registered as a singleton so the adapter resolved below and the subscriber share one
            // aggregator; with Unity's default per-resolve lifetime each would get its own, and
            // the subscriber would see no events.
            container.RegisterType<IEventAggregator, EventAggregator>(new ContainerControlledLifetimeManager());
            var mappings = new RegionAdapterMappings();
            // Resolved through the container so the adapter's constructor dependencies come from
            // it.
            mappings.RegisterMapping(typeof(XtraTabControl), container.Resolve<XtraTabControlRegionAdapter>());
            var tabs = new XtraTabControl();
            var regionManager = new RegionManager(mappings);
            regionManager.AttachNewRegion(tabs, "region://mainPanel");
            var region = regionManager.Regions["region://mainPanel"];
            var changes = new List<TabChangedObject>();
            container.Resolve<IEventAggregator>().GetEvent<TabChangedEvent>().Subscribe(changes.Add);

            var first = new NavigableView { Text = "Jobs", ParentModule = "Core" };
            var second = new NavigableView { Text = "Shipments", ParentModule = "Core" };
            region.Add(first, "view://jobs");
            region.Add(second);

            Assert.Equal(new[] { "Jobs", "Shipments" }, tabs.TabPages.Cast<XtraTabPage>().Select(p => p.Text));
            // The view added last is the one active view, and exactly one tab change has been
            // published so far, for its page.
            Assert.Same(second, region.ActiveViews.Single());
            Assert.Equal("Shipments", changes.Single().PageTitle);

            // Selecting a page in the control makes that page's view the region's active view.
            tabs.SelectedTabPage = (XtraTabPage)tabs.TabPages[0];
            Assert.Same(first, region.ActiveViews.Single());

            // Removing a view removes its page, while the first view can still be found by the
            // name it was added with.
            region.Remove(second);
            Assert.Equal(new[] { "Jobs" }, tabs.TabPages.Cast<XtraTabPage>().Select(p => p.Text));
            Assert.Same(first, region.GetView("view://jobs"));
        }

        private class Refusing : IAuthorisationService
        {
            /// <summary>
            /// Allows every action key except the refused one; the other overload ignores the
            /// suppress flag, and registering a provider does nothing.
            /// </summary>
            public bool IsAuthorised(string actionKey, object commandParameter) => actionKey != "action://refused";
            public bool IsAuthorised(string actionKey, object commandParameter, bool suppressNotification) => IsAuthorised(actionKey, commandParameter);
            public void RegisterCustomAuthorisationProvider(IAuthorisationProvider authorisationProvider) { }
        }

        [Fact]
        public void CommandRunsOnlyWhenItsActionIsAuthorised()
        {
            var container = new UnityContainer();
            container.RegisterInstance<IAuthorisationService>(new Refusing());
            var runs = new List<string>();
#pragma warning disable 618
            // The refused command never calls its action, so only b reaches the list.
            new DelegateCommand<string>(runs.Add, null, "action://refused", container).Execute("a");
            new DelegateCommand<string>(runs.Add, null, "action://allowed", container).Execute("b");
#pragma warning restore 618

            Assert.Equal(new[] { "b" }, runs);
        }
    }
}
