// Written for the build: the port of shipment lookup ("lookupDialog://entityLookupPortOfShipment") that TorroVikModule registers and
// TranshipmentRemovalPresenter opens; no file of the commit declares it. It lists the transhipment ports of shipment whose code
// starts with the typed text (StoredProcedureLibrary.GetListOfPortOfShipmentCodesByCodeForTranshipment, through the caller's
// persistence controller) and returns the chosen row (a DynamicEntity holding TsrCode, Name and UnLocationID).
namespace CYRETIX.Sequoia.Client.TorroVik.TranshipmentRemoval
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using FensaFen.Persistence;
    using Microsoft.Practices.Composite.Regions;

    /// <summary>
    /// Initialize reads the persistence controller and the initial text from NamedParameters, wires
    /// the view, then runs the first lookup. DoLookup shows the dialog modally, and GetDialogOutput
    /// supplies the row currently selected in the grid.
    /// </summary>
    public class LookupPortOfShipmentContentPresenter : ILookupPortOfShipmentContentPresenter
    {
        private readonly ILookupPortOfShipmentContentView m_View;
        private readonly IModalDialogService m_ModalDialogService;
        private IPersistenceController m_PersistenceController;
        /// <summary>
        /// Holds the last text looked up, so that Retry repeats exactly that search.
        /// </summary>
        private string m_LookupText;

        public LookupPortOfShipmentContentPresenter(ILookupPortOfShipmentContentView view, IDelegateCommandFactory delegateCommandFactory, IModalDialogService modalDialogService)
        {
            m_View = view;
            m_ModalDialogService = modalDialogService;
            PerformLookupCommand = delegateCommandFactory.CreateDelegateCommand<string>(PerformLookup);
            // The argument is ignored; Retry always reruns m_LookupText.
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(x => PerformLookup(m_LookupText));
            // AcceptCommand is set by the host after construction, so it is read at click time. If
            // it is still null, the click does nothing.
            AcceptButtonClickedCommand = delegateCommandFactory.CreateDelegateCommand<object>(x => { if (AcceptCommand != null) AcceptCommand.Execute(x); });
        }

        public ICommand AcceptButtonClickedCommand { get; private set; }
        public ICommand PerformLookupCommand { get; private set; }
        public ICommand RetryCommand { get; private set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        /// <summary>
        /// The region manager handed in is discarded.
        /// </summary>
        public IRegionManager RegionManager { set { } }
        public Dictionary<string, object> NamedParameters { get; set; }

        public object View
        {
            get { return m_View; }
        }

        /// <summary>
        /// NamedParameters must be set before this call. A missing key, or a value of the wrong
        /// type, leaves the matching field null. The columns are defined before the first lookup
        /// binds any data.
        /// </summary>
        public void Initialize()
        {
            object value;
            if (NamedParameters != null && NamedParameters.TryGetValue("PersistenceController", out value))
                m_PersistenceController = value as IPersistenceController;
            if (NamedParameters != null && NamedParameters.TryGetValue("LookupText", out value))
                m_LookupText = value as string;

            m_View.Presenter = this;
            m_View.RetryCommand = RetryCommand;
            m_View.SetBindingDescriptors();
            m_View.SetInitialFilter(m_LookupText);
            PerformLookup(m_LookupText);
        }

        /// <summary>
        /// Returns the output only when the dialog result is OK. A cancel gives null, and so does
        /// OK with no row selected.
        /// </summary>
        public object DoLookup()
        {
            object output;
            return m_ModalDialogService.ShowDialog(this, out output) == MessageDialogResult.OK ? output : null;
        }

        /// <summary>
        /// Returns the grid's current row, or null when there is none.
        /// </summary>
        public object GetDialogOutput()
        {
            return m_View.SelectedRow;
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// A null text is stored as an empty string, so a later Retry searches with the empty
        /// string.
        /// </summary>
        private void PerformLookup(string text)
        {
            m_LookupText = text ?? string.Empty;
            // Without a controller, the view shows an error instead of a list. A retry lands back
            // here with the same outcome.
            if (m_PersistenceController == null)
            {
                m_View.ShowError("looking up the port of shipment", "7700001", "No persistence controller was handed to the lookup.");
                return;
            }

            try
            {
                IEntityQuery query = new StoredProcedureLibrary().GetListOfPortOfShipmentCodesByCodeForTranshipment(m_LookupText);
                // Each lookup binds a new BindingSource, which replaces the whole grid contents.
                m_View.SetBindingSource(new BindingSource { DataSource = m_PersistenceController.FetchEntities<DynamicEntity>(query) });
                m_View.SetFocusToGrid();
            }
            catch (Exception ex)
            {
                m_View.ShowError("looking up the port of shipment", "7700002", ex.Message);
            }
        }
    }

    /// <summary>
    /// Shows a filter box above the grid and an error label below it. Enter in the filter box runs
    /// a new lookup, a double-click accepts the row, and clicking the error label retries.
    /// </summary>
    public class LookupPortOfShipmentContentView : UserControl, ILookupPortOfShipmentContentView
    {
        private readonly TextBox txtFilter = new TextBox { Dock = DockStyle.Top, Name = "txtFilter" };
        private readonly DataGridView grdPorts = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoGenerateColumns = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, Name = "grdPorts" };
        private readonly Label lblError = new Label { Dock = DockStyle.Bottom, Height = 40, ForeColor = Color.Red, Visible = false, Name = "lblError" };

        public LookupPortOfShipmentContentView()
        {
            // The search uses the trimmed filter text and needs Presenter to be set, which
            // Initialize does.
            txtFilter.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Presenter.PerformLookupCommand.Execute(txtFilter.Text.Trim()); };
            grdPorts.CellDoubleClick += (s, e) => Presenter.AcceptButtonClickedCommand.Execute(SelectedRow);
            lblError.Click += (s, e) => { if (RetryCommand != null) RetryCommand.Execute(null); };
            // The grid is added first so it docks last, filling the space between the top filter
            // box and the bottom error label.
            Controls.Add(grdPorts);
            Controls.Add(txtFilter);
            Controls.Add(lblError);
            Size = new Size(470, 292);
            Text = "Port of Shipment";
            Name = "LookupPortOfShipmentContentView";
        }

        public ILookupPortOfShipmentContentPresenter Presenter { get; set; }

        public ICommand RetryCommand { get; set; }

        /// <summary>
        /// Null when the grid has no current row or that row is not bound to a DynamicEntity.
        /// </summary>
        public DynamicEntity SelectedRow
        {
            get { return grdPorts.CurrentRow == null ? null : grdPorts.CurrentRow.DataBoundItem as DynamicEntity; }
        }

        public void SetInitialFilter(string filter)
        {
            txtFilter.Text = filter;
        }

        public void SetFocusToGrid()
        {
            grdPorts.Select();
        }

        public void SetBindingSource(object bindingSource)
        {
            // A successful bind hides any earlier error.
            lblError.Visible = false;
            grdPorts.DataSource = bindingSource;
        }

        /// <summary>
        /// Columns are cleared before being added, so repeat calls do not duplicate them. With
        /// AutoGenerateColumns off, only code and name show, though each row's entity still holds
        /// UnLocationID.
        /// </summary>
        public void SetBindingDescriptors()
        {
            grdPorts.Columns.Clear();
            grdPorts.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Code", DataPropertyName = "TsrCode", Width = 80 });
            grdPorts.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Name", DataPropertyName = "Name", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
        }

        public IList<DynamicEntity> GetSelectedRows()
        {
            // Rows not bound to a DynamicEntity are dropped, so the list may be shorter than the
            // selection.
            return grdPorts.SelectedRows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem as DynamicEntity).Where(r => r != null).ToList();
        }

        public void ShowError(string errorText, string errorCode, string errorMessage)
        {
            // For example, ShowError("looking up the port of shipment", "7700002", "Timeout")
            // reads "Error 7700002 while looking up the port of shipment: Timeout (click to
            // retry)".
            lblError.Text = string.Format("Error {0} while {1}: {2} (click to retry)", errorCode, errorText, errorMessage);
            lblError.Visible = true;
        }
    }
}
