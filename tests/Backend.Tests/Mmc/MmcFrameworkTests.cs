using System.Collections.ObjectModel;
using System.Linq;
using CYRETIX.Sequoia.MmcFramework;
using Microsoft.ManagementConsole;
using Xunit;
using ScopeNode = CYRETIX.Sequoia.MmcFramework.ScopeNode;

namespace Backend.Tests.Mmc
{
    /// <summary>
    /// Tests in the same xUnit collection do not run in parallel with each other.
    /// </summary>
    [Collection("Windows Forms")]
    public class MmcFrameworkTests
    {
        private class ListNode : ScopeNode
        {
            public int Loads;
            public override Collection<ScopeNode> LoadChildNodes()
            {
                Loads++;
                // The load count in each name shows which load made the children: the first load
                // gives "Site 1" and "Team 1".
                return new Collection<ScopeNode> { new ListNode { DisplayName = "Site " + Loads }, new ListNode { DisplayName = "Team " + Loads } };
            }
            public void Expand() { OnExpand(new AsyncStatus()); }
        }

        private class FakeControl : IPropertiesUserControl
        {
            public bool SaveResult, Updated;
            public void DefaultControls(ScopeNode parentNode) { }
            public bool SaveData() { return SaveResult; }
            public void UpdateParentNode() { Updated = true; }
            public Collection<string> GetErrorList() { return new Collection<string>(); }
            public void SetUpBlankRecord(ScopeNode parentNode) { }
        }

        private class Page : MmcPropertyPage
        {
            public Page(ScopeNode node) : base(node) { }
            public bool Apply() { return OnApply(); }
        }

        [Fact]
        public void Expanding_a_node_loads_its_children_once_and_reload_replaces_them()
        {
            var node = new ListNode();
            node.Expand();
            // The second expansion must not load again, so Loads stays at 1.
            node.Expand();

            Assert.True(node.IsExpanded);
            Assert.Equal(1, node.Loads);
            Assert.Equal(new[] { "Site 1", "Team 1" }, node.Children.Select(c => c.DisplayName));
            var first = node.Children[0];
            Assert.Same(node, first.Parent);

            node.ReloadChildren();

            Assert.Equal(new[] { "Site 2", "Team 2" }, node.Children.Select(c => c.DisplayName));
            // A child dropped by the reload no longer has a parent.
            Assert.Null(first.Parent);
        }

        [Fact]
        public void Applying_a_property_page_updates_the_expanded_node_only_when_the_save_succeeds()
        {
            var node = new ListNode { IsExpanded = true };
            var control = new FakeControl { SaveResult = false };
            var page = new Page(node) { ChildControl = control };

            // A failed save makes apply return false without updating the parent node.
            Assert.False(page.Apply());
            Assert.False(control.Updated);

            control.SaveResult = true;
            Assert.True(page.Apply());
            Assert.True(control.Updated);
        }

        [Fact]
        public void A_parent_node_offers_a_new_child_action()
        {
            var node = new ListNode { ChildNodeName = "Team" };
            new StandardParentNodeActions(node, typeof(FakeControl)).ApplyActions();

            // Action here is Microsoft.ManagementConsole.Action, since System is not imported; its
            // texts are built from ChildNodeName.
            var action = Assert.IsType<Action>(Assert.Single(node.ActionsPaneItems));
            Assert.Equal("New Team...", action.DisplayName);
            Assert.Equal("Adds a new Team", action.Description);
            Assert.Equal("AddChildNode", action.Tag);
        }
    }
}
