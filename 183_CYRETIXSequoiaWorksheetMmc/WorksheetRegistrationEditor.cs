// Written for the build: the translator registration page that WorksheetRegistrationPresenter creates (no file of the first
// commit holds it): the translators and the customers linked to the selected one, with the presenter's three commands.
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.PanelHost;

namespace CYRETIX.Sequoia.Worksheet.Mmc
{
    /// <summary>
    /// Builds its layout in code: a button row on top and a horizontal split with the translators
    /// grid above the customers grid. Every user action goes straight to the presenter.
    /// </summary>
    public class WorksheetRegistrationEditor : UserControl, IWorksheetRegistrationEditor, IMmcHostedView
    {
        private readonly IWorksheetRegistrationPresenter m_Presenter;
        /// <summary>
        /// Both grids are read-only with single full-row selection, so the current row is the one
        /// selected row.
        /// </summary>
        private readonly DataGridView m_TranslatorsGrid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        private readonly DataGridView m_CustomersGrid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };

        public WorksheetRegistrationEditor(IWorksheetRegistrationPresenter presenter)
        {
            m_Presenter = presenter;

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            buttons.Controls.Add(NewButton("New Translator...", (s, e) => m_Presenter.AddNewTranslator()));
            buttons.Controls.Add(NewButton("Add Customer...", (s, e) => m_Presenter.AddCustomer()));
            // Passes the bound item of the current customer row, or null when the grid has no
            // current row.
            buttons.Controls.Add(NewButton("Remove Customer", (s, e) => m_Presenter.RemoveCustomer(m_CustomersGrid.CurrentRow != null ? m_CustomersGrid.CurrentRow.DataBoundItem : null)));

            var split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            split.Panel1.Controls.Add(m_TranslatorsGrid);
            split.Panel2.Controls.Add(m_CustomersGrid);

            // The split is added before the buttons because WinForms docks the control added last
            // first. The Top-docked buttons therefore take their strip, and the Fill split takes
            // the rest.
            Controls.Add(split);
            Controls.Add(buttons);
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Implemented explicitly, so the presenter is reached only through the IMmcHostedView
        /// interface.
        /// </summary>
        IMmcHostedPresenter IMmcHostedView.Presenter
        {
            get { return m_Presenter; }
        }

        public void SetTranslatorsBindingSource(BindingSource bindingSource)
        {
            m_TranslatorsGrid.DataSource = bindingSource;
            // Each change of the current translator reports the new current item to the presenter;
            // BindingSource.Current is null when the list is empty.
            bindingSource.CurrentChanged += (s, e) => m_Presenter.SelectedTranslatorChanged(bindingSource.Current);
        }

        public void SetCustomersBindingSource(BindingSource bindingSource)
        {
            m_CustomersGrid.DataSource = bindingSource;
        }

        private static Button NewButton(string text, EventHandler click)
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }
    }
}
