/*
 * Loads DataImportingModule against hand-made navigation and view services and a real Unity
 * container. It then checks the one navigation group and link the module adds, and that the link's
 * address names a page registered in the container. Group keeps its links in a list and is also
 * its own link collection, so Links enumerates exactly what Add put in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CYRETIX.Sequoia.Toolbox.Api;
using CYRETIX.Sequoia.Toolbox.DataImportingAddin;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.DataImporting
{
    /// <summary>
    /// xUnit runs the test classes that share this collection name one after another, never in
    /// parallel with each other.
    /// </summary>
    [Collection("Validation registrations")]
    public class DataImportingModuleTests
    {
        private class Link : INavigationLink
        {
            public string Text { get; set; }
            public Uri ViewUri { get; set; }
        }

        private class Group : INavigationGroup, INavigationLinkCollection
        {
            private readonly List<INavigationLink> m_Links = new List<INavigationLink>();
            public string Text { get; set; }
            public INavigationLinkCollection Links => this;
            public INavigationLink Add(string text, Uri viewUri) { var link = new Link { Text = text, ViewUri = viewUri }; m_Links.Add(link); return link; }
            public void Remove(INavigationLink link) => m_Links.Remove(link);
            public IEnumerator<INavigationLink> GetEnumerator() => m_Links.GetEnumerator();
            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }

        private class Navigation : INavigationService
        {
            public readonly List<Group> Groups = new List<Group>();
            public INavigationGroup AddGroup(string text) { var group = new Group { Text = text }; Groups.Add(group); return group; }
        }

        private class Views : IViewService
        {
            /// <summary>
            /// Navigation requests are ignored; the test only inspects what Initialize adds and
            /// registers.
            /// </summary>
            public void NavigateTo(Uri uri) { }
        }

        // The toolbox loads the add-in: it offers "Import Accounts" under its own group, opening the page it registers under
        // the link's address
        [Fact]
        public void TheAddInOffersTheAccountImportPageUnderItsLink()
        {
            var container = new UnityContainer();
            var navigation = new Navigation();

            new DataImportingModule(navigation, new Views(), container).Initialize();

            var group = Assert.Single(navigation.Groups);
            Assert.Equal("External Data Importing", group.Text);
            var link = Assert.Single(group.Links);
            Assert.Equal("Import Accounts", link.Text);
            // The page is looked up under a registration name equal to the link URI's
            // OriginalString, the exact text the Uri was built from, not a normalised form of it.
            Assert.True(container.IsRegistered<IToolboxPage>(link.ViewUri.OriginalString));
        }
    }
}
