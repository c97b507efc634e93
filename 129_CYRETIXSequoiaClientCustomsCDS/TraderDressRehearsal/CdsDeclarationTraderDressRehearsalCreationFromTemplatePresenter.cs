/*
 * Drives a dialog page that lists declaration templates in a grid and lets the user search for one
 * and pick it. The constructor builds the commands, attaches itself to the view and binds the grid
 * presenter to a binding list. FetchData refills that list from the lookup service on every search
 * or refresh. A double-click with exactly one row selected passes that row to the host's
 * ReturnValueSelectedCommand. The host can also read the selection through CanGetReturnValue and
 * GetReturnValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal.TemplateList;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

using CYRETIX.Sequoia.Composite.WinForms.Events;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal
{
    public class CdsDeclarationTraderDressRehearsalCreationFromTemplatePresenter : ICdsDeclarationTraderDressRehearsalCreationFromTemplatePresenter, ICdsDeclarationTraderDressRehearsalCreationPagePresenter
    {
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        private readonly ISequoiaEntityGridPresenter<TestDeclarationTemplateListViewObject> m_ListPresenter;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly BindingList<TestDeclarationTemplateListViewObject> m_BindingList;
        /// <summary>
        /// The last text searched for, kept so the refresh command reruns the same query; it is
        /// null until the first search.
        /// </summary>
        private string m_LastFilterString;
        private System.Windows.Forms.BindingSource m_BindingSource;

        /// <summary>
        /// The host sorts its pages by this value in ascending order, so this page comes after any
        /// page with a lower number.
        /// </summary>
        public int Order
        {
            get { return 20; }
        }
        public ICommand SearchCommand { get; private set; }
        public ICommand DoubleClickCommand { get; private set; }
        public ICommand RefreshTemplateListCommand { get; private set; }
        protected ICdsDeclarationTraderDressRehearsalCreationFromTemplateView View { get; private set; }
        public ICdsDeclarationTraderDressRehearsalCreationHostPresenter HostPresenter { get; set; }
        /// <summary>
        /// Null when the view is not a WinForms control.
        /// </summary>
        public System.Windows.Forms.Control PageView
        {
            get
            {
                return View as System.Windows.Forms.Control;
            }
        }

        public CdsDeclarationTraderDressRehearsalCreationFromTemplatePresenter(
            ICdsDeclarationTraderDressRehearsalCreationFromTemplateView view,
            IDelegateCommandFactory delegateCommandFactory,
            ISequoiaEntityGridPresenter<TestDeclarationTemplateListViewObject> listPresenter,
            ISequoiaEntityLookupService lookupService)
        {
            m_DelegateCommandFactory = delegateCommandFactory;
            m_ListPresenter = listPresenter;
            m_LookupService = lookupService;
            View = view;
            m_BindingList = new BindingList<TestDeclarationTemplateListViewObject>();

            // The commands must exist before InitialiseListPresenter runs, because it hands
            // DoubleClickCommand to the grid presenter; if they were built afterwards, the grid
            // would receive null.
            CreateCommands();
            // Assigning the presenter is what makes the view hook up its search box events.
            View.Presenter = this;
            InitialiseListPresenter();
        }

        #region Implementation

        private void CreateCommands()
        {
            SearchCommand = m_DelegateCommandFactory.CreateDelegateCommand<string>(SearchCommandHandler);
            DoubleClickCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(DoubleClickCommandHandler);
            RefreshTemplateListCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(RefreshTemplateListCommandHandler);
        }

        private void RefreshTemplateListCommandHandler(object obj)
        {
            FetchData(m_LastFilterString);
        }

        private void DoubleClickCommandHandler(object obj)
        {
            var selectedRows = m_ListPresenter.SelectedRows;
            // No selection, or a selection of several rows, is ignored. HostPresenter must already
            // be set, which the host does while it sets up its pages.
            if (selectedRows.Count != 1)
            {
                return;
            }
            HostPresenter.ReturnValueSelectedCommand.Execute(selectedRows[0]);
        }

        private void SearchCommandHandler(string filterText)
        {
            FetchData(filterText);
        }

        private void FetchData(string filterText)
        {
            m_LastFilterString = filterText;
            // Null is searched as empty. Single quotes are doubled so they stay inside the quoted
            // literal: a'b becomes a''b.
            string escapedFilter = (m_LastFilterString ?? string.Empty).Replace("'", "''");
            // The same text is matched against both the template type and the template name.
            string filterString = string.Format("TemplateType like '%{0}%' OR TemplateName like '%{1}%'", escapedFilter, escapedFilter);
            var query = new SequoiaQuery(filterString);
            IEnumerable<ICdsDeclarationTemplateLookup> allObjectsOfType = m_LookupService.Lookup(typeof(ICdsDeclarationTemplateLookup), query).Cast<ICdsDeclarationTemplateLookup>();

            // The list is emptied only after the lookup has returned, then refilled; the binding
            // source passes the list changes on to the grid.
            m_BindingList.Clear();
            foreach (var templateLookup in allObjectsOfType)
            {
                m_BindingList.Add(new TestDeclarationTemplateListViewObject(templateLookup));
            }
        }

        private void InitialiseListPresenter()
        {
            // This one binding list stays wrapped for the presenter's lifetime, so FetchData
            // updates the grid by editing the list rather than swapping data sources.
            m_BindingSource = new System.Windows.Forms.BindingSource
            {
                DataSource = m_BindingList
            };
            m_ListPresenter.BuildGrid(@"grid://testDeclarationTemplateListGridBuilder");
            m_ListPresenter.DataSource = m_BindingSource;
            m_ListPresenter.DoubleClickCommand = DoubleClickCommand;
            View.SetListControl(m_ListPresenter.View as System.Windows.Forms.Control);
        }

        public void SetupForDisplay()
        {
        }

        public bool CanGetReturnValue()
        {
            return m_ListPresenter.SelectedRows.Count == 1;
        }

        public object GetReturnValue()
        {
            // Returns null unless exactly one row is selected.
            if (!CanGetReturnValue()) return null;
            return m_ListPresenter.SelectedRows[0];
        }

        public void HostClosed()
        {
            // The grid presenter is told that the host has closed.
            if (m_ListPresenter != null) m_ListPresenter.HostClosed();
        }

        #endregion
    }

}
