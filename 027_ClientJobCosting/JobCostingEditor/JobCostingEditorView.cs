/*
 * Drives a WinForms job-costing editor: a banded grid of charge lines, each with an accrual (cost)
 * half and a sales half, plus summary totals, a chargeable weight box, a completion check box and
 * two host panels for child views. The presenter is supplied through SetPresenter, which binds
 * every toolbar and context-menu button to presenter commands. SetBindingSource then binds the
 * controls, the grid rows and the column-lock object. Grid events (focus moves, '?' key presses,
 * editor opening, tooltips) are turned into presenter calls or into the ColumnChanged event.
 * ToggleReadOnly swaps the button bindings and the grid's editability, and HostClosed detaches
 * every handler before handing closure to the presenter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.JobCosting.Enums;
using CYRETIX.Sequoia.Client.JobCosting.Properties;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Microsoft.Practices.Unity;
using DevExpress.XtraPrinting;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor
{
    public class JobCostingEditorView : BaseAsynchronousDataView, IJobCostingEditorView
    {
        /// <summary>
        /// Set by SetPresenter and read by nearly every handler and binder here, so SetPresenter
        /// has to run before buttons are bound, rows gain focus or lookups fire.
        /// </summary>
        private IJobCostingEditorPresenter m_Presenter;
        /// <summary>
        /// The bound view object; it stays null until SetBindingSource runs, which is why
        /// HostClosed and the profit/loss paint handler check it first.
        /// </summary>
        private JobCostingViewObject m_JobCostingViewObject;
        /// <summary>
        /// Two-way map between the presenter-facing column enum and the grid columns. SetColumnLock
        /// and SetFocusedColumn go from enum to column, and ColumnChanged goes from column to enum.
        /// </summary>
        private Dictionary<GridColumnsNames, GridColumn> m_GridColumns = new Dictionary<GridColumnsNames, GridColumn>();

        /// <summary>
        /// Builds the designer controls first, because the popup hook and the column map below read
        /// fields that InitializeComponent creates.
        /// </summary>
        public JobCostingEditorView(IUnityContainer unityContainer)
           : base(unityContainer)
        {
            InitializeComponent();
            gridCharges.PopupMenuShowing += GridChargesOnPopupMenuShowing;
            // Fills the column map, one key per column. Adding the same key twice would throw
            // while the view is being built.
            m_GridColumns.Add(GridColumnsNames.ChargeCode, gridColChargeCode);
            m_GridColumns.Add(GridColumnsNames.AccrualAmount, gridColAccrualAmount);
            m_GridColumns.Add(GridColumnsNames.AccrualCurrency, gridColAccrualCurrency);
            m_GridColumns.Add(GridColumnsNames.AccrualAmountGbp, gridColAccrualAmountGbp);
            m_GridColumns.Add(GridColumnsNames.AccrualExchangeRate, gridColAccrualExchangeRate);
            m_GridColumns.Add(GridColumnsNames.AccrualVat, gridColAccrualVat);
            m_GridColumns.Add(GridColumnsNames.SalesAmount, gridColSalesAmount);
            m_GridColumns.Add(GridColumnsNames.SalesAmountGbp, gridColSalesAmountGbp);
            m_GridColumns.Add(GridColumnsNames.SalesCurrency, gridColSalesCurrency);
            m_GridColumns.Add(GridColumnsNames.SalesExchangeRate, gridColSalesExchangeRate);
            m_GridColumns.Add(GridColumnsNames.SalesVat, gridColSalesVat);
            m_GridColumns.Add(GridColumnsNames.Supplier, gridColSupplier);
            m_GridColumns.Add(GridColumnsNames.AccrualStatus, gridColAccrualStatus);
            m_GridColumns.Add(GridColumnsNames.SalesStatus, gridColSalesStatus);


            // One ContextMenu with no items is shared by every text repository item, so
            // right-clicking inside an editing cell does not show the editor's own text menu. The
            // status picture editors are left out of this list.
            var ctxMenu = new ContextMenu();

            ChargeCodeRepositoryItem.ContextMenu = ctxMenu;
            AccrualAmountGbpRepositoryItem.ContextMenu = ctxMenu;
            AccrualAmountRepositoryItem.ContextMenu = ctxMenu;
            AccrualCurrencyRepositoryItem.ContextMenu = ctxMenu;
            AccrualExchangeRateRepositoryItem.ContextMenu = ctxMenu;
            SalesAmountGbpRepositoryItem.ContextMenu = ctxMenu;
            SalesCurrencyRepositoryItem.ContextMenu = ctxMenu;
            SalesExchangeRateRepositoryItem.ContextMenu = ctxMenu;
            SalesAmountRepositoryItem.ContextMenu = ctxMenu;
            SupplierRepositoryItem.ContextMenu = ctxMenu;
            VatAccrualRepositoryItem.ContextMenu = ctxMenu;
            VatSalesRepositoryItem.ContextMenu = ctxMenu;
    }

    /// <summary>
    /// Runs each time the grid opens a cell editor and gives the active editor its own empty
    /// ContextMenu. This covers any editor that did not get the shared menu through its repository
    /// item.
    /// </summary>
    private void OnShownEditor(object sender, EventArgs e)
        {
            var grid = sender as GridView;
            if (grid == null)
            {
                return;
            }
            
            grid.ActiveEditor.ContextMenu = new ContextMenu();
        }

        /// <summary>
        /// Replaces whatever is in the charge-line summary panel with the given control, docked to
        /// fill it. The direct cast throws if the object is not a Control.
        /// </summary>
        public void HostSummaryControl(object controlToHost)
        {
            Control controlHost = (Control) controlToHost;
            this.SuspendLayout();

            pnlChargeLineSummary.Controls.Clear();
            pnlChargeLineSummary.Controls.Add(controlHost);

            controlHost.Dock = DockStyle.Fill;

            ResumeLayout();
        }

        /// <summary>
        /// Both apportion buttons are created with Visibility Never in InitializeComponent. Nothing
        /// shown here hides them again, so once this is called they stay visible.
        /// </summary>
        public void ShowApportionCostOption()
        {
            btnApportionCost.Visibility = BarItemVisibility.Always;
            contextBtnApportionCost.Visibility = BarItemVisibility.Always;
        }

        /// <summary>
        /// Any right-click in the grid outside the column-header panel opens popupMenu1 at the
        /// screen mouse position. Header clicks get no menu, because the column menu is disabled in
        /// the grid options.
        /// </summary>
        private void GridChargesOnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (e.HitInfo.InColumnPanel)
            {
                return;
            }

            popupMenu1.ShowPopup(Control.MousePosition);
        }

        /// <summary>
        /// Supplies window settings by key to the hosting shell. The requested and minimum sizes
        /// are the same, so the window opens at its smallest allowed size, 1143 by 660.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://requestedSize", new Size(1143, 660));
            viewInfo.Add("info://minimumSize", new Size(1143, 660));
            viewInfo.Add("info://caption", "Job Costing Summary");
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);
            viewInfo.Add("info://viewTypeName", "view://jobCostingEntitySummaryView");

            return viewInfo;
        }

        /// <summary>
        /// Detaches the handlers in turn: view object, editor hook, buttons and grid KeyDown, then
        /// the column lock. The presenter is told last. The null checks cover a host that closes
        /// before SetBindingSource or SetPresenter has run.
        /// </summary>
        public void HostClosed()
        {
            if (m_JobCostingViewObject != null)
            {
                m_JobCostingViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            }

            gridCharges.ShownEditor -= OnShownEditor;
            UnbindCommandButtons();

            if (m_JobCostingViewObject?.ChargeLineColumnLock != null)
            {
                m_JobCostingViewObject.ChargeLineColumnLock.PropertyChanged -= OnChargeLineColumnLockPropertyChanged;
            }

            m_Presenter?.HostClosed();

        }

        /// <summary>
        /// The presenter may set cancel to true to keep the host open. With no presenter, cancel
        /// passes back unchanged.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            m_Presenter?.HostClosing(ref cancel);
        }

        /// <summary>
        /// Declared with new, so it hides the inherited member of the same name. It is raised only
        /// from gridCharges_FocusedColumnChanged.
        /// </summary>
        public new event EventHandler<JobCostingEditorColumnChangedEventArgs> ColumnChanged;

        /// <summary>
        /// A null argument, or anything that is not a Control, is ignored, and the panel then stays
        /// hidden as the designer left it. Clearing first means Controls[0] is always the control
        /// just added.
        /// </summary>
        public void SetMainPanel(object control)
        {
            Control controlToHost = control as Control;

            if (controlToHost == null)
            {
                return;
            }

            SuspendLayout();

            pnlMain.Visible = true;
            pnlMain.Controls.Clear();
            pnlMain.Controls.Add(controlToHost);
            pnlMain.Controls[0].Dock = DockStyle.Fill;

            pnlMain.Appearance.BackColor = Color.White;
            pnlMain.Appearance.Options.UseBackColor = true;

            ResumeLayout();
        }

        /// <summary>
        /// BaseHostPresenter is also given the presenter, so the base class can reach it. Binding
        /// the buttons here needs the presenter to be non-null, since BindCommandButtons reads its
        /// commands.
        /// </summary>
        public void SetPresenter(IJobCostingEditorPresenter presenter)
        {
            m_Presenter = presenter;

            BaseHostPresenter = presenter;

            BindCommandButtons();
        }

        /// <summary>
        /// Behaves like SetMainPanel, but for the right-hand panel.
        /// </summary>
        public void SetSecondaryPanel(object control)
        {
            Control controlToHost = control as Control;

            if (controlToHost == null)
            {
                return;
            }

            SuspendLayout();

            pnlSecondary.Visible = true;
            pnlSecondary.Controls.Clear();
            pnlSecondary.Controls.Add(controlToHost);
            pnlSecondary.Controls[0].Dock = DockStyle.Fill;

            pnlSecondary.Appearance.BackColor = Color.White;
            pnlSecondary.Appearance.Options.UseBackColor = true;

            ResumeLayout();
        }

        /// <summary>
        /// Removing the handler before adding it keeps a single subscription when the same object
        /// is bound again. The bindings use OnPropertyChanged, so every keystroke is written to the
        /// view object, and F2 shows two decimals, for example 1234.5 as "1234.50". The weight mask
        /// allows up to 11 digits, a decimal point and up to 3 digits, for example "250.125".
        /// </summary>
        public void SetBindingSource(JobCostingViewObject viewObject)
        {
            m_JobCostingViewObject = viewObject;

            m_JobCostingViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_JobCostingViewObject.PropertyChanged += OnViewObjectPropertyChanged;

            txtChargeableWeight.Bind(m_JobCostingViewObject, x => x.ChargeableWeight, new UiBindingOptions { FormatString = @"[0-9]{0,11}\.[0-9]{0,3}", UpdateMode = DataSourceUpdateMode.OnPropertyChanged, MaskType = MaskType.RegEx});
            BindChkJobCostingComplete();
            txtOutstandingCosts.Bind(m_JobCostingViewObject, x => x.OutstandingCosts, new UiBindingOptions { FormatString = "F2", UpdateMode = DataSourceUpdateMode.OnPropertyChanged});
            txtOutstandingSales.Bind(m_JobCostingViewObject, x => x.OutstandingSales, new UiBindingOptions { FormatString = "F2", UpdateMode = DataSourceUpdateMode.OnPropertyChanged});
            txtActualCosts.Bind(m_JobCostingViewObject, x => x.ActualCosts, new UiBindingOptions { FormatString = "F2", UpdateMode = DataSourceUpdateMode.OnPropertyChanged});
            txtActualSales.Bind(m_JobCostingViewObject, x => x.ActualSales, new UiBindingOptions { FormatString = "F2", UpdateMode = DataSourceUpdateMode.OnPropertyChanged});
            txtTotalCosts.Bind(m_JobCostingViewObject, x => x.TotalCosts, new UiBindingOptions { FormatString = "F2", UpdateMode = DataSourceUpdateMode.OnPropertyChanged});
            txtTotalSales.Bind(m_JobCostingViewObject, x => x.TotalSales, new UiBindingOptions { FormatString = "F2", UpdateMode = DataSourceUpdateMode.OnPropertyChanged});
            txtProfitLoss.Bind(m_JobCostingViewObject, x => x.ProfitOrLoss, new UiBindingOptions { FormatString = "F2", UpdateMode = DataSourceUpdateMode.OnPropertyChanged});

            BindGridData(m_JobCostingViewObject.ChargeList);

            // Column locks are bound last. Their handler only reacts to later property changes, so
            // columns keep their current AllowEdit until a lock property changes.
            BindGridColumnLock(m_JobCostingViewObject.ChargeLineColumnLock);
        }

        /// <summary>
        /// Binds the check box through EditValue rather than its default member, and pushes each
        /// toggle to IsFinalised at once.
        /// </summary>
        private void BindChkJobCostingComplete()
        {
            chkJobCostingComplete.Bind(m_JobCostingViewObject, x => x.IsFinalised,
               new UiBindingOptions
               {
                   ControlMemberToBindTo = CYRETIX.Common.Utilities.GetMemberName<CheckEdit>(x => x.EditValue),
                   UpdateMode = DataSourceUpdateMode.OnPropertyChanged
               });
        }

        /// <summary>
        /// Only the negative-value flag matters here: invalidating the profit/loss box makes
        /// OnTxtProfitLossPaint run again, which adds or drops the red border.
        /// </summary>
        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(Utilities.GetMemberName<JobCostingViewObject>(x=>x.IsProfitOrLossNegativeValue)))
            {
                txtProfitLoss.Invalidate();
            }
        }

        /// <summary>
        /// Both branches unbind first so that no button ends up with two commands. In read-only
        /// mode every listed button is rebound to PromptReadOnlyCommand. btnDeleteJobCostingRecord
        /// and btnConsolidatedInvoice are left unbound, and the grid KeyDown handler stays
        /// detached, so Down on the last row no longer adds a line.
        /// </summary>
        public void ToggleReadOnly(ReadOnlyState readOnlyState)
        {
            ToggleControlsReadOnly(Controls, readOnlyState);

            if (readOnlyState == ReadOnlyState.ReadOnly)
            {
                UnbindCommandButtons();
                BindCommandButtonsToReadOnlyCommand();
            }
            else
            {
                UnbindCommandButtons();
                BindCommandButtons();
            }
        }

        /// <summary>
        /// The extension is compared in upper case, so "pdf" and "PDF" both match. An extension not
        /// in the list does nothing. XLS is written with TextExportMode.Text, so cells go out as
        /// their displayed text, not as raw values.
        /// </summary>
        public void PerformExport(string fileExtension, string fileName)
        {
            switch (fileExtension.ToUpper())
            {
                case "HTML":
                    gridChargeLines.ExportToHtml(fileName);
                    break;
                case "PDF":
                    gridChargeLines.ExportToPdf(fileName);
                    break;
                case "RTF":
                    gridChargeLines.ExportToRtf(fileName);
                    break;
                case "TXT":
                    gridChargeLines.ExportToText(fileName);
                    break;
                case "XLS":
                    gridChargeLines.ExportToXls(fileName, new XlsExportOptions(TextExportMode.Text));
                    break;
            }
        }

        /// <summary>
        /// This is kept apart from ToggleReadOnly because ToggleControlReadOnly only changes
        /// txtChargeableWeight and grid columns. The check box keeps its state unless this method
        /// is called.
        /// </summary>
        public void ToggleJobCompleteReadOnly(ReadOnlyState readOnlyState)
        {
            chkJobCostingComplete.Properties.ReadOnly = readOnlyState == ReadOnlyState.ReadOnly;
        }
        #region ReadOnly

        /// <summary>
        /// Each click goes to the presenter's read-only prompt instead of doing its action. The
        /// export items still pass "FORMAT,caption", for example "PDF,PDF File...", so the prompt
        /// gets the same parameter as the real export.
        /// </summary>
        private void BindCommandButtonsToReadOnlyCommand()
        {
            BarItemClickedCommandBinder.Bind(m_Presenter.PromptReadOnlyCommand, btnSaveAndClose);
            BarItemClickedCommandBinder.Bind(m_Presenter.PromptReadOnlyCommand, btnAddCharge);
            BarItemClickedCommandBinder.Bind(m_Presenter.PromptReadOnlyCommand, btnDeleteCharge);
            BarItemClickedCommandBinder.Bind(m_Presenter.PromptReadOnlyCommand, btnNewSalesInvoice);
            BarItemClickedCommandBinder.Bind(m_Presenter.PromptReadOnlyCommand, btnApportionCost);
            BarItemClickedCommandBinder.Bind(m_Presenter.PromptReadOnlyCommand, contextBtnAdd);
            BarItemClickedCommandBinder.Bind(m_Presenter.PromptReadOnlyCommand, contextBtnDelete);
            BarItemClickedCommandBinder.Bind(m_Presenter.PromptReadOnlyCommand, contextBtnNewSalesInvoice);
            BarItemClickedCommandBinder.Bind(m_Presenter.PromptReadOnlyCommand, contextBtnOpenSalesInvoice);
            BarItemClickedCommandBinder.Bind(m_Presenter.PromptReadOnlyCommand, contextBtnClearSale);
            BarItemClickedCommandBinder.Bind(m_Presenter.PromptReadOnlyCommand, contextBtnClearAccrual);
            BarItemClickedCommandBinder.Bind(m_Presenter.PromptReadOnlyCommand, contextBtnAmendSalesInvoice);
            BarItemClickedCommandBinder.Bind(m_Presenter.PromptReadOnlyCommand, contextBtnOpenPurchaseInvoice);
            BarItemClickedCommandBinder.Bind(m_Presenter.PromptReadOnlyCommand, contextBtnApportionCost);
            BarItemClickedCommandBinder.Bind(m_Presenter.PromptReadOnlyCommand, contextExportToHtml, x => "HTML," + x.Caption);
            BarItemClickedCommandBinder.Bind(m_Presenter.PromptReadOnlyCommand, contextExportToPdf, x => "PDF," + x.Caption);
            BarItemClickedCommandBinder.Bind(m_Presenter.PromptReadOnlyCommand, contextExportToRichTextFile, x => "RTF," + x.Caption);
            BarItemClickedCommandBinder.Bind(m_Presenter.PromptReadOnlyCommand, contextExportToTextFile, x => "TXT," + x.Caption);
            BarItemClickedCommandBinder.Bind(m_Presenter.PromptReadOnlyCommand, contextExportToExcelFile, x => "XLS," + x.Caption);
        }

        /// <summary>
        /// The two host panels are skipped by name, ignoring case, so the child views placed in
        /// them by SetMainPanel and SetSecondaryPanel are not changed here.
        /// </summary>
        private void ToggleControlsReadOnly(Control.ControlCollection controls, ReadOnlyState readOnlyState)
        {
            foreach (Control control in controls)
            {
                if (control.Name.Equals("pnlmain", StringComparison.InvariantCultureIgnoreCase) ||
                    control.Name.Equals("pnlsecondary", StringComparison.InvariantCultureIgnoreCase))
                {
                    continue;
                }
                
                ToggleControlReadOnly(control, readOnlyState);
            }
        }

        /// <summary>
        /// Walks down the control tree. For example, the view's Controls reach tlpChargesGrid, a
        /// TableLayoutPanel, then pnlJobCostingGrid, a PanelControl, then gridChargeLines. The
        /// summary text boxes are reached too, but are not changed, because only
        /// txtChargeableWeight is matched by name.
        /// </summary>
        private void ToggleControlReadOnly(Control control, ReadOnlyState readOnlyState)
        {
            var tableLayoutPanel = control as TableLayoutPanel;
            if (tableLayoutPanel != null)
            {
                ToggleControlsReadOnly(tableLayoutPanel.Controls, readOnlyState);
            }

            var panel = control as PanelControl;
            if (panel != null)
            {
                ToggleControlsReadOnly(panel.Controls, readOnlyState);
            }
            
            var textEdit = control as TextEdit;
            if (textEdit != null && control.Name == "txtChargeableWeight")
            {
                textEdit.Properties.ReadOnly = readOnlyState == ReadOnlyState.ReadOnly;
            }
            
            // Every column of the main view is set, whatever its lock state. Switching to Editable
            // sets AllowEdit to true on columns that SetColumnLock had turned off, and that stays
            // until the matching lock property changes again.
            var grid = control as GridControl;
            if (grid != null)
            {
                var view = grid.MainView as GridView;
                if (view == null)
                {
                    return;
                }
                foreach (GridColumn column in view.Columns)
                {
                    column.OptionsColumn.ReadOnly = readOnlyState == ReadOnlyState.ReadOnly;
                    column.OptionsColumn.AllowEdit = readOnlyState == ReadOnlyState.Editable;
                }
            }
        }

        #endregion

        /// <summary>
        /// gridChargeLines is the GridControl that holds the data, while gridCharges is its banded
        /// view that raises row events. The handler is removed before it is added, so binding again
        /// does not fire ChargeLineSelectedCommand twice per focus change.
        /// </summary>
        private void BindGridData(BindingList<JobCostingChargeLineViewObject> viewObjectData)
        {
            gridChargeLines.DataSource = viewObjectData;
            gridChargeLines.Refresh();

            gridCharges.FocusedRowChanged -= OnGridFocusedRowChanged;
            gridCharges.FocusedRowChanged += OnGridFocusedRowChanged;
        }

        /// <summary>
        /// Passes the row object for the newly focused handle to the presenter on every focus
        /// change.
        /// </summary>
        private void OnGridFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            m_Presenter.ChargeLineSelectedCommand.Execute(gridCharges.GetRow(e.FocusedRowHandle));
        }

        #region commands

        /// <summary>
        /// The parameter lambdas run at click time, so commands such as DeleteChargeLine get the
        /// row focused at the moment of the click, not when the binding was made. Export items pass
        /// "FORMAT,caption", for example "XLS,Microsoft Excel File...".
        /// </summary>
        private void BindCommandButtons()
        {
            UnbindCommandButtons();

            BarItemClickedCommandBinder.Bind(m_Presenter.Save, btnSaveAndClose);
            BarItemClickedCommandBinder.Bind(m_Presenter.DeleteJobCostingCommand, btnDeleteJobCostingRecord);
            BarItemClickedCommandBinder.Bind(m_Presenter.NewConsolidatedInvoiceCommand, btnConsolidatedInvoice);
            BarItemClickedCommandBinder.Bind(m_Presenter.AddChargeLine, btnAddCharge);
            BarItemClickedCommandBinder.Bind(m_Presenter.DeleteChargeLine, btnDeleteCharge, x => this.gridCharges.GetFocusedRow() as JobCostingChargeLineViewObject);
            BarItemClickedCommandBinder.Bind(m_Presenter.CreateNewSalesInvoice, btnNewSalesInvoice);
            BarItemClickedCommandBinder.Bind(m_Presenter.ApportionCostCommand, btnApportionCost, x => this.gridCharges.GetFocusedRow() as JobCostingChargeLineViewObject);

            BarItemClickedCommandBinder.Bind(m_Presenter.AddChargeLine, contextBtnAdd);
            BarItemClickedCommandBinder.Bind(m_Presenter.DeleteChargeLine, contextBtnDelete, x => this.gridCharges.GetFocusedRow() as JobCostingChargeLineViewObject);
            BarItemClickedCommandBinder.Bind(m_Presenter.CreateNewSalesInvoice, contextBtnNewSalesInvoice);

            BarItemClickedCommandBinder.Bind(m_Presenter.OpenSalesInvoiceCommand, contextBtnOpenSalesInvoice, x => this.gridCharges.GetFocusedRow() as JobCostingChargeLineViewObject);
            BarItemClickedCommandBinder.Bind(m_Presenter.ClearSaleCommand, contextBtnClearSale, x => this.gridCharges.GetFocusedRow() as JobCostingChargeLineViewObject);
            BarItemClickedCommandBinder.Bind(m_Presenter.ClearAccrualCommand, contextBtnClearAccrual, x => this.gridCharges.GetFocusedRow() as JobCostingChargeLineViewObject);
            BarItemClickedCommandBinder.Bind(m_Presenter.AmendSalesInvoice, contextBtnAmendSalesInvoice, x => this.gridCharges.GetFocusedRow() as JobCostingChargeLineViewObject);
            BarItemClickedCommandBinder.Bind(m_Presenter.OpenPurchaseInvoiceCommand, contextBtnOpenPurchaseInvoice, x => this.gridCharges.GetFocusedRow() as JobCostingChargeLineViewObject);
            BarItemClickedCommandBinder.Bind(m_Presenter.ApportionCostCommand, contextBtnApportionCost, x => this.gridCharges.GetFocusedRow() as JobCostingChargeLineViewObject);
            BarItemClickedCommandBinder.Bind(m_Presenter.ExportChargeLinesToFileCommand, contextExportToHtml, x => "HTML," + x.Caption);
            BarItemClickedCommandBinder.Bind(m_Presenter.ExportChargeLinesToFileCommand, contextExportToPdf, x => "PDF," + x.Caption);
            BarItemClickedCommandBinder.Bind(m_Presenter.ExportChargeLinesToFileCommand, contextExportToRichTextFile, x => "RTF," + x.Caption);
            BarItemClickedCommandBinder.Bind(m_Presenter.ExportChargeLinesToFileCommand, contextExportToTextFile, x => "TXT," + x.Caption);
            BarItemClickedCommandBinder.Bind(m_Presenter.ExportChargeLinesToFileCommand, contextExportToExcelFile, x => "XLS," + x.Caption);
            gridCharges.KeyDown += OnGridCharges_KeyDown;
        }

        /// <summary>
        /// Removing an event handler that is not attached does nothing, so this is safe to call
        /// repeatedly, as ToggleReadOnly and BindCommandButtons both do.
        /// </summary>
        private void UnbindCommandButtons()
        {
            BarItemClickedCommandBinder.Unbind(btnSaveAndClose);
            BarItemClickedCommandBinder.Unbind(btnDeleteJobCostingRecord);
            BarItemClickedCommandBinder.Unbind(btnAddCharge);
            BarItemClickedCommandBinder.Unbind(btnDeleteCharge);
            BarItemClickedCommandBinder.Unbind(btnNewSalesInvoice);
            BarItemClickedCommandBinder.Unbind(btnApportionCost);
            BarItemClickedCommandBinder.Unbind(btnConsolidatedInvoice);

            BarItemClickedCommandBinder.Unbind(contextBtnAdd);
            BarItemClickedCommandBinder.Unbind(contextBtnDelete);
            BarItemClickedCommandBinder.Unbind(contextBtnNewSalesInvoice);

            BarItemClickedCommandBinder.Unbind(contextBtnOpenSalesInvoice);
            BarItemClickedCommandBinder.Unbind(contextBtnClearSale);
            BarItemClickedCommandBinder.Unbind(contextBtnClearAccrual);
            BarItemClickedCommandBinder.Unbind(contextBtnAmendSalesInvoice);
            BarItemClickedCommandBinder.Unbind(contextBtnOpenPurchaseInvoice);
            BarItemClickedCommandBinder.Unbind(contextBtnApportionCost);

            BarItemClickedCommandBinder.Unbind(contextExportToHtml);
            BarItemClickedCommandBinder.Unbind(contextExportToPdf);
            BarItemClickedCommandBinder.Unbind(contextExportToRichTextFile);
            BarItemClickedCommandBinder.Unbind(contextExportToTextFile);
            BarItemClickedCommandBinder.Unbind(contextExportToExcelFile);
            gridCharges.KeyDown -= OnGridCharges_KeyDown;
        }
        #endregion

        #region lookups
        /// <summary>
        /// KeyData must equal the bare key, so Shift+Down does not match. For example, Down on the
        /// last visible row first runs AddChargeLine with a null parameter, and then focus moves to
        /// the column whose field is "ChargeCodeText", the charge code column.
        /// </summary>
        private void OnGridCharges_KeyDown(object sender, KeyEventArgs e)
        {
            if (gridCharges.IsLastVisibleRow && e.KeyData == Keys.Down)
            {
                m_Presenter.AddChargeLine.Execute(null);
            }

            if (e.KeyData == Keys.Up || e.KeyData == Keys.Down)
            {
                gridCharges.FocusedColumn = gridCharges.Columns["ChargeCodeText"];
            }
        }

        /// <summary>
        /// Each lookup handler below sends its own presenter lookup command through CallLookup,
        /// which reacts only to '?'.
        /// </summary>
        private void OnSalesCurrencyRepositoryItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            CallLookup(sender, e, m_Presenter.LookupSalesCurrency);
        }

        private void OnAccrualCurrencyRepositoryItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            CallLookup(sender, e, m_Presenter.LookupAccrualCurrency);
        }

        private void OnAccrualExchangeRateRepositoryItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            CallLookup(sender, e, m_Presenter.LookupAccrualExchangeRateCommand);
        }

        private void OnSalesExchangeRateRepositoryItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            CallLookup(sender, e, m_Presenter.LookupSalesExchangeRateCommand);
        }

        private void OnVatAccrualRepositoryItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            CallLookup(sender, e, m_Presenter.LookupVatRateAccrual);
        }

        private void OnVatSalelRepositoryItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            CallLookup(sender, e, m_Presenter.LookupVatRateSale);
        }

        private void OnSupplierRepositoryItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            CallLookup(sender, e, m_Presenter.LookupSupplier);
        }

        private void OnChargeCodeRepositoryItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            CallLookup(sender, e, m_Presenter.LookupChargeCode);
        }

        #endregion

        #region user interaction

        /// <summary>
        /// Maps both the old and the new focused column to enum values and sends them with the
        /// focused row. A column not in the map, or a null one, maps to the enum's default value,
        /// because FirstOrDefault returns a default pair.
        /// </summary>
        private void gridCharges_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            ColumnChanged?.Invoke(this, new JobCostingEditorColumnChangedEventArgs{PreviousColumn = GetColumnNameFromColumn(e.PrevFocusedColumn), 
                                                                                   CurrentColumn = GetColumnNameFromColumn(e.FocusedColumn),
                                                                                   JobCostingChargeLineViewObject = ((GridView)sender).GetFocusedRow() as JobCostingChargeLineViewObject});
        }

        /// <summary>
        /// The dictionary indexer throws for an enum value that has no column in m_GridColumns.
        /// </summary>
        public void SetFocusedColumn(GridColumnsNames columnName)
        {
            gridCharges.FocusedColumn = GetColumnFromColumnName(columnName);
        }

        /// <summary>
        /// Replaces the presenter's OpenSalesInvoiceCommand binding on that menu item. A later
        /// BindCommandButtons, for example from ToggleReadOnly(Editable), puts the presenter's
        /// command back.
        /// </summary>
        public void BindOpenSalesInvoice(ICommand commandToBind)
        {
            BarItemClickedCommandBinder.Unbind(contextBtnOpenSalesInvoice);
            BarItemClickedCommandBinder.Bind(commandToBind, contextBtnOpenSalesInvoice, x => this.gridCharges.GetFocusedRow() as JobCostingChargeLineViewObject);
        }

        /// <summary>
        /// Same replace-the-binding rule as BindOpenSalesInvoice, for the purchase invoice item.
        /// </summary>
        public void BindOpenPurchaseInvoice(ICommand commandToBind)
        {
            BarItemClickedCommandBinder.Unbind(contextBtnOpenPurchaseInvoice);
            BarItemClickedCommandBinder.Bind(commandToBind, contextBtnOpenPurchaseInvoice, x => this.gridCharges.GetFocusedRow() as JobCostingChargeLineViewObject);
        }

        #endregion

        /// <summary>
        /// Removed before added, so rebinding the same lock object leaves one handler. A null lock
        /// object throws here.
        /// </summary>
        private void BindGridColumnLock(ChargeLineColumnLockViewObject chargeLineColumnLock)
        {
            chargeLineColumnLock.PropertyChanged -= OnChargeLineColumnLockPropertyChanged;
            chargeLineColumnLock.PropertyChanged += OnChargeLineColumnLockPropertyChanged;
        }

        /// <summary>
        /// The sender is the lock object itself. The first property name that matches sets that one
        /// column and returns. For example, a change to AccrualVatEnabled with the value false
        /// turns off editing of the Accrual VAT column. Names that match no property leave every
        /// column as it was.
        /// </summary>
        private void OnChargeLineColumnLockPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var column = (ChargeLineColumnLockViewObject)sender;

            if (e.PropertyName == Utilities.GetMemberName<ChargeLineColumnLockViewObject>(x => x.ChargeCodeEnabled))
            {
                SetColumnLock(GridColumnsNames.ChargeCode, column.ChargeCodeEnabled);
                return;
            }
            if (e.PropertyName == Utilities.GetMemberName<ChargeLineColumnLockViewObject>(x => x.AccrualAmountEnabled))
            {
                SetColumnLock(GridColumnsNames.AccrualAmount, column.AccrualAmountEnabled);
                return;
            }
            if (e.PropertyName == Utilities.GetMemberName<ChargeLineColumnLockViewObject>(x => x.AccrualCurrencyEnabled))
            {
                SetColumnLock(GridColumnsNames.AccrualCurrency, column.AccrualCurrencyEnabled);
                return;
            }
            if (e.PropertyName == Utilities.GetMemberName<ChargeLineColumnLockViewObject>(x => x.AccrualAmountGbpEnabled))
            {
                SetColumnLock(GridColumnsNames.AccrualAmountGbp, column.AccrualAmountGbpEnabled);
                return;
            }
            if (e.PropertyName == Utilities.GetMemberName<ChargeLineColumnLockViewObject>(x => x.AccrualExchangeRateEnabled))
            {
                SetColumnLock(GridColumnsNames.AccrualExchangeRate, column.AccrualExchangeRateEnabled);
                return;
            }
            if (e.PropertyName == Utilities.GetMemberName<ChargeLineColumnLockViewObject>(x => x.AccrualVatEnabled))
            {
                SetColumnLock(GridColumnsNames.AccrualVat, column.AccrualVatEnabled);
                return;
            }
            if (e.PropertyName == Utilities.GetMemberName<ChargeLineColumnLockViewObject>(x => x.SalesAmountEnabled))
            {
                SetColumnLock(GridColumnsNames.SalesAmount, column.SalesAmountEnabled);
                return;
            }
            if (e.PropertyName == Utilities.GetMemberName<ChargeLineColumnLockViewObject>(x => x.SalesAmountGbpEnabled))
            {
                SetColumnLock(GridColumnsNames.SalesAmountGbp, column.SalesAmountGbpEnabled);
                return;
            }
            if (e.PropertyName == Utilities.GetMemberName<ChargeLineColumnLockViewObject>(x => x.SalesCurrencyEnabled))
            {
                SetColumnLock(GridColumnsNames.SalesCurrency, column.SalesCurrencyEnabled);
                return;
            }
            if (e.PropertyName == Utilities.GetMemberName<ChargeLineColumnLockViewObject>(x => x.SalesExchangeRateEnabled))
            {
                SetColumnLock(GridColumnsNames.SalesExchangeRate, column.SalesExchangeRateEnabled);
                return;
            }
            if (e.PropertyName == Utilities.GetMemberName<ChargeLineColumnLockViewObject>(x => x.SalesVatEnabled))
            {
                SetColumnLock(GridColumnsNames.SalesVat, column.SalesVatEnabled);
                return;
            }
            if (e.PropertyName == Utilities.GetMemberName<ChargeLineColumnLockViewObject>(x => x.SupplierEnabled))
            {
                SetColumnLock(GridColumnsNames.Supplier, column.SupplierEnabled);
                return;
            }
            if (e.PropertyName == Utilities.GetMemberName<ChargeLineColumnLockViewObject>(x => x.AccrualStatusEnabled))
            {
                SetColumnLock(GridColumnsNames.AccrualStatus, column.AccrualStatusEnabled);
                return;
            }
            if (e.PropertyName == Utilities.GetMemberName<ChargeLineColumnLockViewObject>(x => x.SalesStatusEnabled))
            {
                SetColumnLock(GridColumnsNames.SalesStatus, column.SalesStatusEnabled);
            }
        }

        /// <summary>
        /// Changes only AllowEdit, not ReadOnly, so a locked column can still be focused and read.
        /// </summary>
        private void SetColumnLock(GridColumnsNames columnToLock, bool isEnabled)
        {
            GridColumn column = GetColumnFromColumnName(columnToLock);
            column.OptionsColumn.AllowEdit = isEnabled;
        }

        /// <summary>
        /// Groups columns by which row flag can block editing them: the charge code, the accrual
        /// half (which includes supplier and accrual status) and the sales half.
        /// </summary>
        private enum ColumnTypEnum { Accrual, Sale, ChargeCode }
        /// <summary>
        /// Setting Cancel stops the cell editor from opening. For example, on a row whose
        /// IsSaleInvoiced is true, editing Sales VAT is cancelled, while the Supplier column still
        /// opens unless IsAccrualAllocatedToPurchaseInvoice is set. Charge-code editability is left
        /// to the presenter, and a focused row of another type is not checked at all.
        /// </summary>
        private void GridChargesShowingEditorHandler(object sender, CancelEventArgs e)
        {
            var grid = (GridView)sender;

            var row = grid.GetFocusedRow() as JobCostingChargeLineViewObject;
            if (row == null)
            {
                return;
            }

            switch (GetColumnType(grid.FocusedColumn))
            {
                case ColumnTypEnum.ChargeCode:
                    if (!m_Presenter.IsChargeCodeEditable(row))
                    {
                        e.Cancel = true;
                    }
                    break;
                case ColumnTypEnum.Sale:
                    if (row.IsSaleInvoiced)
                    {
                        e.Cancel = true;
                    }
                    break;
                case ColumnTypEnum.Accrual:
                    if (row.IsAccrualAllocatedToPurchaseInvoice)
                    {
                        e.Cancel = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Only '?' starts a lookup. Marking the key handled keeps the '?' out of the cell. The
        /// presenter gets the editor's current text and the focused row, and the direct cast throws
        /// if the focused row is of another type.
        /// </summary>
        private void CallLookup(object sender, KeyPressEventArgs e, ICommand commandToExecute)
        {
            if (e.KeyChar != '?') return;

            e.Handled = true;
            var textEdit = sender as TextEdit;
            JobCostingChargeLineViewObject jobCostingChargeLine = (JobCostingChargeLineViewObject) gridCharges.GetFocusedRow();
            
            var gridRowData = new GridRowData {ChangedText = textEdit?.Text, GridRow = jobCostingChargeLine};

            commandToExecute.Execute(gridRowData);
        }

        /// <summary>
        /// Matches on the column's Name, not its FieldName. All fourteen grid columns are listed,
        /// so renaming a column in the designer without updating this switch makes ShowingEditor
        /// throw for that column.
        /// </summary>
        private ColumnTypEnum GetColumnType(GridColumn column)
        {
            switch (column.Name)
            {
                case "gridColChargeCode":
                    return ColumnTypEnum.ChargeCode;
                case "gridColAccrualAmount":
                case "gridColAccrualCurrency":
                case "gridColAccrualAmountGbp":
                case "gridColAccrualExchangeRate":
                case "gridColAccrualVat":
                case "gridColAccrualStatus":
                case "gridColSupplier":
                    return ColumnTypEnum.Accrual;
                case "gridColSalesAmount":
                case "gridColSalesAmountGbp":
                case "gridColSalesCurrency":
                case "gridColSalesExchangeRate":
                case "gridColSalesVat":
                case "gridColSalesStatus":
                    return ColumnTypEnum.Sale;
                default:
                    throw new Exception($"unknown column {column.Name}");
            }
        }

        private GridColumnsNames GetColumnNameFromColumn(GridColumn column)
        {
            return m_GridColumns.FirstOrDefault(x=>x.Value == column).Key;
        }

        private GridColumn GetColumnFromColumnName(GridColumnsNames name)
        {
            return m_GridColumns[name];
        }

        /// <summary>
        /// When IsProfitOrLossNegativeValue is true, a red rectangle is drawn one pixel inside the
        /// clip area. For a full repaint of the 82 by 20 box, this gives a rectangle at (1,1), 80
        /// by 18.
        /// </summary>
        private void OnTxtProfitLossPaint(object sender, PaintEventArgs e)
        {
            if (m_JobCostingViewObject != null && m_JobCostingViewObject.IsProfitOrLossNegativeValue)
            {
                var viewRect = e.Graphics.ClipBounds;
                viewRect.Inflate(-1f, -1f);
                e.Graphics.DrawRectangle(Pens.Red, viewRect.Left, viewRect.Top, viewRect.Width, viewRect.Height);
            }
        }

        /// <summary>
        /// Leaves alone any tooltip that is already set, and any control other than the charge
        /// grid. Only row cells in the two status columns get text from the presenter. The id joins
        /// the hit-test kind and the row handle, for example "RowCell_3", so moving to another row
        /// shows a new tooltip.
        /// </summary>
        private void TooltipControllerGetActiveObjectInfoHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.Info != null)
            {
                return;
            }

            if (e.SelectedControl != gridChargeLines)
            {
                return;
            }

            GridHitInfo hitTest = gridCharges.CalcHitInfo(e.ControlMousePosition);
            if (!hitTest.InRowCell ||
                (hitTest.Column != gridColAccrualStatus && 
                hitTest.Column != gridColSalesStatus))
            {
                e.Info = null;
                return;
            }

            var record = gridCharges.GetRow(hitTest.RowHandle) as JobCostingChargeLineViewObject;
            if (record == null)
            {
                return;
            }
            var id = $"{hitTest.HitTest}_{hitTest.RowHandle}";
            string text = hitTest.Column == gridColAccrualStatus ? m_Presenter.GetAccrualStatusTooltip(record) : m_Presenter.GetSaleStatusTooltip(record);
            e.Info = new ToolTipControlInfo(id, text);
        }

        /// <summary>
        /// Gives the interface's Validate the base control's validation of its child controls.
        /// </summary>
        bool IJobCostingEditorView.Validate()
        {
            return base.Validate();
        }

        #region Component Designer generated code

        /// <summary>
        /// The container for the bar managers, popup menus and tooltip controller; Dispose releases
        /// them through it.
        /// </summary>
        private IContainer components;
        private PanelControl pnlMain;
        private PanelControl pnlSecondary;
        private BarManager bmMainView;
        private Bar barTitleBar;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem btnSaveAndClose;
        private StandaloneBarDockControl standaloneBarDockControl;
        /// <summary>
        /// The GridControl that holds the charge lines. It takes the DataSource and does the
        /// export, while gridCharges below is its view for rows, focus and editors.
        /// </summary>
        private GridControl gridChargeLines;
        private PanelControl pnlJobCostingGrid;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl1;
        private BarManager bmGridPanel;
        private Bar barChargeLineBar;
        private BarButtonItem btnAddCharge;
        private BarButtonItem btnDeleteCharge;
        private TextEdit txtChargeableWeight;
        private LabelControl lblChargeableWeight;
        private TableLayoutPanel tlpChargesGrid;
        private StandaloneBarDockControl standaloneBarDockControl1;
        private RepositoryItemTextEdit SalesCurrencyRepositoryItem;
        private RepositoryItemTextEdit AccrualCurrencyRepositoryItem;
        private RepositoryItemTextEdit VatSalesRepositoryItem;
        private RepositoryItemTextEdit VatAccrualRepositoryItem;
        private RepositoryItemTextEdit SupplierRepositoryItem;
        private RepositoryItemTextEdit ChargeCodeRepositoryItem;
        private RepositoryItemTextEdit AccrualAmountRepositoryItem;
        private RepositoryItemTextEdit AccrualExchangeRateRepositoryItem;
        private RepositoryItemTextEdit AccrualAmountGbpRepositoryItem;
        private RepositoryItemTextEdit SalesAmountRepositoryItem;
        private RepositoryItemTextEdit SalesExchangeRateRepositoryItem;
        private RepositoryItemTextEdit SalesAmountGbpRepositoryItem;
        private BarButtonItem btnNewSalesInvoice;
        private BarManager bmGrid;
        private BarDockControl barDockControl5;
        private BarDockControl barDockControl6;
        private BarDockControl barDockControl7;
        private BarDockControl barDockControl8;
        private BarButtonItem contextBtnAdd;
        private PopupMenu popupMenu1;
        private BarButtonItem contextBtnDelete;
        private BarButtonItem contextBtnNewSalesInvoice;
        private BarStaticItem bsiCharges;
        /// <summary>
        /// The banded view over gridChargeLines: band 1 holds the charge code, band 2 the accrual
        /// columns and band 3 the sales columns.
        /// </summary>
        private AdvBandedGridView gridCharges;
        private BandedGridColumn gridColChargeCode;
        private BandedGridColumn gridColSupplier;
        private BandedGridColumn gridColAccrualCurrency;
        private BandedGridColumn gridColAccrualAmount;
        private BandedGridColumn gridColAccrualExchangeRate;
        private BandedGridColumn gridColAccrualAmountGbp;
        private BandedGridColumn gridColAccrualVat;
        private BandedGridColumn gridColAccrualStatus;
        private BandedGridColumn gridColSalesCurrency;
        private BandedGridColumn gridColSalesAmount;
        private BandedGridColumn gridColSalesExchangeRate;
        private BandedGridColumn gridColSalesAmountGbp;
        private BandedGridColumn gridColSalesVat;
        private BandedGridColumn gridColSalesStatus;
        private GridBand gridBand1;
        private GridBand gridBand2;
        private GridBand gridBand3;
        private BarButtonItem contextExportTo;
        private PopupMenu exportToPopupMenu;
        private BarButtonItem contextExportToHtml;
        private BarButtonItem contextExportToPdf;
        private BarButtonItem contextExportToRichTextFile;
        private BarButtonItem contextExportToTextFile;
        private BarButtonItem contextExportToExcelFile;
        private BarButtonItem contextBtnOpenSalesInvoice;
        private TableLayoutPanel tableLayoutPanel1;
        private TextEdit txtActualCosts;
        private TextEdit txtOutstandingCosts;
        private TextEdit txtTotalCosts;
        private TextEdit txtOutstandingSales;
        private TextEdit txtActualSales;
        private TextEdit txtTotalSales;
        private TextEdit txtProfitLoss;
        private Label lblOutstanding;
        private Label lblActual;
        private Label lblTotal;
        private Label lblCosts;
        private Label lblSales;
        private Label lblProfitLoss;
        private PanelControl panelControl1;
        private LabelControl lblChargesSummary;
        private BarButtonItem contextBtnClearSale;
        private BarButtonItem contextBtnClearAccrual;
        private CheckEdit chkJobCostingComplete;
        private BarButtonItem btnDeleteJobCostingRecord;
        private BarButtonItem contextBtnAmendSalesInvoice;
        private BarButtonItem contextBtnOpenPurchaseInvoice;
        private PanelControl pnlChargeLineSummary;
        private RepositoryItemImageEdit AccrualStatusIconRepositoryItem;
        private RepositoryItemPictureEdit repositoryItemAccrualStatusPictureEdit;
        private RepositoryItemImageEdit SaleStatusIconRepositoryItem;
        private RepositoryItemPictureEdit repositoryItemSaleStatusPictureEdit;
        private BarButtonItem btnApportionCost;
        private BarButtonItem contextBtnApportionCost;
        private ToolTipController toolTipController;
        private BarButtonItem btnConsolidatedInvoice;

        /// <summary>
        /// Disposing components also disposes the designer items registered with it, before the
        /// base view disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the whole layout and wires the grid, tooltip, key-press and paint handlers named
        /// in this class. It also sets the input masks: currencies take 1 to 3 capital letters,
        /// amounts up to 8 digits with 2 decimals, exchange rates up to 7 digits with 4 decimals or
        /// a lone "?", and VAT codes take 1 to 10 capitals or digits.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(JobCostingEditorView));
            contextBtnOpenSalesInvoice = new BarButtonItem();
            contextBtnClearSale = new BarButtonItem();
            contextBtnClearAccrual = new BarButtonItem();
            pnlMain = new PanelControl();
            pnlSecondary = new PanelControl();
            bmMainView = new BarManager(components);
            barTitleBar = new Bar();
            btnSaveAndClose = new BarButtonItem();
            btnDeleteJobCostingRecord = new BarButtonItem();
            btnConsolidatedInvoice = new BarButtonItem();
            standaloneBarDockControl = new StandaloneBarDockControl();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            standaloneBarDockControl1 = new StandaloneBarDockControl();
            btnNewSalesInvoice = new BarButtonItem();
            bsiCharges = new BarStaticItem();
            btnApportionCost = new BarButtonItem();
            gridChargeLines = new GridControl();
            gridCharges = new AdvBandedGridView();
            gridBand1 = new GridBand();
            gridColChargeCode = new BandedGridColumn();
            ChargeCodeRepositoryItem = new RepositoryItemTextEdit();
            gridBand2 = new GridBand();
            gridColSupplier = new BandedGridColumn();
            SupplierRepositoryItem = new RepositoryItemTextEdit();
            gridColAccrualCurrency = new BandedGridColumn();
            AccrualCurrencyRepositoryItem = new RepositoryItemTextEdit();
            gridColAccrualAmount = new BandedGridColumn();
            AccrualAmountRepositoryItem = new RepositoryItemTextEdit();
            gridColAccrualExchangeRate = new BandedGridColumn();
            AccrualExchangeRateRepositoryItem = new RepositoryItemTextEdit();
            gridColAccrualAmountGbp = new BandedGridColumn();
            AccrualAmountGbpRepositoryItem = new RepositoryItemTextEdit();
            gridColAccrualVat = new BandedGridColumn();
            VatAccrualRepositoryItem = new RepositoryItemTextEdit();
            gridColAccrualStatus = new BandedGridColumn();
            repositoryItemAccrualStatusPictureEdit = new RepositoryItemPictureEdit();
            gridBand3 = new GridBand();
            gridColSalesCurrency = new BandedGridColumn();
            SalesCurrencyRepositoryItem = new RepositoryItemTextEdit();
            gridColSalesAmount = new BandedGridColumn();
            SalesAmountRepositoryItem = new RepositoryItemTextEdit();
            gridColSalesExchangeRate = new BandedGridColumn();
            SalesExchangeRateRepositoryItem = new RepositoryItemTextEdit();
            gridColSalesAmountGbp = new BandedGridColumn();
            SalesAmountGbpRepositoryItem = new RepositoryItemTextEdit();
            gridColSalesVat = new BandedGridColumn();
            VatSalesRepositoryItem = new RepositoryItemTextEdit();
            gridColSalesStatus = new BandedGridColumn();
            repositoryItemSaleStatusPictureEdit = new RepositoryItemPictureEdit();
            AccrualStatusIconRepositoryItem = new RepositoryItemImageEdit();
            SaleStatusIconRepositoryItem = new RepositoryItemImageEdit();
            toolTipController = new ToolTipController(components);
            pnlJobCostingGrid = new PanelControl();
            barDockControl3 = new BarDockControl();
            barDockControl4 = new BarDockControl();
            barDockControl2 = new BarDockControl();
            barDockControl1 = new BarDockControl();
            bmGridPanel = new BarManager(components);
            barChargeLineBar = new Bar();
            btnAddCharge = new BarButtonItem();
            btnDeleteCharge = new BarButtonItem();
            lblChargeableWeight = new LabelControl();
            txtChargeableWeight = new TextEdit();
            tlpChargesGrid = new TableLayoutPanel();
            chkJobCostingComplete = new CheckEdit();
            bmGrid = new BarManager(components);
            barDockControl5 = new BarDockControl();
            barDockControl6 = new BarDockControl();
            barDockControl7 = new BarDockControl();
            barDockControl8 = new BarDockControl();
            contextBtnAdd = new BarButtonItem();
            contextBtnDelete = new BarButtonItem();
            contextBtnNewSalesInvoice = new BarButtonItem();
            contextExportToHtml = new BarButtonItem();
            contextExportToPdf = new BarButtonItem();
            contextExportToRichTextFile = new BarButtonItem();
            contextExportToTextFile = new BarButtonItem();
            contextExportToExcelFile = new BarButtonItem();
            contextExportTo = new BarButtonItem();
            exportToPopupMenu = new PopupMenu(components);
            contextBtnAmendSalesInvoice = new BarButtonItem();
            contextBtnOpenPurchaseInvoice = new BarButtonItem();
            contextBtnApportionCost = new BarButtonItem();
            popupMenu1 = new PopupMenu(components);
            tableLayoutPanel1 = new TableLayoutPanel();
            txtActualCosts = new TextEdit();
            txtOutstandingCosts = new TextEdit();
            txtTotalCosts = new TextEdit();
            txtOutstandingSales = new TextEdit();
            txtActualSales = new TextEdit();
            txtTotalSales = new TextEdit();
            txtProfitLoss = new TextEdit();
            lblOutstanding = new Label();
            lblActual = new Label();
            lblTotal = new Label();
            lblCosts = new Label();
            lblSales = new Label();
            lblProfitLoss = new Label();
            lblChargesSummary = new LabelControl();
            panelControl1 = new PanelControl();
            pnlChargeLineSummary = new PanelControl();
            ((ISupportInitialize)pnlMain).BeginInit();
            ((ISupportInitialize)pnlSecondary).BeginInit();
            ((ISupportInitialize)bmMainView).BeginInit();
            ((ISupportInitialize)gridChargeLines).BeginInit();
            gridChargeLines.SuspendLayout();
            ((ISupportInitialize)gridCharges).BeginInit();
            ((ISupportInitialize)ChargeCodeRepositoryItem).BeginInit();
            ((ISupportInitialize)SupplierRepositoryItem).BeginInit();
            ((ISupportInitialize)AccrualCurrencyRepositoryItem).BeginInit();
            ((ISupportInitialize)AccrualAmountRepositoryItem).BeginInit();
            ((ISupportInitialize)AccrualExchangeRateRepositoryItem).BeginInit();
            ((ISupportInitialize)AccrualAmountGbpRepositoryItem).BeginInit();
            ((ISupportInitialize)VatAccrualRepositoryItem).BeginInit();
            ((ISupportInitialize)repositoryItemAccrualStatusPictureEdit).BeginInit();
            ((ISupportInitialize)SalesCurrencyRepositoryItem).BeginInit();
            ((ISupportInitialize)SalesAmountRepositoryItem).BeginInit();
            ((ISupportInitialize)SalesExchangeRateRepositoryItem).BeginInit();
            ((ISupportInitialize)SalesAmountGbpRepositoryItem).BeginInit();
            ((ISupportInitialize)VatSalesRepositoryItem).BeginInit();
            ((ISupportInitialize)repositoryItemSaleStatusPictureEdit).BeginInit();
            ((ISupportInitialize)AccrualStatusIconRepositoryItem).BeginInit();
            ((ISupportInitialize)SaleStatusIconRepositoryItem).BeginInit();
            ((ISupportInitialize)pnlJobCostingGrid).BeginInit();
            pnlJobCostingGrid.SuspendLayout();
            ((ISupportInitialize)bmGridPanel).BeginInit();
            ((ISupportInitialize)txtChargeableWeight.Properties).BeginInit();
            tlpChargesGrid.SuspendLayout();
            ((ISupportInitialize)chkJobCostingComplete.Properties).BeginInit();
            ((ISupportInitialize)bmGrid).BeginInit();
            ((ISupportInitialize)exportToPopupMenu).BeginInit();
            ((ISupportInitialize)popupMenu1).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)txtActualCosts.Properties).BeginInit();
            ((ISupportInitialize)txtOutstandingCosts.Properties).BeginInit();
            ((ISupportInitialize)txtTotalCosts.Properties).BeginInit();
            ((ISupportInitialize)txtOutstandingSales.Properties).BeginInit();
            ((ISupportInitialize)txtActualSales.Properties).BeginInit();
            ((ISupportInitialize)txtTotalSales.Properties).BeginInit();
            ((ISupportInitialize)txtProfitLoss.Properties).BeginInit();
            ((ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize)pnlChargeLineSummary).BeginInit();
            SuspendLayout();
            // 
            // contextBtnOpenSalesInvoice
            // 
            contextBtnOpenSalesInvoice.Caption = "Open Sales Invoice";
            contextBtnOpenSalesInvoice.Glyph = Resources.OpenSalesInvoice;
            contextBtnOpenSalesInvoice.Id = 3;
            contextBtnOpenSalesInvoice.Name = "contextBtnOpenSalesInvoice";
            // 
            // contextBtnClearSale
            // 
            contextBtnClearSale.Caption = "Clear Sale";
            contextBtnClearSale.Glyph = Resources.Sales_Delete;
            contextBtnClearSale.Id = 4;
            contextBtnClearSale.Name = "contextBtnClearSale";
            // 
            // contextBtnClearAccrual
            // 
            contextBtnClearAccrual.Caption = "Clear Accrual";
            contextBtnClearAccrual.Glyph = Resources.Accruals_Delete;
            contextBtnClearAccrual.Id = 4;
            contextBtnClearAccrual.Name = "contextBtnClearAccrual";
            // 
            // pnlMain
            // 
            pnlMain.BorderStyle = BorderStyles.Simple;
            pnlMain.Location = new Point(8, 31);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new Size(464, 234);
            pnlMain.TabIndex = 0;
            pnlMain.Visible = false;
            // 
            // pnlSecondary
            // 
            pnlSecondary.BorderStyle = BorderStyles.Simple;
            pnlSecondary.Location = new Point(478, 31);
            pnlSecondary.Name = "pnlSecondary";
            pnlSecondary.Size = new Size(377, 234);
            pnlSecondary.TabIndex = 1;
            pnlSecondary.Visible = false;
            // 
            // bmMainView
            // 
            bmMainView.Bars.AddRange(new Bar[] { barTitleBar });
            bmMainView.DockControls.Add(barDockControlTop);
            bmMainView.DockControls.Add(barDockControlBottom);
            bmMainView.DockControls.Add(barDockControlLeft);
            bmMainView.DockControls.Add(barDockControlRight);
            bmMainView.DockControls.Add(standaloneBarDockControl);
            bmMainView.DockControls.Add(standaloneBarDockControl1);
            bmMainView.Form = this;
            bmMainView.Items.AddRange(new BarItem[] { btnSaveAndClose, btnNewSalesInvoice, bsiCharges, btnDeleteJobCostingRecord, btnApportionCost, btnConsolidatedInvoice });
            bmMainView.MaxItemId = 8;
            // 
            // barTitleBar
            // 
            barTitleBar.BarName = "Tools";
            barTitleBar.DockCol = 0;
            barTitleBar.DockRow = 0;
            barTitleBar.DockStyle = BarDockStyle.Standalone;
            barTitleBar.FloatLocation = new Point(-1215, 166);
            barTitleBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(btnSaveAndClose),
                new LinkPersistInfo(btnDeleteJobCostingRecord),
                new LinkPersistInfo(btnConsolidatedInvoice)});
            barTitleBar.OptionsBar.AllowQuickCustomization = false;
            barTitleBar.OptionsBar.DisableClose = true;
            barTitleBar.OptionsBar.DisableCustomization = true;
            barTitleBar.OptionsBar.DrawDragBorder = false;
            barTitleBar.OptionsBar.MultiLine = true;
            barTitleBar.OptionsBar.RotateWhenVertical = false;
            barTitleBar.OptionsBar.UseWholeRow = true;
            barTitleBar.StandaloneBarDockControl = standaloneBarDockControl;
            barTitleBar.Text = "Tools";
            // 
            // btnSaveAndClose
            // 
            btnSaveAndClose.Caption = "&Save && Close";
            btnSaveAndClose.Glyph = Resources.disk;
            btnSaveAndClose.Id = 0;
            btnSaveAndClose.Name = "btnSaveAndClose";
            btnSaveAndClose.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // btnDeleteJobCostingRecord
            // 
            btnDeleteJobCostingRecord.Caption = "&Delete";
            btnDeleteJobCostingRecord.Glyph = Resources.bullet_cross;
            btnDeleteJobCostingRecord.Id = 5;
            btnDeleteJobCostingRecord.Name = "btnDeleteJobCostingRecord";
            btnDeleteJobCostingRecord.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // btnConsolidatedInvoice
            // 
            btnConsolidatedInvoice.Caption = "New Consolidated Sales Invoice";
            btnConsolidatedInvoice.Glyph = Resources.NewSalesInvoice;
            btnConsolidatedInvoice.Id = 7;
            btnConsolidatedInvoice.Name = "btnConsolidatedInvoice";
            btnConsolidatedInvoice.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // standaloneBarDockControl
            // 
            standaloneBarDockControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            standaloneBarDockControl.CausesValidation = false;
            standaloneBarDockControl.Location = new Point(0, 0);
            standaloneBarDockControl.Name = "standaloneBarDockControl";
            standaloneBarDockControl.Size = new Size(1123, 23);
            standaloneBarDockControl.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Size = new Size(1123, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 595);
            barDockControlBottom.Size = new Size(1123, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Size = new Size(0, 595);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(1123, 0);
            barDockControlRight.Size = new Size(0, 595);
            // 
            // standaloneBarDockControl1
            // 
            standaloneBarDockControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            standaloneBarDockControl1.CausesValidation = false;
            standaloneBarDockControl1.Location = new Point(2, 2);
            standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            standaloneBarDockControl1.Size = new Size(1103, 25);
            standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // btnNewSalesInvoice
            // 
            btnNewSalesInvoice.Caption = "New Sales Invoice";
            btnNewSalesInvoice.Glyph = Resources.NewSalesInvoice;
            btnNewSalesInvoice.Id = 3;
            btnNewSalesInvoice.Name = "btnNewSalesInvoice";
            // 
            // bsiCharges
            // 
            bsiCharges.Appearance.ForeColor = Color.FromArgb(31, 71, 163);
            bsiCharges.Appearance.Options.UseForeColor = true;
            bsiCharges.Caption = "Charges";
            bsiCharges.Id = 4;
            bsiCharges.Name = "bsiCharges";
            bsiCharges.TextAlignment = StringAlignment.Near;
            // 
            // btnApportionCost
            // 
            btnApportionCost.Caption = "Apportion Cost";
            btnApportionCost.Glyph = Resources.ApportionAccrual;
            btnApportionCost.Id = 6;
            btnApportionCost.Name = "btnApportionCost";
            btnApportionCost.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            btnApportionCost.Visibility = BarItemVisibility.Never;
            // 
            // gridChargeLines
            // 
            gridChargeLines.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridChargeLines.Location = new Point(2, 28);
            gridChargeLines.MainView = gridCharges;
            gridChargeLines.MenuManager = bmMainView;
            gridChargeLines.Name = "gridChargeLines";
            gridChargeLines.RepositoryItems.AddRange(new RepositoryItem[] {
                SalesCurrencyRepositoryItem,
                AccrualCurrencyRepositoryItem,
                VatSalesRepositoryItem,
                VatAccrualRepositoryItem,
                SupplierRepositoryItem,
                ChargeCodeRepositoryItem,
                AccrualAmountRepositoryItem,
                AccrualExchangeRateRepositoryItem,
                AccrualAmountGbpRepositoryItem,
                SalesAmountRepositoryItem,
                SalesExchangeRateRepositoryItem,
                SalesAmountGbpRepositoryItem,
                AccrualStatusIconRepositoryItem,
                repositoryItemAccrualStatusPictureEdit,
                SaleStatusIconRepositoryItem,
                repositoryItemSaleStatusPictureEdit});
            gridChargeLines.ShowOnlyPredefinedDetails = true;
            gridChargeLines.Size = new Size(1103, 100);
            gridChargeLines.TabIndex = 6;
            gridChargeLines.ToolTipController = toolTipController;
            gridChargeLines.ViewCollection.AddRange(new BaseView[] { gridCharges });
            // 
            // gridCharges
            // 
            gridCharges.Bands.AddRange(new GridBand[] { gridBand1, gridBand2, gridBand3 });
            gridCharges.Columns.AddRange(new BandedGridColumn[] {
                gridColChargeCode,
                gridColSupplier,
                gridColAccrualCurrency,
                gridColAccrualAmount,
                gridColAccrualExchangeRate,
                gridColAccrualAmountGbp,
                gridColAccrualVat,
                gridColAccrualStatus,
                gridColSalesCurrency,
                gridColSalesAmount,
                gridColSalesExchangeRate,
                gridColSalesAmountGbp,
                gridColSalesVat,
                gridColSalesStatus});
            gridCharges.GridControl = gridChargeLines;
            gridCharges.Name = "gridCharges";
            gridCharges.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
            gridCharges.OptionsCustomization.AllowBandMoving = false;
            gridCharges.OptionsCustomization.AllowBandResizing = false;
            gridCharges.OptionsCustomization.AllowColumnMoving = false;
            gridCharges.OptionsCustomization.AllowColumnResizing = false;
            gridCharges.OptionsCustomization.AllowFilter = false;
            gridCharges.OptionsCustomization.AllowGroup = false;
            gridCharges.OptionsCustomization.AllowQuickHideColumns = false;
            gridCharges.OptionsCustomization.AllowSort = false;
            gridCharges.OptionsMenu.EnableColumnMenu = false;
            gridCharges.OptionsMenu.EnableGroupPanelMenu = false;
            gridCharges.OptionsMenu.ShowGroupSortSummaryItems = false;
            gridCharges.OptionsSelection.UseIndicatorForSelection = false;
            gridCharges.OptionsView.ColumnAutoWidth = true;
            gridCharges.OptionsView.ShowGroupPanel = false;
            gridCharges.OptionsView.ShowIndicator = false;
            gridCharges.ShowingEditor += GridChargesShowingEditorHandler;
            gridCharges.ShownEditor += OnShownEditor;
            gridCharges.FocusedColumnChanged += gridCharges_FocusedColumnChanged;
            // 
            // gridBand1
            // 
            gridBand1.Columns.Add(gridColChargeCode);
            gridBand1.Name = "gridBand1";
            gridBand1.OptionsBand.AllowMove = false;
            gridBand1.OptionsBand.AllowSize = false;
            gridBand1.OptionsBand.FixedWidth = true;
            gridBand1.Width = 120;
            // 
            // gridColChargeCode
            // 
            gridColChargeCode.Caption = "Charge Code";
            gridColChargeCode.ColumnEdit = ChargeCodeRepositoryItem;
            gridColChargeCode.FieldName = "ChargeCodeText";
            gridColChargeCode.Name = "gridColChargeCode";
            gridColChargeCode.OptionsColumn.AllowGroup = DefaultBoolean.False;
            gridColChargeCode.OptionsColumn.AllowShowHide = false;
            gridColChargeCode.OptionsColumn.FixedWidth = true;
            gridColChargeCode.Visible = true;
            gridColChargeCode.Width = 120;
            // 
            // ChargeCodeRepositoryItem
            // 
            ChargeCodeRepositoryItem.AutoHeight = false;
            ChargeCodeRepositoryItem.MaxLength = 10;
            ChargeCodeRepositoryItem.Name = "ChargeCodeRepositoryItem";
            ChargeCodeRepositoryItem.KeyPress += OnChargeCodeRepositoryItem_KeyPress;
            // 
            // gridBand2
            // 
            gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            gridBand2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridBand2.Caption = "Accrual";
            gridBand2.Columns.Add(gridColSupplier);
            gridBand2.Columns.Add(gridColAccrualCurrency);
            gridBand2.Columns.Add(gridColAccrualAmount);
            gridBand2.Columns.Add(gridColAccrualExchangeRate);
            gridBand2.Columns.Add(gridColAccrualAmountGbp);
            gridBand2.Columns.Add(gridColAccrualVat);
            gridBand2.Columns.Add(gridColAccrualStatus);
            gridBand2.Name = "gridBand2";
            gridBand2.Width = 472;
            // 
            // gridColSupplier
            // 
            gridColSupplier.Caption = "Supplier";
            gridColSupplier.ColumnEdit = SupplierRepositoryItem;
            gridColSupplier.FieldName = "SupplierCode";
            gridColSupplier.Name = "gridColSupplier";
            gridColSupplier.OptionsColumn.AllowGroup = DefaultBoolean.False;
            gridColSupplier.OptionsColumn.AllowShowHide = false;
            gridColSupplier.Visible = true;
            gridColSupplier.Width = 121;
            // 
            // SupplierRepositoryItem
            // 
            SupplierRepositoryItem.AutoHeight = false;
            SupplierRepositoryItem.Name = "SupplierRepositoryItem";
            SupplierRepositoryItem.KeyPress += OnSupplierRepositoryItem_KeyPress;
            // 
            // gridColAccrualCurrency
            // 
            gridColAccrualCurrency.AppearanceCell.Options.UseTextOptions = true;
            gridColAccrualCurrency.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColAccrualCurrency.AppearanceHeader.Options.UseTextOptions = true;
            gridColAccrualCurrency.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColAccrualCurrency.Caption = "Curr";
            gridColAccrualCurrency.ColumnEdit = AccrualCurrencyRepositoryItem;
            gridColAccrualCurrency.FieldName = "AccrualCurrencyCode";
            gridColAccrualCurrency.Name = "gridColAccrualCurrency";
            gridColAccrualCurrency.OptionsColumn.AllowGroup = DefaultBoolean.False;
            gridColAccrualCurrency.OptionsColumn.AllowShowHide = false;
            gridColAccrualCurrency.Visible = true;
            gridColAccrualCurrency.Width = 60;
            // 
            // AccrualCurrencyRepositoryItem
            // 
            AccrualCurrencyRepositoryItem.AutoHeight = false;
            AccrualCurrencyRepositoryItem.CharacterCasing = CharacterCasing.Upper;
            AccrualCurrencyRepositoryItem.Mask.EditMask = "[A-Z]{1,3}";
            AccrualCurrencyRepositoryItem.Mask.MaskType = MaskType.RegEx;
            AccrualCurrencyRepositoryItem.Mask.ShowPlaceHolders = false;
            AccrualCurrencyRepositoryItem.MaxLength = 3;
            AccrualCurrencyRepositoryItem.Name = "AccrualCurrencyRepositoryItem";
            AccrualCurrencyRepositoryItem.KeyPress += OnAccrualCurrencyRepositoryItem_KeyPress;
            // 
            // gridColAccrualAmount
            // 
            gridColAccrualAmount.Caption = "Amount";
            gridColAccrualAmount.ColumnEdit = AccrualAmountRepositoryItem;
            gridColAccrualAmount.DisplayFormat.FormatString = "F2";
            gridColAccrualAmount.DisplayFormat.FormatType = FormatType.Numeric;
            gridColAccrualAmount.FieldName = "AccrualCurrencyAmount";
            gridColAccrualAmount.Name = "gridColAccrualAmount";
            gridColAccrualAmount.OptionsColumn.AllowGroup = DefaultBoolean.False;
            gridColAccrualAmount.OptionsColumn.AllowShowHide = false;
            gridColAccrualAmount.Visible = true;
            gridColAccrualAmount.Width = 66;
            // 
            // AccrualAmountRepositoryItem
            // 
            AccrualAmountRepositoryItem.AllowNullInput = DefaultBoolean.True;
            AccrualAmountRepositoryItem.AutoHeight = false;
            AccrualAmountRepositoryItem.Mask.EditMask = @"-?[0-9]{1,8}(\.[0-9]{1,2})?";
            AccrualAmountRepositoryItem.Mask.MaskType = MaskType.RegEx;
            AccrualAmountRepositoryItem.Mask.ShowPlaceHolders = false;
            AccrualAmountRepositoryItem.Name = "AccrualAmountRepositoryItem";
            // 
            // gridColAccrualExchangeRate
            // 
            gridColAccrualExchangeRate.Caption = "Exch Rate";
            gridColAccrualExchangeRate.ColumnEdit = AccrualExchangeRateRepositoryItem;
            gridColAccrualExchangeRate.DisplayFormat.FormatString = "F4";
            gridColAccrualExchangeRate.DisplayFormat.FormatType = FormatType.Numeric;
            gridColAccrualExchangeRate.FieldName = "AccrualExchangeRate";
            gridColAccrualExchangeRate.Name = "gridColAccrualExchangeRate";
            gridColAccrualExchangeRate.OptionsColumn.AllowGroup = DefaultBoolean.False;
            gridColAccrualExchangeRate.OptionsColumn.AllowShowHide = false;
            gridColAccrualExchangeRate.Visible = true;
            gridColAccrualExchangeRate.Width = 60;
            // 
            // AccrualExchangeRateRepositoryItem
            // 
            AccrualExchangeRateRepositoryItem.AutoHeight = false;
            AccrualExchangeRateRepositoryItem.Mask.EditMask = @"(\?)|([0-9]{1,7}(\.[0-9]{1,4})?)";
            AccrualExchangeRateRepositoryItem.Mask.MaskType = MaskType.RegEx;
            AccrualExchangeRateRepositoryItem.Mask.ShowPlaceHolders = false;
            AccrualExchangeRateRepositoryItem.Name = "AccrualExchangeRateRepositoryItem";
            AccrualExchangeRateRepositoryItem.KeyPress += OnAccrualExchangeRateRepositoryItem_KeyPress;
            // 
            // gridColAccrualAmountGbp
            // 
            gridColAccrualAmountGbp.Caption = "GBP Accrual";
            gridColAccrualAmountGbp.ColumnEdit = AccrualAmountGbpRepositoryItem;
            gridColAccrualAmountGbp.DisplayFormat.FormatString = "F2";
            gridColAccrualAmountGbp.DisplayFormat.FormatType = FormatType.Numeric;
            gridColAccrualAmountGbp.FieldName = "AccrualAmountGbp";
            gridColAccrualAmountGbp.Name = "gridColAccrualAmountGbp";
            gridColAccrualAmountGbp.OptionsColumn.AllowGroup = DefaultBoolean.False;
            gridColAccrualAmountGbp.OptionsColumn.AllowShowHide = false;
            gridColAccrualAmountGbp.OptionsColumn.TabStop = false;
            gridColAccrualAmountGbp.Visible = true;
            // 
            // AccrualAmountGbpRepositoryItem
            // 
            AccrualAmountGbpRepositoryItem.AutoHeight = false;
            AccrualAmountGbpRepositoryItem.Name = "AccrualAmountGbpRepositoryItem";
            AccrualAmountGbpRepositoryItem.ReadOnly = true;
            // 
            // gridColAccrualVat
            // 
            gridColAccrualVat.AppearanceCell.Options.UseTextOptions = true;
            gridColAccrualVat.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColAccrualVat.AppearanceHeader.Options.UseTextOptions = true;
            gridColAccrualVat.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColAccrualVat.Caption = "VAT";
            gridColAccrualVat.ColumnEdit = VatAccrualRepositoryItem;
            gridColAccrualVat.FieldName = "AccrualVatCode";
            gridColAccrualVat.Name = "gridColAccrualVat";
            gridColAccrualVat.OptionsColumn.AllowGroup = DefaultBoolean.False;
            gridColAccrualVat.OptionsColumn.AllowShowHide = false;
            gridColAccrualVat.Visible = true;
            gridColAccrualVat.Width = 30;
            // 
            // VatAccrualRepositoryItem
            // 
            VatAccrualRepositoryItem.AutoHeight = false;
            VatAccrualRepositoryItem.Mask.EditMask = "[A-Z0-9]{1,10}";
            VatAccrualRepositoryItem.Mask.MaskType = MaskType.RegEx;
            VatAccrualRepositoryItem.Mask.ShowPlaceHolders = false;
            VatAccrualRepositoryItem.Name = "VatAccrualRepositoryItem";
            VatAccrualRepositoryItem.KeyPress += OnVatAccrualRepositoryItem_KeyPress;
            // 
            // gridColAccrualStatus
            // 
            gridColAccrualStatus.Caption = "Accrual Status";
            gridColAccrualStatus.ColumnEdit = repositoryItemAccrualStatusPictureEdit;
            gridColAccrualStatus.FieldName = "AccrualStatusIcon";
            gridColAccrualStatus.Name = "gridColAccrualStatus";
            gridColAccrualStatus.OptionsColumn.AllowGroup = DefaultBoolean.False;
            gridColAccrualStatus.OptionsColumn.AllowShowHide = false;
            gridColAccrualStatus.OptionsColumn.TabStop = false;
            gridColAccrualStatus.Visible = true;
            gridColAccrualStatus.Width = 60;
            // 
            // repositoryItemAccrualStatusPictureEdit
            // 
            repositoryItemAccrualStatusPictureEdit.Name = "repositoryItemAccrualStatusPictureEdit";
            // 
            // gridBand3
            // 
            gridBand3.AppearanceHeader.Options.UseTextOptions = true;
            gridBand3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridBand3.Caption = "Sales";
            gridBand3.Columns.Add(gridColSalesCurrency);
            gridBand3.Columns.Add(gridColSalesAmount);
            gridBand3.Columns.Add(gridColSalesExchangeRate);
            gridBand3.Columns.Add(gridColSalesAmountGbp);
            gridBand3.Columns.Add(gridColSalesVat);
            gridBand3.Columns.Add(gridColSalesStatus);
            gridBand3.Name = "gridBand3";
            gridBand3.Width = 337;
            // 
            // gridColSalesCurrency
            // 
            gridColSalesCurrency.AppearanceCell.Options.UseTextOptions = true;
            gridColSalesCurrency.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColSalesCurrency.AppearanceHeader.Options.UseTextOptions = true;
            gridColSalesCurrency.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColSalesCurrency.Caption = "Curr";
            gridColSalesCurrency.ColumnEdit = SalesCurrencyRepositoryItem;
            gridColSalesCurrency.FieldName = "SalesCurrencyCode";
            gridColSalesCurrency.Name = "gridColSalesCurrency";
            gridColSalesCurrency.OptionsColumn.AllowGroup = DefaultBoolean.False;
            gridColSalesCurrency.OptionsColumn.AllowShowHide = false;
            gridColSalesCurrency.Visible = true;
            gridColSalesCurrency.Width = 60;
            // 
            // SalesCurrencyRepositoryItem
            // 
            SalesCurrencyRepositoryItem.AutoHeight = false;
            SalesCurrencyRepositoryItem.CharacterCasing = CharacterCasing.Upper;
            SalesCurrencyRepositoryItem.Mask.EditMask = "[A-Z]{1,3}";
            SalesCurrencyRepositoryItem.Mask.MaskType = MaskType.RegEx;
            SalesCurrencyRepositoryItem.Mask.ShowPlaceHolders = false;
            SalesCurrencyRepositoryItem.MaxLength = 3;
            SalesCurrencyRepositoryItem.Name = "SalesCurrencyRepositoryItem";
            SalesCurrencyRepositoryItem.KeyPress += OnSalesCurrencyRepositoryItem_KeyPress;
            // 
            // gridColSalesAmount
            // 
            gridColSalesAmount.Caption = "Amount";
            gridColSalesAmount.ColumnEdit = SalesAmountRepositoryItem;
            gridColSalesAmount.DisplayFormat.FormatString = "F2";
            gridColSalesAmount.DisplayFormat.FormatType = FormatType.Numeric;
            gridColSalesAmount.FieldName = "SalesCurrencyAmount";
            gridColSalesAmount.Name = "gridColSalesAmount";
            gridColSalesAmount.OptionsColumn.AllowGroup = DefaultBoolean.False;
            gridColSalesAmount.OptionsColumn.AllowShowHide = false;
            gridColSalesAmount.Visible = true;
            gridColSalesAmount.Width = 60;
            // 
            // SalesAmountRepositoryItem
            // 
            SalesAmountRepositoryItem.AllowNullInput = DefaultBoolean.True;
            SalesAmountRepositoryItem.AutoHeight = false;
            SalesAmountRepositoryItem.Mask.EditMask = @"-?[0-9]{1,8}(\.[0-9]{1,2})?";
            SalesAmountRepositoryItem.Mask.MaskType = MaskType.RegEx;
            SalesAmountRepositoryItem.Mask.ShowPlaceHolders = false;
            SalesAmountRepositoryItem.Name = "SalesAmountRepositoryItem";
            // 
            // gridColSalesExchangeRate
            // 
            gridColSalesExchangeRate.Caption = "Exch Rate";
            gridColSalesExchangeRate.ColumnEdit = SalesExchangeRateRepositoryItem;
            gridColSalesExchangeRate.DisplayFormat.FormatString = "F4";
            gridColSalesExchangeRate.DisplayFormat.FormatType = FormatType.Numeric;
            gridColSalesExchangeRate.FieldName = "SalesExchangeRate";
            gridColSalesExchangeRate.Name = "gridColSalesExchangeRate";
            gridColSalesExchangeRate.OptionsColumn.AllowGroup = DefaultBoolean.False;
            gridColSalesExchangeRate.OptionsColumn.AllowShowHide = false;
            gridColSalesExchangeRate.Visible = true;
            gridColSalesExchangeRate.Width = 60;
            // 
            // SalesExchangeRateRepositoryItem
            // 
            SalesExchangeRateRepositoryItem.AutoHeight = false;
            SalesExchangeRateRepositoryItem.Mask.EditMask = @"(\?)|([0-9]{1,7}(\.[0-9]{1,4})?)";
            SalesExchangeRateRepositoryItem.Mask.MaskType = MaskType.RegEx;
            SalesExchangeRateRepositoryItem.Mask.ShowPlaceHolders = false;
            SalesExchangeRateRepositoryItem.Name = "SalesExchangeRateRepositoryItem";
            SalesExchangeRateRepositoryItem.KeyPress += OnSalesExchangeRateRepositoryItem_KeyPress;
            // 
            // gridColSalesAmountGbp
            // 
            gridColSalesAmountGbp.Caption = "GBP Sale";
            gridColSalesAmountGbp.ColumnEdit = SalesAmountGbpRepositoryItem;
            gridColSalesAmountGbp.DisplayFormat.FormatString = "F2";
            gridColSalesAmountGbp.DisplayFormat.FormatType = FormatType.Numeric;
            gridColSalesAmountGbp.FieldName = "SalesAmountGbp";
            gridColSalesAmountGbp.Name = "gridColSalesAmountGbp";
            gridColSalesAmountGbp.OptionsColumn.AllowGroup = DefaultBoolean.False;
            gridColSalesAmountGbp.OptionsColumn.AllowShowHide = false;
            gridColSalesAmountGbp.OptionsColumn.ReadOnly = true;
            gridColSalesAmountGbp.OptionsColumn.TabStop = false;
            gridColSalesAmountGbp.Visible = true;
            gridColSalesAmountGbp.Width = 52;
            // 
            // SalesAmountGbpRepositoryItem
            // 
            SalesAmountGbpRepositoryItem.AutoHeight = false;
            SalesAmountGbpRepositoryItem.Name = "SalesAmountGbpRepositoryItem";
            SalesAmountGbpRepositoryItem.ReadOnly = true;
            // 
            // gridColSalesVat
            // 
            gridColSalesVat.AppearanceCell.Options.UseTextOptions = true;
            gridColSalesVat.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColSalesVat.Caption = "VAT";
            gridColSalesVat.ColumnEdit = VatSalesRepositoryItem;
            gridColSalesVat.FieldName = "SalesVatCode";
            gridColSalesVat.Name = "gridColSalesVat";
            gridColSalesVat.OptionsColumn.AllowGroup = DefaultBoolean.False;
            gridColSalesVat.OptionsColumn.AllowShowHide = false;
            gridColSalesVat.Visible = true;
            gridColSalesVat.Width = 30;
            // 
            // VatSalesRepositoryItem
            // 
            VatSalesRepositoryItem.AutoHeight = false;
            VatSalesRepositoryItem.Mask.EditMask = "[A-Z0-9]{1,10}";
            VatSalesRepositoryItem.Mask.MaskType = MaskType.RegEx;
            VatSalesRepositoryItem.Mask.ShowPlaceHolders = false;
            VatSalesRepositoryItem.Name = "VatSalesRepositoryItem";
            VatSalesRepositoryItem.KeyPress += OnVatSalelRepositoryItem_KeyPress;
            // 
            // gridColSalesStatus
            // 
            gridColSalesStatus.Caption = "Sales Status";
            gridColSalesStatus.ColumnEdit = repositoryItemSaleStatusPictureEdit;
            gridColSalesStatus.FieldName = "SaleStatusIcon";
            gridColSalesStatus.Name = "gridColSalesStatus";
            gridColSalesStatus.OptionsColumn.AllowGroup = DefaultBoolean.False;
            gridColSalesStatus.OptionsColumn.AllowShowHide = false;
            gridColSalesStatus.OptionsColumn.TabStop = false;
            gridColSalesStatus.Visible = true;
            // 
            // repositoryItemSaleStatusPictureEdit
            // 
            repositoryItemSaleStatusPictureEdit.Name = "repositoryItemSaleStatusPictureEdit";
            // 
            // AccrualStatusIconRepositoryItem
            // 
            AccrualStatusIconRepositoryItem.AutoHeight = false;
            AccrualStatusIconRepositoryItem.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            AccrualStatusIconRepositoryItem.Name = "AccrualStatusIconRepositoryItem";
            AccrualStatusIconRepositoryItem.ReadOnly = true;
            // 
            // SaleStatusIconRepositoryItem
            // 
            SaleStatusIconRepositoryItem.AutoHeight = false;
            SaleStatusIconRepositoryItem.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            SaleStatusIconRepositoryItem.Name = "SaleStatusIconRepositoryItem";
            SaleStatusIconRepositoryItem.ReadOnly = true;
            // 
            // toolTipController
            // 
            toolTipController.GetActiveObjectInfo += TooltipControllerGetActiveObjectInfoHandler;
            // 
            // pnlJobCostingGrid
            // 
            pnlJobCostingGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlJobCostingGrid.Appearance.BackColor = Color.Transparent;
            pnlJobCostingGrid.Appearance.BackColor2 = Color.Transparent;
            pnlJobCostingGrid.Appearance.BorderColor = Color.Transparent;
            pnlJobCostingGrid.Appearance.Options.UseBackColor = true;
            pnlJobCostingGrid.Appearance.Options.UseBorderColor = true;
            tlpChargesGrid.SetColumnSpan(pnlJobCostingGrid, 5);
            pnlJobCostingGrid.Controls.Add(standaloneBarDockControl1);
            pnlJobCostingGrid.Controls.Add(gridChargeLines);
            pnlJobCostingGrid.Controls.Add(barDockControl3);
            pnlJobCostingGrid.Controls.Add(barDockControl4);
            pnlJobCostingGrid.Controls.Add(barDockControl2);
            pnlJobCostingGrid.Controls.Add(barDockControl1);
            pnlJobCostingGrid.Location = new Point(0, 27);
            pnlJobCostingGrid.Margin = new Padding(0);
            pnlJobCostingGrid.Name = "pnlJobCostingGrid";
            pnlJobCostingGrid.Size = new Size(1107, 130);
            pnlJobCostingGrid.TabIndex = 16;
            // 
            // barDockControl3
            // 
            barDockControl3.CausesValidation = false;
            barDockControl3.Dock = DockStyle.Left;
            barDockControl3.Location = new Point(2, 2);
            barDockControl3.Size = new Size(0, 126);
            // 
            // barDockControl4
            // 
            barDockControl4.CausesValidation = false;
            barDockControl4.Dock = DockStyle.Right;
            barDockControl4.Location = new Point(1105, 2);
            barDockControl4.Size = new Size(0, 126);
            // 
            // barDockControl2
            // 
            barDockControl2.CausesValidation = false;
            barDockControl2.Dock = DockStyle.Bottom;
            barDockControl2.Location = new Point(2, 128);
            barDockControl2.Size = new Size(1103, 0);
            // 
            // barDockControl1
            // 
            barDockControl1.CausesValidation = false;
            barDockControl1.Dock = DockStyle.Top;
            barDockControl1.Location = new Point(2, 2);
            barDockControl1.Size = new Size(1103, 0);
            // 
            // bmGridPanel
            // 
            bmGridPanel.Bars.AddRange(new Bar[] { barChargeLineBar });
            bmGridPanel.DockControls.Add(barDockControl1);
            bmGridPanel.DockControls.Add(barDockControl2);
            bmGridPanel.DockControls.Add(barDockControl3);
            bmGridPanel.DockControls.Add(barDockControl4);
            bmGridPanel.Form = pnlJobCostingGrid;
            bmGridPanel.Items.AddRange(new BarItem[] { btnAddCharge, btnDeleteCharge });
            bmGridPanel.MaxItemId = 7;
            // 
            // barChargeLineBar
            // 
            barChargeLineBar.Appearance.BackColor = Color.Transparent;
            barChargeLineBar.Appearance.BackColor2 = Color.Transparent;
            barChargeLineBar.Appearance.Options.UseBackColor = true;
            barChargeLineBar.BarName = "Main menu";
            barChargeLineBar.DockCol = 0;
            barChargeLineBar.DockRow = 0;
            barChargeLineBar.DockStyle = BarDockStyle.Standalone;
            barChargeLineBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(bsiCharges),
                new LinkPersistInfo(btnAddCharge),
                new LinkPersistInfo(btnDeleteCharge),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, btnNewSalesInvoice, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(btnApportionCost)});
            barChargeLineBar.OptionsBar.AllowQuickCustomization = false;
            barChargeLineBar.OptionsBar.DisableClose = true;
            barChargeLineBar.OptionsBar.DisableCustomization = true;
            barChargeLineBar.OptionsBar.DrawDragBorder = false;
            barChargeLineBar.OptionsBar.MultiLine = true;
            barChargeLineBar.OptionsBar.RotateWhenVertical = false;
            barChargeLineBar.OptionsBar.UseWholeRow = true;
            barChargeLineBar.StandaloneBarDockControl = standaloneBarDockControl1;
            barChargeLineBar.Text = "Main menu";
            // 
            // btnAddCharge
            // 
            btnAddCharge.Caption = "Add Charge";
            btnAddCharge.Glyph = Resources.add;
            btnAddCharge.Id = 0;
            btnAddCharge.Name = "btnAddCharge";
            btnAddCharge.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // btnDeleteCharge
            // 
            btnDeleteCharge.Caption = "Delete Charge";
            btnDeleteCharge.Glyph = (Image)resources.GetObject("btnDeleteCharge.Glyph");
            btnDeleteCharge.Id = 1;
            btnDeleteCharge.Name = "btnDeleteCharge";
            btnDeleteCharge.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // lblChargeableWeight
            // 
            lblChargeableWeight.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            lblChargeableWeight.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            lblChargeableWeight.AutoSizeMode = LabelAutoSizeMode.None;
            lblChargeableWeight.Location = new Point(3, 7);
            lblChargeableWeight.Name = "lblChargeableWeight";
            lblChargeableWeight.Size = new Size(114, 13);
            lblChargeableWeight.TabIndex = 22;
            lblChargeableWeight.Text = "Chg/Vol Weight (Kilos):";
            // 
            // txtChargeableWeight
            // 
            txtChargeableWeight.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtChargeableWeight.Location = new Point(123, 3);
            txtChargeableWeight.MenuManager = bmMainView;
            txtChargeableWeight.Name = "txtChargeableWeight";
            txtChargeableWeight.Properties.Mask.IgnoreMaskBlank = false;
            txtChargeableWeight.Properties.Mask.ShowPlaceHolders = false;
            txtChargeableWeight.Size = new Size(128, 20);
            txtChargeableWeight.TabIndex = 23;
            // 
            // tlpChargesGrid
            // 
            tlpChargesGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpChargesGrid.ColumnCount = 5;
            tlpChargesGrid.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120f));
            tlpChargesGrid.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 134f));
            tlpChargesGrid.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 14f));
            tlpChargesGrid.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15f));
            tlpChargesGrid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tlpChargesGrid.Controls.Add(lblChargeableWeight, 0, 0);
            tlpChargesGrid.Controls.Add(pnlJobCostingGrid, 0, 1);
            tlpChargesGrid.Controls.Add(chkJobCostingComplete, 4, 0);
            tlpChargesGrid.Controls.Add(txtChargeableWeight, 1, 0);
            tlpChargesGrid.Location = new Point(8, 272);
            tlpChargesGrid.Name = "tlpChargesGrid";
            tlpChargesGrid.RowCount = 2;
            tlpChargesGrid.RowStyles.Add(new RowStyle(SizeType.Absolute, 27f));
            tlpChargesGrid.RowStyles.Add(new RowStyle(SizeType.Absolute, 27f));
            tlpChargesGrid.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tlpChargesGrid.Size = new Size(1107, 157);
            tlpChargesGrid.TabIndex = 29;
            // 
            // chkJobCostingComplete
            // 
            chkJobCostingComplete.Location = new Point(286, 3);
            chkJobCostingComplete.MenuManager = bmMainView;
            chkJobCostingComplete.Name = "chkJobCostingComplete";
            chkJobCostingComplete.Properties.Caption = "Job Costing Complete:";
            chkJobCostingComplete.Properties.GlyphAlignment = HorzAlignment.Far;
            chkJobCostingComplete.Size = new Size(137, 19);
            chkJobCostingComplete.TabIndex = 24;
            // 
            // bmGrid
            // 
            bmGrid.DockControls.Add(barDockControl5);
            bmGrid.DockControls.Add(barDockControl6);
            bmGrid.DockControls.Add(barDockControl7);
            bmGrid.DockControls.Add(barDockControl8);
            bmGrid.Form = gridChargeLines;
            bmGrid.Items.AddRange(new BarItem[] {
                contextBtnAdd,
                contextBtnDelete,
                contextBtnNewSalesInvoice,
                contextExportToHtml,
                contextExportToPdf,
                contextExportToRichTextFile,
                contextExportToTextFile,
                contextExportToExcelFile,
                contextExportTo,
                contextBtnOpenSalesInvoice,
                contextBtnAmendSalesInvoice,
                contextBtnClearSale,
                contextBtnClearAccrual,
                contextBtnOpenPurchaseInvoice,
                contextBtnApportionCost});
            bmGrid.MaxItemId = 9;
            // 
            // barDockControl5
            // 
            barDockControl5.CausesValidation = false;
            barDockControl5.Dock = DockStyle.Top;
            barDockControl5.Location = new Point(0, 0);
            barDockControl5.Size = new Size(1103, 0);
            // 
            // barDockControl6
            // 
            barDockControl6.CausesValidation = false;
            barDockControl6.Dock = DockStyle.Bottom;
            barDockControl6.Location = new Point(0, 100);
            barDockControl6.Size = new Size(1103, 0);
            // 
            // barDockControl7
            // 
            barDockControl7.CausesValidation = false;
            barDockControl7.Dock = DockStyle.Left;
            barDockControl7.Location = new Point(0, 0);
            barDockControl7.Size = new Size(0, 100);
            // 
            // barDockControl8
            // 
            barDockControl8.CausesValidation = false;
            barDockControl8.Dock = DockStyle.Right;
            barDockControl8.Location = new Point(1103, 0);
            barDockControl8.Size = new Size(0, 100);
            // 
            // contextBtnAdd
            // 
            contextBtnAdd.Caption = "Add Charge";
            contextBtnAdd.Glyph = Resources.add;
            contextBtnAdd.Id = 0;
            contextBtnAdd.Name = "contextBtnAdd";
            contextBtnAdd.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // contextBtnDelete
            // 
            contextBtnDelete.Caption = "Delete Charge";
            contextBtnDelete.Glyph = Resources.Delete;
            contextBtnDelete.Id = 1;
            contextBtnDelete.Name = "contextBtnDelete";
            contextBtnDelete.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // contextBtnNewSalesInvoice
            // 
            contextBtnNewSalesInvoice.Caption = "New Sales Invoice";
            contextBtnNewSalesInvoice.Glyph = Resources.NewSalesInvoice;
            contextBtnNewSalesInvoice.Id = 2;
            contextBtnNewSalesInvoice.Name = "contextBtnNewSalesInvoice";
            contextBtnNewSalesInvoice.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // contextExportToHtml
            // 
            contextExportToHtml.Caption = "HTML File...";
            contextExportToHtml.Id = 4;
            contextExportToHtml.Name = "contextExportToHtml";
            // 
            // contextExportToPdf
            // 
            contextExportToPdf.Caption = "PDF File...";
            contextExportToPdf.Id = 5;
            contextExportToPdf.Name = "contextExportToPdf";
            // 
            // contextExportToRichTextFile
            // 
            contextExportToRichTextFile.Caption = "Rich Text File...";
            contextExportToRichTextFile.Id = 6;
            contextExportToRichTextFile.Name = "contextExportToRichTextFile";
            // 
            // contextExportToTextFile
            // 
            contextExportToTextFile.Caption = "Text File...";
            contextExportToTextFile.Id = 7;
            contextExportToTextFile.Name = "contextExportToTextFile";
            // 
            // contextExportToExcelFile
            // 
            contextExportToExcelFile.Caption = "Microsoft Excel File...";
            contextExportToExcelFile.Id = 8;
            contextExportToExcelFile.Name = "contextExportToExcelFile";
            // 
            // contextExportTo
            // 
            contextExportTo.ActAsDropDown = true;
            contextExportTo.ButtonStyle = BarButtonStyle.DropDown;
            contextExportTo.Caption = "Export To";
            contextExportTo.DropDownControl = exportToPopupMenu;
            contextExportTo.Id = 3;
            contextExportTo.Name = "contextExportTo";
            // 
            // exportToPopupMenu
            // 
            exportToPopupMenu.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(contextExportToHtml),
                new LinkPersistInfo(contextExportToPdf),
                new LinkPersistInfo(contextExportToRichTextFile),
                new LinkPersistInfo(contextExportToTextFile),
                new LinkPersistInfo(contextExportToExcelFile)});
            exportToPopupMenu.Manager = bmGrid;
            exportToPopupMenu.Name = "exportToPopupMenu";
            // 
            // contextBtnAmendSalesInvoice
            // 
            contextBtnAmendSalesInvoice.Caption = "Amend Sales Invoice";
            contextBtnAmendSalesInvoice.Glyph = Resources.AmendSalesInvoice;
            contextBtnAmendSalesInvoice.Id = 6;
            contextBtnAmendSalesInvoice.Name = "contextBtnAmendSalesInvoice";
            // 
            // contextBtnOpenPurchaseInvoice
            // 
            contextBtnOpenPurchaseInvoice.Caption = "Open Purchase Invoice";
            contextBtnOpenPurchaseInvoice.Glyph = Resources.book_go;
            contextBtnOpenPurchaseInvoice.Id = 7;
            contextBtnOpenPurchaseInvoice.Name = "contextBtnOpenPurchaseInvoice";
            contextBtnOpenPurchaseInvoice.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // contextBtnApportionCost
            // 
            contextBtnApportionCost.Caption = "Apportion Cost";
            contextBtnApportionCost.Glyph = Resources.ApportionAccrual;
            contextBtnApportionCost.Id = 8;
            contextBtnApportionCost.Name = "contextBtnApportionCost";
            contextBtnApportionCost.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            contextBtnApportionCost.Visibility = BarItemVisibility.Never;
            // 
            // popupMenu1
            // 
            popupMenu1.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, contextBtnAdd, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(contextBtnDelete),
                new LinkPersistInfo(contextBtnNewSalesInvoice),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, contextBtnOpenSalesInvoice, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, contextBtnAmendSalesInvoice, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, contextBtnClearSale, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, contextBtnClearAccrual, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(contextBtnOpenPurchaseInvoice),
                new LinkPersistInfo(contextBtnApportionCost),
                new LinkPersistInfo(contextExportTo)});
            popupMenu1.Manager = bmGrid;
            popupMenu1.Name = "popupMenu1";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 74f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tableLayoutPanel1.Controls.Add(txtActualCosts, 1, 3);
            tableLayoutPanel1.Controls.Add(txtOutstandingCosts, 1, 2);
            tableLayoutPanel1.Controls.Add(txtTotalCosts, 1, 4);
            tableLayoutPanel1.Controls.Add(txtOutstandingSales, 2, 2);
            tableLayoutPanel1.Controls.Add(txtActualSales, 2, 3);
            tableLayoutPanel1.Controls.Add(txtTotalSales, 2, 4);
            tableLayoutPanel1.Controls.Add(txtProfitLoss, 2, 5);
            tableLayoutPanel1.Controls.Add(lblOutstanding, 0, 2);
            tableLayoutPanel1.Controls.Add(lblActual, 0, 3);
            tableLayoutPanel1.Controls.Add(lblTotal, 0, 4);
            tableLayoutPanel1.Controls.Add(lblCosts, 1, 1);
            tableLayoutPanel1.Controls.Add(lblSales, 2, 1);
            tableLayoutPanel1.Controls.Add(lblProfitLoss, 1, 5);
            tableLayoutPanel1.Controls.Add(lblChargesSummary, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(2, 2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 7;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 35f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 27f));
            tableLayoutPanel1.Size = new Size(250, 229);
            tableLayoutPanel1.TabIndex = 35;
            // 
            // txtActualCosts
            // 
            txtActualCosts.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtActualCosts.Location = new Point(77, 92);
            txtActualCosts.MenuManager = bmMainView;
            txtActualCosts.Name = "txtActualCosts";
            txtActualCosts.Properties.Appearance.Options.UseTextOptions = true;
            txtActualCosts.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            txtActualCosts.Properties.ReadOnly = true;
            txtActualCosts.Size = new Size(82, 20);
            txtActualCosts.TabIndex = 2;
            txtActualCosts.TabStop = false;
            // 
            // txtOutstandingCosts
            // 
            txtOutstandingCosts.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtOutstandingCosts.Location = new Point(77, 65);
            txtOutstandingCosts.MenuManager = bmMainView;
            txtOutstandingCosts.Name = "txtOutstandingCosts";
            txtOutstandingCosts.Properties.Appearance.Options.UseTextOptions = true;
            txtOutstandingCosts.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            txtOutstandingCosts.Properties.ReadOnly = true;
            txtOutstandingCosts.Size = new Size(82, 20);
            txtOutstandingCosts.TabIndex = 3;
            txtOutstandingCosts.TabStop = false;
            // 
            // txtTotalCosts
            // 
            txtTotalCosts.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtTotalCosts.Location = new Point(77, 119);
            txtTotalCosts.MenuManager = bmMainView;
            txtTotalCosts.Name = "txtTotalCosts";
            txtTotalCosts.Properties.Appearance.Options.UseTextOptions = true;
            txtTotalCosts.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            txtTotalCosts.Properties.ReadOnly = true;
            txtTotalCosts.Size = new Size(82, 20);
            txtTotalCosts.TabIndex = 4;
            txtTotalCosts.TabStop = false;
            // 
            // txtOutstandingSales
            // 
            txtOutstandingSales.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtOutstandingSales.Location = new Point(165, 65);
            txtOutstandingSales.MenuManager = bmMainView;
            txtOutstandingSales.Name = "txtOutstandingSales";
            txtOutstandingSales.Properties.Appearance.Options.UseTextOptions = true;
            txtOutstandingSales.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            txtOutstandingSales.Properties.ReadOnly = true;
            txtOutstandingSales.Size = new Size(82, 20);
            txtOutstandingSales.TabIndex = 5;
            txtOutstandingSales.TabStop = false;
            // 
            // txtActualSales
            // 
            txtActualSales.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtActualSales.Location = new Point(165, 92);
            txtActualSales.MenuManager = bmMainView;
            txtActualSales.Name = "txtActualSales";
            txtActualSales.Properties.Appearance.Options.UseTextOptions = true;
            txtActualSales.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            txtActualSales.Properties.ReadOnly = true;
            txtActualSales.Size = new Size(82, 20);
            txtActualSales.TabIndex = 6;
            txtActualSales.TabStop = false;
            // 
            // txtTotalSales
            // 
            txtTotalSales.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtTotalSales.Location = new Point(165, 119);
            txtTotalSales.MenuManager = bmMainView;
            txtTotalSales.Name = "txtTotalSales";
            txtTotalSales.Properties.Appearance.Options.UseTextOptions = true;
            txtTotalSales.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            txtTotalSales.Properties.ReadOnly = true;
            txtTotalSales.Size = new Size(82, 20);
            txtTotalSales.TabIndex = 7;
            txtTotalSales.TabStop = false;
            // 
            // txtProfitLoss
            // 
            txtProfitLoss.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtProfitLoss.Location = new Point(165, 146);
            txtProfitLoss.MenuManager = bmMainView;
            txtProfitLoss.Name = "txtProfitLoss";
            txtProfitLoss.Properties.Appearance.Options.UseTextOptions = true;
            txtProfitLoss.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            txtProfitLoss.Properties.ReadOnly = true;
            txtProfitLoss.Size = new Size(82, 20);
            txtProfitLoss.TabIndex = 8;
            txtProfitLoss.TabStop = false;
            txtProfitLoss.Paint += OnTxtProfitLossPaint;
            // 
            // lblOutstanding
            // 
            lblOutstanding.Anchor = AnchorStyles.Right;
            lblOutstanding.AutoSize = true;
            lblOutstanding.Location = new Point(7, 69);
            lblOutstanding.Name = "lblOutstanding";
            lblOutstanding.Size = new Size(64, 13);
            lblOutstanding.TabIndex = 9;
            lblOutstanding.Text = "Outstanding";
            // 
            // lblActual
            // 
            lblActual.Anchor = AnchorStyles.Right;
            lblActual.AutoSize = true;
            lblActual.Location = new Point(34, 96);
            lblActual.Name = "lblActual";
            lblActual.Size = new Size(37, 13);
            lblActual.TabIndex = 10;
            lblActual.Text = "Actual";
            // 
            // lblTotal
            // 
            lblTotal.Anchor = AnchorStyles.Right;
            lblTotal.AutoSize = true;
            lblTotal.Location = new Point(40, 123);
            lblTotal.Name = "lblTotal";
            lblTotal.Size = new Size(31, 13);
            lblTotal.TabIndex = 11;
            lblTotal.Text = "Total";
            // 
            // lblCosts
            // 
            lblCosts.Anchor = AnchorStyles.Right;
            lblCosts.AutoSize = true;
            lblCosts.Location = new Point(126, 42);
            lblCosts.Name = "lblCosts";
            lblCosts.Size = new Size(33, 13);
            lblCosts.TabIndex = 12;
            lblCosts.Text = "Costs";
            // 
            // lblSales
            // 
            lblSales.Anchor = AnchorStyles.Right;
            lblSales.AutoSize = true;
            lblSales.Location = new Point(214, 42);
            lblSales.Name = "lblSales";
            lblSales.Size = new Size(33, 13);
            lblSales.TabIndex = 13;
            lblSales.Text = "Sales";
            // 
            // lblProfitLoss
            // 
            lblProfitLoss.Anchor = AnchorStyles.Right;
            lblProfitLoss.AutoSize = true;
            lblProfitLoss.Location = new Point(101, 150);
            lblProfitLoss.Name = "lblProfitLoss";
            lblProfitLoss.Size = new Size(58, 13);
            lblProfitLoss.TabIndex = 14;
            lblProfitLoss.Text = "Profit/Loss";
            // 
            // lblChargesSummary
            // 
            lblChargesSummary.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblChargesSummary.Appearance.Font = new Font("Calibri", 14f, FontStyle.Bold);
            lblChargesSummary.Appearance.ForeColor = Color.RoyalBlue;
            lblChargesSummary.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            lblChargesSummary.AutoSizeMode = LabelAutoSizeMode.None;
            tableLayoutPanel1.SetColumnSpan(lblChargesSummary, 3);
            lblChargesSummary.Location = new Point(0, 12);
            lblChargesSummary.Margin = new Padding(0);
            lblChargesSummary.Name = "lblChargesSummary";
            lblChargesSummary.Size = new Size(250, 23);
            lblChargesSummary.TabIndex = 15;
            lblChargesSummary.Text = "Charges Summary";
            // 
            // panelControl1
            // 
            panelControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelControl1.BorderStyle = BorderStyles.Simple;
            panelControl1.Controls.Add(tableLayoutPanel1);
            panelControl1.Location = new Point(861, 32);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new Size(254, 233);
            panelControl1.TabIndex = 1;
            // 
            // pnlChargeLineSummary
            // 
            pnlChargeLineSummary.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlChargeLineSummary.BorderStyle = BorderStyles.Simple;
            pnlChargeLineSummary.Location = new Point(8, 437);
            pnlChargeLineSummary.Name = "pnlChargeLineSummary";
            pnlChargeLineSummary.Size = new Size(1107, 150);
            pnlChargeLineSummary.TabIndex = 35;
            // 
            // JobCostingEditorView
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pnlChargeLineSummary);
            Controls.Add(panelControl1);
            Controls.Add(tlpChargesGrid);
            Controls.Add(standaloneBarDockControl);
            Controls.Add(pnlSecondary);
            Controls.Add(pnlMain);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            DoubleBuffered = true;
            Name = "JobCostingEditorView";
            Size = new Size(1123, 595);
            ((ISupportInitialize)pnlMain).EndInit();
            ((ISupportInitialize)pnlSecondary).EndInit();
            ((ISupportInitialize)bmMainView).EndInit();
            ((ISupportInitialize)gridChargeLines).EndInit();
            gridChargeLines.ResumeLayout(false);
            ((ISupportInitialize)gridCharges).EndInit();
            ((ISupportInitialize)ChargeCodeRepositoryItem).EndInit();
            ((ISupportInitialize)SupplierRepositoryItem).EndInit();
            ((ISupportInitialize)AccrualCurrencyRepositoryItem).EndInit();
            ((ISupportInitialize)AccrualAmountRepositoryItem).EndInit();
            ((ISupportInitialize)AccrualExchangeRateRepositoryItem).EndInit();
            ((ISupportInitialize)AccrualAmountGbpRepositoryItem).EndInit();
            ((ISupportInitialize)VatAccrualRepositoryItem).EndInit();
            ((ISupportInitialize)repositoryItemAccrualStatusPictureEdit).EndInit();
            ((ISupportInitialize)SalesCurrencyRepositoryItem).EndInit();
            ((ISupportInitialize)SalesAmountRepositoryItem).EndInit();
            ((ISupportInitialize)SalesExchangeRateRepositoryItem).EndInit();
            ((ISupportInitialize)SalesAmountGbpRepositoryItem).EndInit();
            ((ISupportInitialize)VatSalesRepositoryItem).EndInit();
            ((ISupportInitialize)repositoryItemSaleStatusPictureEdit).EndInit();
            ((ISupportInitialize)AccrualStatusIconRepositoryItem).EndInit();
            ((ISupportInitialize)SaleStatusIconRepositoryItem).EndInit();
            ((ISupportInitialize)pnlJobCostingGrid).EndInit();
            pnlJobCostingGrid.ResumeLayout(false);
            ((ISupportInitialize)bmGridPanel).EndInit();
            ((ISupportInitialize)txtChargeableWeight.Properties).EndInit();
            tlpChargesGrid.ResumeLayout(false);
            ((ISupportInitialize)chkJobCostingComplete.Properties).EndInit();
            ((ISupportInitialize)bmGrid).EndInit();
            ((ISupportInitialize)exportToPopupMenu).EndInit();
            ((ISupportInitialize)popupMenu1).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)txtActualCosts.Properties).EndInit();
            ((ISupportInitialize)txtOutstandingCosts.Properties).EndInit();
            ((ISupportInitialize)txtTotalCosts.Properties).EndInit();
            ((ISupportInitialize)txtOutstandingSales.Properties).EndInit();
            ((ISupportInitialize)txtActualSales.Properties).EndInit();
            ((ISupportInitialize)txtTotalSales.Properties).EndInit();
            ((ISupportInitialize)txtProfitLoss.Properties).EndInit();
            ((ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((ISupportInitialize)pnlChargeLineSummary).EndInit();
            ResumeLayout(false);
        }

        #endregion

    }
}
