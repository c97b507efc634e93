/*
 * Dialog view for recording a removal from one stock item. SetPresenter wires it to a presenter:
 * it builds a BindingSource over the presenter's view object and hands it to the binding manager
 * declared in the designer. It also attaches lookup commands to the three button edits and
 * subscribes to the view object's PropertyChanged. After that, changes to ViewState,
 * DestinationCountryEditable and IsExport drive editability, tab stops, titles, focus and whether
 * the export panel is shown. HostClosed undoes that wiring and releases the presenter, so it
 * expects SetPresenter to have run first.
 */
namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemoval
{
    #region Namespace Imports

    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using FensaFen.UI;
    using Infrastructure.DevForce.Views;
    using Interface.Views;
    using Microsoft.Practices.Unity;
    using Properties;
    using Sequoia.Composite.WinForms.Views;

    #endregion

    /// <summary>
    /// This class provides the implementation of the IRemoveFromSingleStockItemView interface.
    /// </summary>
    public partial class RemoveFromSingleStockItemView : BaseAsynchronousDataView, IRemoveFromSingleStockItemView, INotifyWindowClosed
    {
        #region Fields

        /// <summary>
        /// Set in SetPresenter and cleared in HostClosed; every handler below uses it.
        /// </summary>
        private IRemoveFromSingleStockItemPresenter m_Presenter;
        private BindingSource m_BindingSource;
        /// <summary>
        /// Becomes true on the first paint so the initial focus is set only once.
        /// </summary>
        private bool m_Shown;
        /// <summary>
        /// The presenter's view object cast to its concrete type, kept so the PropertyChanged
        /// handler can be removed again in HostClosed.
        /// </summary>
        private RemoveFromSingleStockItemViewObject m_ViewObject;

        #endregion

        #region Constructors and Destructor

        public RemoveFromSingleStockItemView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the view information.
        /// </summary>
        /// <returns></returns>
        public IViewInfo GetViewInfo()
        {
            // The requested size equals the minimum size, and both window boxes are turned off, so
            // the host opens the dialog at 800 by 420.
            var viewInfo = new ViewInfo
            {
                { "info://viewTypeName", "view://stockRecordRemoval/singleStockItem" },
                { "info://caption", Resources.RemoveFromSingleStockItemViewCaption },
                { "info://requestedSize", new Size(800, 420) },
                { "info://minimumSize", new Size(800, 420) },
                { "info://showMaximiseBox", false },
                { "info://showMinimiseBox", false }
            };

            return viewInfo;
        }

        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <param name="presenter">The presenter.</param>
        public void SetPresenter(IRemoveFromSingleStockItemPresenter presenter)
        {
            m_Presenter = presenter;

            this.BaseHostPresenter = presenter;

            // An empty data member binds straight to the view object itself, so the designer's
            // descriptors resolve their property names (Reference, Quantity, NetMass and so on)
            // against it.
            m_BindingSource = new BindingSource(m_Presenter.ViewObject, string.Empty);
            cbmStockRemoval.BindingSource = m_BindingSource;

            // Must follow the assignment of m_Presenter, because BindCommandHandlers reads its
            // lookup commands.
            BindCommandHandlers();

            m_ViewObject = ((RemoveFromSingleStockItemViewObject)presenter.ViewObject);
            // Removing before adding keeps a single subscription if SetPresenter is called again
            // with the same view object.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        /// <summary>
        /// Passing true hides the CPC code and all three destination country controls; false shows
        /// them again. Only visibility changes, not bindings or editability.
        /// </summary>
        public void ToggleDutyPaidControls(bool hide)
        {
            if (hide)
            {
                txtCpcCode.Visible = false;
                lblRemovalCpcCode.Visible = false;
                txtDestinationCountry.Visible = false;
                lblDestinationCountry.Visible = false;
                beDestinationCountry.Visible = false;
            }
            else
            {
                txtCpcCode.Visible = true;
                lblRemovalCpcCode.Visible = true;
                txtDestinationCountry.Visible = true;
                lblDestinationCountry.Visible = true;
                beDestinationCountry.Visible = true;
            }
        }

        #endregion

        #region Events Handling

        private void OnViewObjectPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Property names come from GetMemberName over lambda expressions and are compared
            // ignoring case, so renaming a property keeps these checks in step. Any other property
            // name is ignored.
            if (e.PropertyName.Equals(CYRETIX.Common.Utilities.GetMemberName<RemoveFromSingleStockItemViewObject>(x => x.DestinationCountryEditable),
                                      StringComparison.InvariantCultureIgnoreCase))
            {
                OnDestinationCountryEditableChanged();
            }
            else if (e.PropertyName.Equals(CYRETIX.Common.Utilities.GetMemberName<RemoveFromSingleStockItemViewObject>(x => x.ViewState),
                                      StringComparison.InvariantCultureIgnoreCase))
            {
                OnViewStateChanged();
            }
            else if (e.PropertyName.Equals(CYRETIX.Common.Utilities.GetMemberName<RemoveFromSingleStockItemViewObject>(x => x.IsExport),
                                      StringComparison.InvariantCultureIgnoreCase))
            {
                OnExportIndicatorChanged();
            }
        }

        private void OnExportIndicatorChanged()
        {
            // The export panel starts hidden in the designer and is shown only while IsExport is
            // true.
            pnlExportDetails.Visible = m_ViewObject.IsExport;

            // The destination country box loses its tab stop when
            // OnDestinationCountryEditableChanged locks it; focus then goes to the EPU box
            // instead.
            if (!txtDestinationCountry.TabStop)
            {
                txtEpu.Focus();
            }
            else
            {
                txtDestinationCountry.Focus();
            }
        }

        private void OnViewStateChanged()
        {
            // Only the Editable state gives ReadWrite; NotEditable and every other state make
            // these five fields read-only and drop them from the tab order.
            Editability editable = (m_ViewObject.ViewState == RemoveFromSingleStockItemViewState.Editable ? Editability.ReadWrite : Editability.ReadOnly);

            bool canTabStop = editable == Editability.ReadWrite;
            this.cbmStockRemoval.Descriptors.Get(dteRemoval).DataConverter.Editability = editable;
            this.cbmStockRemoval.Descriptors.Get(nudQuantity).DataConverter.Editability = editable;
            this.cbmStockRemoval.Descriptors.Get(txtNetMass).DataConverter.Editability = editable;
            this.cbmStockRemoval.Descriptors.Get(txtGrossMass).DataConverter.Editability = editable;
            this.cbmStockRemoval.Descriptors.Get(txtValue).DataConverter.Editability = editable;
            dteRemoval.TabStop = canTabStop;
            nudQuantity.TabStop = canTabStop;
            txtNetMass.TabStop = canTabStop;
            txtGrossMass.TabStop = canTabStop;
            txtValue.TabStop = canTabStop;

            if (m_ViewObject.ViewState == RemoveFromSingleStockItemViewState.Editable)
            {
                dtbTitle.Description = "Create new Customs Warehouse Removal";
                dtbTitle.Title = "New Removal";
            }
            else if (m_ViewObject.ViewState == RemoveFromSingleStockItemViewState.NotEditable)
            {
                // In NotEditable the lookups are detached, and CPC, customer, currency and sale
                // value become read-only as well. No branch here turns them back on if the state
                // later returns to Editable.
                UnbindbuttonEdit(beCustomer);
                UnbindbuttonEdit(beDestinationCountry);
                UnbindbuttonEdit(beSaleInWarehouseValueCurrency);

                cbmStockRemoval.Descriptors.Get(txtCpcCode).DataConverter.Editability = Editability.ReadOnly;
                cbmStockRemoval.Descriptors.Get(beCustomer).DataConverter.Editability = Editability.ReadOnly;
                cbmStockRemoval.Descriptors.Get(beSaleInWarehouseValueCurrency).DataConverter.Editability = Editability.ReadOnly;
                cbmStockRemoval.Descriptors.Get(txtSaleInWhseValue).DataConverter.Editability = Editability.ReadOnly;
                dtbTitle.Description = "View Customs Warehouse Removal";
                dtbTitle.Title = "View Removal";
            }
            else
            {
                // Any state other than Editable or NotEditable gets the edit title, while the five
                // fields above stay read-only.
                dtbTitle.Description = "Modify Customs Warehouse Removal";
                dtbTitle.Title = "Edit Removal";
            }
        }

        private void OnDestinationCountryEditableChanged()
        {
            bool canTabStop = true;
            Editability editable = Editability.ReadWrite;
            // The field is locked only when both conditions hold: the view object disallows
            // editing, and the CPC code has exactly 7 characters, the length its mask requires.
            // For example, a 6-character CPC leaves the field editable even when
            // DestinationCountryEditable is false.
            if (!m_ViewObject.DestinationCountryEditable
                && (!string.IsNullOrEmpty(m_ViewObject.CpcCode) && m_ViewObject.CpcCode.Length == 7))
            {
                canTabStop = false;
                editable = Editability.ReadOnly;
            }

            this.cbmStockRemoval.Descriptors.Get(txtDestinationCountry).DataConverter.Editability = editable;
            txtDestinationCountry.TabStop = canTabStop;

            // When the field is locked, focus skips to OK; otherwise it goes into the destination
            // country box.
            if (!txtDestinationCountry.TabStop)
            {
                btnOk.Focus();
            }
            else
            {
                txtDestinationCountry.Focus();
            }
        }

        private void BindCommandHandlers()
        {
            // Each lookup command receives the button edit's current text as its filter value.
            BindButtonEdit<string>(m_Presenter.LookupCustomerCommand,
                                   beCustomer,
                                   be => be.Text);

            BindButtonEdit<string>(m_Presenter.LookupDestinationCountryCommand,
                                    beDestinationCountry,
                                    be => be.Text);

            BindButtonEdit<string>(m_Presenter.LookupSalesInWarehouseCurrencyCommand,
                                   beSaleInWarehouseValueCurrency,
                                   be => be.Text);
        }

        private void BindButtonEdit<T>(Sequoia.Composite.WinForms.Events.ICommand command, ButtonEdit target, System.Linq.Expressions.Expression<Func<ButtonEdit, T>> filterExpression)
        {
            // The click binder and the key-press binder execute the same command, so the lookup
            // runs from either the button or the keyboard.
            Sequoia.Controls.WinForms.CommandBinders.ButtonEditButtonClickedCommandBinder.Bind(command, target, filterExpression);
            Sequoia.Composite.WinForms.CommandBinders.ButtonEditLookupKeyPressCommandBinder.Bind(command, target, filterExpression);
        }

        private void UnbindbuttonEdit(ButtonEdit target)
        {
            // Reverses both bindings made by BindButtonEdit. It is used both when the view becomes
            // non-editable and when the host closes.
            Sequoia.Controls.WinForms.CommandBinders.ButtonEditButtonClickedCommandBinder.Unbind(target);
            Sequoia.Composite.WinForms.CommandBinders.ButtonEditLookupKeyPressCommandBinder.Unbind(target);
        }

        private void OnBtnOkClick(object sender, EventArgs e)
        {
            // Unlike Cancel, OK has no DialogResult in the designer, so accepting goes only
            // through the presenter's command, called here with a null parameter.
            m_Presenter.RealAcceptCommand.Execute(null);
        }
        #endregion

        public void HostClosed()
        {
            // Called when the host window is closing. Cleanup event handlers here.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject = null;

            UnbindbuttonEdit(beCustomer);
            UnbindbuttonEdit(beDestinationCountry);
            UnbindbuttonEdit(beSaleInWarehouseValueCurrency);

            // The presenter is told only after the view has detached its own handlers and
            // bindings, and the reference is then dropped.
            m_Presenter.HostClosed();
            m_Presenter = null;
        }

        #region Overriden methods

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Later repaints return here, so focus is not pulled back to the reference box once
            // the user has moved on.
            if (m_Shown)
            {
                return;
            }

            m_Shown = true;

            txtRemovalReference.Focus();
        }

        #endregion
    }
}
