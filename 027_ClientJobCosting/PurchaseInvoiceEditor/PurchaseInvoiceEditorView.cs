/*
 * Shows one purchase invoice, its invoiced, reconciled and difference totals, and a grid of
 * reconciliation rows, all bound to a PurchaseInvoiceViewObject, and passes user actions to a
 * presenter as commands or calls. The presenter must be set before SetBindingSource, because
 * BindButtons reads its SaveCommand and DeleteCommand. SetBindingSource binds the fields, the grid
 * and the buttons, then listens for PropertyChanged so the difference boxes can repaint.
 * ToggleEditability walks the control tree to switch editors between read-only and editable.
 * HostClosed undoes the bindings and the subscription before it tells the presenter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.JobCosting.Enums;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceEditor
{
    public partial class PurchaseInvoiceEditorView : BaseAsynchronousDataView, IPurchaseInvoiceEditorView, IViewInfoProvider
    {
        #region Private Fields

        /// <summary>
        /// Null until the Presenter setter runs. Only HostClosing and HostClosed check it for null;
        /// BindButtons and the event handlers use it directly, so it must be assigned before
        /// binding or any user input.
        /// </summary>
        private IPurchaseInvoiceEditorPresenter m_Presenter;
        /// <summary>
        /// Assigned by SetBindingSource. The paint handler copes with null, but BindGrid and the
        /// summary bindings need it set.
        /// </summary>
        private PurchaseInvoiceViewObject m_ViewObject;
        /// <summary>
        /// Filled in the constructor. ToggleControlEditability returns early for these controls, so
        /// their designer setting ReadOnly = true holds in both states.
        /// </summary>
        private readonly IList<Control> m_ControlsToRemainReadOnly;

        #endregion

        #region Public Members

        #region Presenter

        public IPurchaseInvoiceEditorPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                // The same instance is also given to the base class through BaseHostPresenter, so
                // both refer to one presenter.
                m_Presenter = value;
                BaseHostPresenter = m_Presenter;
            }
        }

        #endregion
        
        #region Constructors

        public PurchaseInvoiceEditorView(IUnityContainer unityContainer)
            :base(unityContainer)
        {
            // The designer fields are null until this runs, so the read-only list must be built
            // afterwards or it would hold nulls.
            InitializeComponent();

            m_ControlsToRemainReadOnly = new List<Control>
                                {
                                    txtSupplier,
                                    txtInvoiceNumber,
                                    txtCurrency,
                                    txtInvNetAmount,
                                    txtInvVatAmount,
                                    txtInvTotalAmount,
                                    txtRecNetAmount,
                                    txtRecVatAmount,
                                    txtRecTotalAmount,
                                    txtDiffNetAmount,
                                    txtDiffVatAmount,
                                    txtDiffTotalAmount
                                };
        }

        #endregion

        #region Methods

        /// <summary>
        /// An explicit interface implementation that maps the interface member onto the inherited
        /// Validate and returns its result unchanged.
        /// </summary>
        bool IPurchaseInvoiceEditorView.Validate()
        {
            return base.Validate();
        }

        /// <summary>
        /// CheckEdit is not a TextEdit, so ToggleEditability never touches this box; this method is
        /// the only code here that changes whether it can be edited. Both ReadOnly and Enabled are
        /// set, so a disallowed box is greyed out as well as locked.
        /// </summary>
        public void ToggleReconciliationAbility(bool isAllowed)
        {
            chkReconciliation.Properties.ReadOnly = !isAllowed;
            chkReconciliation.Enabled = isAllowed;
        }

        #region IViewInfoProvider Implementation

        /// <summary>
        /// A new ViewInfo is built on every call. The requested size equals the minimum size, 1025
        /// by 605.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://viewTypeName", "view://purchaseInvoiceEditor");
            viewInfo.Add("info://caption", "Supplier Purchase Invoice");
            viewInfo.Add("info://requestedSize", new Size(1025, 605));
            viewInfo.Add("info://minimumSize", new Size(1025, 605));
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);

            return viewInfo;
        }

        #endregion

        #region Window Close event handlers

        public void HostClosing(ref bool cancel)
        {
            // cancel is passed by ref so the presenter can set it to veto closing. With no
            // presenter, the caller's value is left as it was.
            if (m_Presenter != null)
            {
                m_Presenter.HostClosing(ref cancel);
            }
        }

        /// <summary>
        /// Bindings and the PropertyChanged handler are removed before the presenter is told, so
        /// the view object no longer refers to this view through the handler.
        /// </summary>
        public void HostClosed()
        {
            // Unbind the buttons from their commands
            UnbindButtons();

            // Unbind the view controls from the ViewObject
            UnBindControls();

            if (m_ViewObject != null)
            {
                m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            }

            if (m_Presenter != null)
            {
                m_Presenter.HostClosed();
            }
        }

        #endregion
        
        #region Bind Members

        public void SetBindingSource(PurchaseInvoiceViewObject viewObject)
        {
            m_ViewObject = viewObject;

            // One BindingSource wraps the view object and is shared by every simple binding, so
            // all the fields read from and write to the same object.
            var bs = new BindingSource
                     {
                         DataSource = m_ViewObject
                     };
            
            // BindControls and BindButtons each unbind first, so calling SetBindingSource again
            // replaces the existing bindings instead of adding to them.
            BindControls(bs);
            BindGrid();
            BindButtons();

            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        /// <summary>
        /// Starts the walk from the view's top-level controls; see ToggleControlEditability for
        /// which children are reached.
        /// </summary>
        public void ToggleEditability(ReadOnlyState readOnlyState)
        {
            ToggleControlsEditability(Controls, readOnlyState);
        }

        #endregion
        #endregion

        #region Private Members

        #region Editability

        /// <summary>
        /// The button step runs at every level of the walk, because this method is called again for
        /// each nested TableLayoutPanel and PanelControl. In Editable state BindButtons therefore
        /// runs several times, and its own unbind keeps a single binding. In ReadOnly state only
        /// the caption changes to "Close", and the button keeps whatever command binding it already
        /// had.
        /// </summary>
        private void ToggleControlsEditability(Control.ControlCollection controls, ReadOnlyState readOnlyState)
        {
            // Save/Close button
            if (readOnlyState == ReadOnlyState.ReadOnly)
            {
                btnSave.Caption = "Close";
            }
            else
            {
                if (btnSave.Caption != "&Save && Close")
                {
                    btnSave.Caption = "&Save && Close";
                }

                BindButtons();
            }

            foreach (Control control in controls)
            {
                ToggleControlEditability(control, readOnlyState);
            }
        }

        /// <summary>
        /// Walk trace: tlpMidSection is a TableLayoutPanel, which leads to pnlInvoiceDetails, a
        /// PanelControl, then to tlpInvoiceDetails and its editors. pnlHeader is a plain Panel, so
        /// neither branch matches it and its reference and status labels are never visited.
        /// </summary>
        private void ToggleControlEditability(Control control, ReadOnlyState readOnlyState)
        {
            // The check runs before the recursion, so a listed container would also shield all its
            // children.
            if (m_ControlsToRemainReadOnly.Contains(control))
            {
                return;
            }

            if (control is TableLayoutPanel)
            {
                ToggleControlsEditability(control.Controls, readOnlyState);
            }

            if (control is PanelControl)
            {
                ToggleControlsEditability(control.Controls, readOnlyState);
            }

            // DateEdit derives from TextEdit, so the date editor gets its ReadOnly value from this
            // branch first.
            var textEdit = control as TextEdit;
            if (textEdit != null)
            {
                textEdit.Properties.ReadOnly = readOnlyState == ReadOnlyState.ReadOnly;
            }

            var dateEdit = control as DateEdit;
            // The DateEdit branch then forces dteInvoiceDate to read-only, so the invoice date
            // ends read-only in both states.
            if (dateEdit != null)
            {
                dteInvoiceDate.Properties.ReadOnly = true;
            }

            // The grid is matched by its Name. The columns are set on grdGridView directly, and in
            // Editable state every column gets AllowEdit, the Accrual ones included.
            // OnGridShowingEditor still blocks Actual cells on rows that are not included.
            if (control.Name.Equals("grdReconciliation"))
            {
                foreach (GridColumn column in grdGridView.Columns)
                {
                    column.OptionsColumn.ReadOnly = readOnlyState == ReadOnlyState.ReadOnly;
                    column.OptionsColumn.AllowEdit = readOnlyState == ReadOnlyState.Editable;
                }
            }
        }
        #endregion

        #region Binding Members

        private void BindGrid()
        {
            // The grid is bound to the view object's row collection, and the focused row is later
            // cast to PurchaseInvoiceReconciliationViewObject.
            grdReconciliation.DataSource = m_ViewObject.ReconciliationViewObjects;
            grdReconciliation.Refresh();
        }

        private void BindButtons()
        {
            // Unbinding first means repeated calls never stack two command bindings on one button.
            UnbindButtons();
            BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, btnSave);
            BarItemClickedCommandBinder.Bind(m_Presenter.DeleteCommand, btnDelete);
        }

        private void UnbindButtons()
        {
            BarItemClickedCommandBinder.Unbind(btnSave);
            BarItemClickedCommandBinder.Unbind(btnDelete);
        }

        /// <summary>
        /// WinForms throws if the same control property is bound twice, so every binding added in
        /// BindControls is cleared here first.
        /// </summary>
        private void UnBindControls()
        {
            dblStatus.DataBindings.Clear();
            dblReference.DataBindings.Clear();

            txtSupplier.DataBindings.Clear();
            txtInvoiceNumber.DataBindings.Clear();
            txtCurrency.DataBindings.Clear();
            dteInvoiceDate.DataBindings.Clear();
            txtAccountCode.DataBindings.Clear();
            txtAccountRef.DataBindings.Clear();
            txtExchangeRate.DataBindings.Clear();
            txtNetAmount.DataBindings.Clear();
            txtVatAmount.DataBindings.Clear();

            txtInvNetAmount.DataBindings.Clear();
            txtInvVatAmount.DataBindings.Clear();
            txtInvTotalAmount.DataBindings.Clear();
            txtRecNetAmount.DataBindings.Clear();
            txtRecVatAmount.DataBindings.Clear();
            txtRecTotalAmount.DataBindings.Clear();
            txtDiffNetAmount.DataBindings.Clear();
            txtDiffVatAmount.DataBindings.Clear();
            txtDiffTotalAmount.DataBindings.Clear();
            chkReconciliation.DataBindings.Clear();       
        }

        /// <summary>
        /// DataSourceUpdateMode.Never is used for display-only values, so text never flows back
        /// into them. OnPropertyChanged writes an edit into the view object as soon as the editor
        /// value changes, and the difference handlers rely on that.
        /// </summary>
        private void BindControls(BindingSource bindingSource)
        {
            UnBindControls();

            // Status
            dblStatus.DataBindings.Add(Utilities.GetMemberName<DataBoundLabel>(x => x.EditValue), bindingSource, Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.PurchaseInvoiceStatus), false, DataSourceUpdateMode.OnPropertyChanged);

            // Reference (not editable)
            dblReference.DataBindings.Add(Utilities.GetMemberName<DataBoundLabel>(x => x.EditValue), bindingSource, Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.PurchaseInvoiceReference), false, DataSourceUpdateMode.Never);


            // Invoice detail fields
            txtSupplier.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue), bindingSource, Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.Supplier), false, DataSourceUpdateMode.Never);
            txtInvoiceNumber.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue), bindingSource, Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.InvoiceNumber), false, DataSourceUpdateMode.Never);
            txtCurrency.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue), bindingSource, Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.CurrencyCode), false, DataSourceUpdateMode.Never);
            // formattingEnabled is true for the date and numeric fields so the binding converts
            // between the editor value and the property type.
            dteInvoiceDate.DataBindings.Add(Utilities.GetMemberName<DateEdit>(x => x.EditValue), bindingSource, Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.InvoiceDate), true, DataSourceUpdateMode.OnPropertyChanged);
            txtAccountCode.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue), bindingSource, Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.AccountCode), true, DataSourceUpdateMode.OnPropertyChanged);
            txtAccountRef.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue), bindingSource, Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.AccountReference), true, DataSourceUpdateMode.OnPropertyChanged);
            txtExchangeRate.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue), bindingSource, Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.ExchangeRate), true, DataSourceUpdateMode.OnPropertyChanged);
            txtNetAmount.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue), bindingSource, Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.NetAmount), true, DataSourceUpdateMode.OnPropertyChanged);
            txtVatAmount.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue), bindingSource, Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.VatAmount), true, DataSourceUpdateMode.OnPropertyChanged);

            // Not editable fields
            txtInvNetAmount.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue), bindingSource, Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.InvoicedAmount), true, DataSourceUpdateMode.OnPropertyChanged);
            txtInvVatAmount.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue), bindingSource, Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.InvoicedVatAmount), true, DataSourceUpdateMode.OnPropertyChanged);
            txtInvTotalAmount.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue), bindingSource, Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.InvoicedTotalAmount), true, DataSourceUpdateMode.OnPropertyChanged);
            txtRecNetAmount.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue), bindingSource, Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.ReconciledAmount), true, DataSourceUpdateMode.OnPropertyChanged);
            txtRecVatAmount.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue), bindingSource, Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.ReconciledVatAmount), true, DataSourceUpdateMode.OnPropertyChanged);
            txtRecTotalAmount.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue), bindingSource, Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.ReconciledTotalAmount), true, DataSourceUpdateMode.OnPropertyChanged);
            txtDiffNetAmount.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue), bindingSource, Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.DifferenceAmount), true, DataSourceUpdateMode.OnPropertyChanged);
            txtDiffVatAmount.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue), bindingSource, Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.DifferenceVatAmount), true, DataSourceUpdateMode.OnPropertyChanged);
            txtDiffTotalAmount.DataBindings.Add(Utilities.GetMemberName<TextEdit>(x => x.EditValue), bindingSource, Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.DifferenceTotalAmount), true, DataSourceUpdateMode.OnPropertyChanged);
            // Binds the checkbox EditValue straight to IsReconciliationComplete without
            // formatting; whether the box can be changed is controlled separately by
            // ToggleReconciliationAbility.
            chkReconciliation.DataBindings.Add(Utilities.GetMemberName<CheckEdit>(x => x.EditValue), bindingSource, Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.IsReconciliationComplete), false, DataSourceUpdateMode.OnPropertyChanged);
        }

        #endregion

        #region Grid Event Handlers

        // Typing '?' in the VAT code cell starts the VAT code lookup for the focused row
        private void OnActualVatCodeKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '?')
            {
                return;
            }

            e.Handled = true; // Stop the key press

            var textEdit = sender as TextEdit;
            // This is a hard cast. GetFocusedRow gives null when no row is focused, and null then
            // passes through to the presenter as GridRow.
            var focusedGridRow = (PurchaseInvoiceReconciliationViewObject)grdGridView.GetFocusedRow();
            // ChangedText holds the cell text as typed so far, without the '?', or null if the
            // sender is not a TextEdit.
            var data = new GridRowData
            {
                ChangedText = textEdit != null ? textEdit.Text : null,
                GridRow = focusedGridRow
            };

            m_Presenter.LookupActualVatCommand.Execute(data);
        }

        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the three difference properties matter here. Invalidate forces a repaint, so
            // OnDifferenceTextBoxPaint redraws or drops the red border for the new value.
            if (e.PropertyName.Equals(Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.DifferenceAmount)))
            {
                txtDiffNetAmount.Invalidate();
            }
            else if (e.PropertyName.Equals(Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.DifferenceVatAmount)))
            {
                txtDiffVatAmount.Invalidate();
            }
            else if (e.PropertyName.Equals(Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.DifferenceTotalAmount)))
            {
                txtDiffTotalAmount.Invalidate();
            }
        }

        private void OnGridShowingEditor(object sender, CancelEventArgs e)
        {
            var selectedRow = grdGridView.GetFocusedRow() as PurchaseInvoiceReconciliationViewObject;
            GridColumn col = grdGridView.FocusedColumn;

            // Decision example: with colActualAmount focused on a row where Include is false, the
            // type is Actual, so the editor is cancelled. With colInclude focused on the same row,
            // the method returns and the editor opens.
            PurchaseInvoiceColumnTypeEnum columnType = GetColumnType(col);
            // Always allow the user to include or exclude reconciliation items
            if (columnType == PurchaseInvoiceColumnTypeEnum.Include ||
                columnType == PurchaseInvoiceColumnTypeEnum.Accrual)
            {
                return;
            }

            // Prevent the show of editing the user tries to edit an entry that isnt checked to be included
            if (selectedRow != null && !selectedRow.Include)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The mapping uses the designer column Name. colSupplier is not in the Accrual list, so it
        /// falls into the default Actual case and is blocked on rows that are not included.
        /// </summary>
        private PurchaseInvoiceColumnTypeEnum GetColumnType(GridColumn column)
        {
            switch (column.Name)
            {
                case "colInclude":
                    return PurchaseInvoiceColumnTypeEnum.Include;
                case "colReference":
                case "colChargeCode":
                case "colMaster":
                case "colHouse":
                case "colSplitReference":
                case "colAccrualCurrency":
                case "colAccrualAmount":
                case "colAccrualVat":
                    return PurchaseInvoiceColumnTypeEnum.Accrual;
                default:
                    return PurchaseInvoiceColumnTypeEnum.Actual;
            }
        }

        #endregion

        #region Control Event Handlers

        private void OnSupplierLabelClick(object sender, EventArgs e)
        {
            // The command takes no argument; the presenter works out the supplier for itself.
            m_Presenter.ShowSupplierCommand.Execute(null);
        }

        /// <summary>
        /// EditValueChanged on the repository item fires while the in-place check box is still
        /// being edited, before the grid posts the value. Writing Include to the focused row here
        /// makes the new state apply at once to OnGridShowingEditor.
        /// </summary>
        private void OnIncludeColumnEditValueChanged(object sender, EventArgs e)
        {
            var checkEdit = sender as CheckEdit;
            if (checkEdit == null)
            {
                return;
            }

            var row = grdGridView.GetFocusedRow() as PurchaseInvoiceReconciliationViewObject;
            if (row == null)
            {
                return;
            }

            row.Include = checkEdit.Checked;
        }

        private void OnDifferenceTextBoxPaint(object sender, PaintEventArgs e)
        {
            // If the view object hasn't been set yet, exit
            if (m_ViewObject == null)
            {
                return;
            }

            // One handler serves all three difference boxes; the sender tells it which amount to
            // test. For example, DifferenceAmount 0 draws nothing, while 5.00 draws the border on
            // txtDiffNetAmount.
            if ((sender == txtDiffNetAmount && m_ViewObject.DifferenceAmount != 0) ||
                (sender == txtDiffVatAmount && m_ViewObject.DifferenceVatAmount != 0) ||
                (sender == txtDiffTotalAmount && m_ViewObject.DifferenceTotalAmount != 0))
            {
                // The rectangle comes from the graphics clip bounds, not the control bounds, and
                // is inset by one pixel on each side before the red border is drawn.
                RectangleF r = e.Graphics.ClipBounds;
                r.Inflate(-1, -1);
                e.Graphics.DrawRectangle(Pens.Red, r.Left, r.Top, r.Width, r.Height);
            }
        }

        private void OnActualAmountValidating(object sender, CancelEventArgs e)
        {
            // The row may be null, and it is passed on as is. Setting Cancel keeps focus in the
            // cell until the presenter accepts the text.
            var rVO = grdGridView.GetFocusedRow() as PurchaseInvoiceReconciliationViewObject;
            // The sender is the grid's in-place editor, a TextEdit built from the repository item,
            // so its Text is the raw typed amount.
            e.Cancel = !m_Presenter.ValidateActualAmount(((TextEdit)sender).Text, rVO);
        }

        #endregion

        private void OnCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Only the Include cell of the auto filter row is affected
            if (e.Column != grdGridView.Columns.ColumnByFieldName(Utilities.GetMemberName<PurchaseInvoiceReconciliationViewObject>(x => x.Include)) || e.RowHandle != GridControl.AutoFilterRowHandle)
            {
                return;
            }

            e.Handled = true; // Do not render editor
        }

        #endregion

        #endregion

        /// <summary>
        /// Used only by GetColumnType and OnGridShowingEditor to group grid columns for the edit
        /// rule.
        /// </summary>
        private enum PurchaseInvoiceColumnTypeEnum
        {
            Accrual = 0,
            Actual = 1,
            Include = 2
        }
    }
}
