/*
 * A user control for choosing a new customer for a worksheet: it shows the worksheet reference and
 * type read-only, and offers a button edit for entering or looking up an account, plus a Save &
 * Close bar button. SetPresenter must run before SetBindingSource, because binding the button edit
 * and Save button reads the presenter's LookupAccountCommand and SaveCommand. SetBindingSource
 * clears any earlier bindings before binding to the new view object, and HostClosed clears them
 * again. Closing requests are passed to the presenter, which may cancel them.
 */
using System;
using System.Windows.Forms;

using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.WorksheetShared.ChangeWorksheetCustomer
{
    public partial class ChangeWorksheetCustomerView : UserControl, IChangeWorksheetCustomerDialogView, IViewInfoProvider, INotifyWindowClosed, INotifyWindowClosing
    {
        // Fields
        private IChangeWorksheetCustomerDialogPresenter m_Presenter;
        /// <summary>
        /// The data source for every data binding in the view; it is replaced on each
        /// SetBindingSource call.
        /// </summary>
        private ChangeWorksheetCustomerViewObject m_ViewObject;

        // Methods
        public ChangeWorksheetCustomerView()
        {
            this.InitializeComponent();
        }

        private void BindButtonEdits()
        {
            // Formatting is on and the value is written back only on validation, so typed text
            // reaches NewCustomerDisplayValue when the edit validates, not on each keystroke.
            this.beNewCustomer.DataBindings.Add("EditValue", this.m_ViewObject, "NewCustomerDisplayValue", true, DataSourceUpdateMode.OnValidation);
            // The button click and the lookup key press both run the lookup with the current text
            // and true; OnCustomerValidated runs it with false.
            CYRETIX.Sequoia.Controls.WinForms.CommandBinders.ButtonEditButtonClickedCommandBinder.Bind(this.m_Presenter.LookupAccountCommand, this.beNewCustomer, x =>
                    new CustomerLookupArgs(this.beNewCustomer.Text, true));
            CYRETIX.Sequoia.Composite.WinForms.CommandBinders.ButtonEditLookupKeyPressCommandBinder.Bind(this.m_Presenter.LookupAccountCommand, this.beNewCustomer, x =>
                    new CustomerLookupArgs(this.beNewCustomer.Text, true));
            CYRETIX.Sequoia.Composite.WinForms.CommandBinders.BarItemClickedCommandBinder.Bind(this.m_Presenter.SaveCommand, this.btnSaveClose);
        }

        private void BindSimpleControls()
        {
            // These are one-way displays into read-only labels, with formatting off.
            this.dblReference.DataBindings.Add("EditValue", this.m_ViewObject, "WorksheetReference", false, DataSourceUpdateMode.OnPropertyChanged);
            this.dblType.DataBindings.Add("EditValue", this.m_ViewObject, "WorksheetType", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        public IViewInfo GetViewInfo()
        {
            // 0x22c is 556 pixels, so the minimum and requested sizes are both 556 by 200.
            return new ViewInfo
            {
                {
                    "info://caption",
                    "Change Worksheet Customer"
                },
                {
                    "info://minimumSize",
                    new System.Drawing.Size(0x22c, 200)
                },
                {
                    "info://requestedSize",
                    new System.Drawing.Size(0x22c, 200)
                },
                {
                    "info://showMaximiseBox",
                    false
                },
                {
                    "info://showMinimiseBox",
                    false
                },
                {
                    "info://showInTaskBar",
                    true
                },
                {
                    "info://viewTypeName",
                    "view://changeWorksheetCustomerView"
                }
            };
        }

        public void HostClosed()
        {
            this.UnbindControls();
        }

        public void HostClosing(ref bool cancel)
        {
            // If no presenter has been set yet, cancel is left as the caller passed it.
            if (this.m_Presenter != null)
            {
                this.m_Presenter.HostClosing(ref cancel);
            }
        }

        public void SetBindingSource(ChangeWorksheetCustomerViewObject viewObject)
        {
            this.m_ViewObject = viewObject;
            // Clearing first keeps repeated calls from binding the same properties and commands a
            // second time.
            this.UnbindControls();
            this.BindSimpleControls();
            this.BindButtonEdits();
        }

        public void SetPresenter(IChangeWorksheetCustomerDialogPresenter presenter)
        {
            this.m_Presenter = presenter;
        }

        private void UnbindControls()
        {
            this.dblReference.DataBindings.Clear();
            this.dblType.DataBindings.Clear();
            CYRETIX.Sequoia.Composite.WinForms.CommandBinders.ButtonEditLookupKeyPressCommandBinder.Unbind(this.beNewCustomer);
            CYRETIX.Sequoia.Controls.WinForms.CommandBinders.ButtonEditButtonClickedCommandBinder.Unbind(this.beNewCustomer);
            CYRETIX.Sequoia.Composite.WinForms.CommandBinders.BarItemClickedCommandBinder.Unbind(this.btnSaveClose);
        }

        /// <summary>
        /// Forwards to the control's own Validate, which validates its child controls and so can
        /// raise beNewCustomer's Validated event.
        /// </summary>
        bool IChangeWorksheetCustomerDialogView.Validate()
        {
            return this.Validate();
        }

       

        private void OnCustomerValidated(object sender, EventArgs e)
        {
            // Runs after each validation of the edit, passing false rather than the true used by
            // the button and key bindings.
            m_Presenter.LookupAccountCommand.Execute(new CustomerLookupArgs(beNewCustomer.Text, false));
        }
    }
}
