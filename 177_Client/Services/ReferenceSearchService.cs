/*
 * Adds a search box to the main toolbar, sends the typed text to the registered search providers,
 * and then either opens the single result or passes several results to a results presenter. The
 * constructor builds the toolbar item, and its repository editor wires up key and button handlers.
 * Each handler remembers the editor that raised the event and calls Search. Search returns true
 * only when at least one result was found, and the handlers clear the box only in that case, so
 * unmatched text stays for the user to correct. Search consults only providers added through
 * RegisterSearchProvider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Microsoft.Practices.Unity;
using Message=CYRETIX.Sequoia.Client.Infrastructure.Properties.Resources;
using Other=CYRETIX.Sequoia.Client.Infrastructure.Properties.Resources;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
    public class ReferenceSearchService : IReferenceSearchService
    {
        /// <summary>
        /// Editor that last raised a key or button event; null until the user first interacts.
        /// Search uses it to clear the text before showing the results page.
        /// </summary>
        private ButtonEdit m_ButtonEdit;

        protected List<IReferenceSearchProvider> RegisteredSearchProviders { get; set; }
        protected IMessageBoxService MessageBox { get; private set; }
        protected IUnityContainer Container { get; set; }

        public ReferenceSearchService(BarManager mainBarManager, IMessageBoxService messageBoxDialog, IUnityContainer container)
        {
            // Only the bar manager is checked; the message box service and container are stored as
            // given.
            Guard.Check.ArgumentNotNull(mainBarManager, "mainBarManager");
            MessageBox = messageBoxDialog;
            Container = container;
            RegisteredSearchProviders = new List<IReferenceSearchProvider>();
            // The toolbar item is built during construction, so the search box exists before any
            // provider is registered.
            AddSearchBarToToolbar(mainBarManager);
        }

        public void RegisterSearchProvider(IReferenceSearchProvider provider)
        {
            // Contains uses the provider's equality, so registering the same provider twice keeps
            // one entry, and that provider is queried once per search.
            if (!RegisteredSearchProviders.Contains(provider))
            {
                RegisteredSearchProviders.Add(provider);   
            }
        }
        
        public bool Search(String searchText)
        {
            // Null or empty text returns false without showing a message, so the calling handler
            // leaves the box unchanged.
            if (String.IsNullOrEmpty(searchText))
            {
                return false;
            }

            var results = new List<ISearchProviderResult>();

            // search for value as typed - regardless of case.
            List<IReferenceSearchProvider> providers = RegisteredSearchProviders.Where(p => p.CanSearchString(searchText) || p.CanSearchString(searchText.ToUpper())).ToList();
            // Results are appended in registration order. For example, with "abc", a provider that
            // accepts only "ABC" is still in this list because of the uppercase check in the
            // filter above.
            foreach (IReferenceSearchProvider provider in providers)
            {
                IEnumerable<ISearchProviderResult> resultsFromProvider = provider.Search(searchText);
                
                // there is a chance that this is case sensitive and matched but the result is cached against the uppercased version so will not be returned (CAB-43570)
                // if no result is found we will retry the search with the uppercase version of the string.
                if (resultsFromProvider == null) resultsFromProvider = provider.Search(searchText.ToUpper());
                // A provider that returns null for both casings adds nothing. An empty but
                // non-null sequence skips the uppercase retry and adds no results.
                if (resultsFromProvider != null) results.AddRange(resultsFromProvider);
            }

            // With no result from any provider the user is alerted, and false keeps the typed text
            // in the box.
            if (results.Count == 0)
            {
                MessageBox.Alert(Other.SearchResultsWindowTitle, Message.NoMatchResultsMessage, Other.NoMatchResultsText);
                
                return false;
            }

            if (results.Count == 1)
            {
                // A single result opens directly without the presenter; the calling handler clears
                // the box because true is returned.
                results[0].OpenResult();
            }
            else
            {
                if (m_ButtonEdit != null)
                {
                    // The box is cleared here, before the presenter is resolved and shown, for the
                    // case where several results were found.
                    m_ButtonEdit.Text = string.Empty;
                }

                // create a new instance of the results page if there is more than one result.
                Container.Resolve<IReferenceSearchResultsPresenter>().ShowResults(results);
            }

            return true;
        }

        private void AddSearchBarToToolbar(BarManager mainBarManager)
        {
            // The repository editor created here carries the key and button handlers, so typing
            // into this item drives Search.
            var item = new BarEditItem
                           {
                               Caption = "referenceSearchBarItem",
                               Edit = CreateRepositoryBarButtonEdit(),
                               Id = 99,
                               Name = "referenceSearchBarItem"
                           };
            XtraBarHelper.SetMetaData(item, "editbar://referrenceSearch", 1000f, new string[0]);
            item.Width = 250;

            // The item goes onto the dedicated search bar, which is reused if it already exists on
            // the manager.
            GetOrCreateBar(mainBarManager).AddItem(item);
        }

        private RepositoryItemButtonEdit CreateRepositoryBarButtonEdit()
        {
            var repositoryItemButtonEdit = new RepositoryItemButtonEdit();
            // The default buttons are removed so the editor shows only the search glyph button and
            // a delete button. The handler tells these two apart by their Kind.
            repositoryItemButtonEdit.Buttons.Clear();
            repositoryItemButtonEdit.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Glyph) { Image = Properties.Resources.Search },
                                                              new EditorButton(ButtonPredefines.Delete) });
            repositoryItemButtonEdit.Name = "referenceSearchBarButtonEdit";

            // CAB-36429 Ensure the EnterKey is not validated (as this behaves weirdly to the user)
            repositoryItemButtonEdit.ValidateOnEnterKey = false;

            // The handlers are attached to the repository item, so the sender is the editor
            // instance; that is why both handlers cast sender to ButtonEdit.
            repositoryItemButtonEdit.KeyDown += RepositoryItemButtonEditKeyDown;
            repositoryItemButtonEdit.ButtonPressed += RepositoryItemButtonEditButtonPressed;
            return repositoryItemButtonEdit;
        }

        private Bar GetOrCreateBar(BarManager mainBarManager)
        {
            // Looking the bar up by name lets a second call reuse the existing bar instead of
            // adding another one.
            Bar bar = mainBarManager.Bars.Cast<Bar>().Where(b => b.BarName == "bar://referenceSearchBar").FirstOrDefault();
            if (bar == null)
            {
                bar = new Bar(mainBarManager, "bar://referenceSearchBar");
                bar.Text = "ReferenceSearchBar";
                bar.DockStyle = BarDockStyle.Top;
                // Customization and closing are disabled so the user cannot hide or rearrange the
                // search bar.
                bar.OptionsBar.DisableCustomization = true;
                bar.OptionsBar.DisableClose = true;
                bar.OptionsBar.AllowQuickCustomization = false;
                mainBarManager.Bars.Add(bar);
            }
            return bar;
        }

        private void RepositoryItemButtonEditButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            var edit = sender as ButtonEdit;

            // A sender that is not a ButtonEdit is ignored and does not overwrite the remembered
            // editor.
            if (edit == null)
            {
                return;
            }
            m_ButtonEdit = edit;

            // The delete button only clears the text and never searches.
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                edit.Text = string.Empty;
                return;
            }

            // Any other button runs a search, and the text is cleared only when the search found
            // something.
            if (Search(edit.Text))
            {
                edit.Text = string.Empty;
            }
        }

        private void RepositoryItemButtonEditKeyDown(object sender, KeyEventArgs e)
        {
            var edit = sender as ButtonEdit;

            if (edit == null)
            {
                return;
            }
            m_ButtonEdit = edit;

            // Only the Return key searches; every other key passes through for normal typing.
            if (e.KeyCode == Keys.Return && Search(edit.Text))
            {
                edit.Text = string.Empty;
            }
        }
    }
}
