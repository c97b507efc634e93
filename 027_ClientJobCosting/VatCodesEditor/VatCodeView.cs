/*
 * Editor view for one VAT code: it binds five editors to a VatCodeViewObject, wires the New and
 * Save toolbar buttons to presenter commands, and hosts a separate rates control in a panel.
 * SetPresenter must be called before SetBindingSource, because binding the buttons reads
 * NewCommand and SaveCommand from the stored presenter. Closing events and validation are
 * forwarded to the presenter or the base view.
 */
using System.Windows.Forms;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.JobCosting.Properties;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.JobCosting.VatCodesEditor
{
    public partial class VatCodeView : BaseAsynchronousDataView, IVatCodeView
    {
        #region Fields
        private IVatCodeEditorPresenter m_Presenter;
        private VatCodeViewObject m_ViewObject;
        #endregion

        #region Constructor

        public VatCodeView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }

        #endregion

        #region ISequoiaView Members

        /// <summary>
        /// The same 470 by 340 size is given as both requested and minimum size, and the minimise
        /// and maximise boxes are turned off.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            const int DialogWidth = 470;
            const int DialogHeight = 340;

            var vi = new ViewInfo();
            vi.Add("info://caption", "VAT Code");
            vi.Add("info://requestedSize", new System.Drawing.Size(DialogWidth, DialogHeight));
            vi.Add("info://viewTypeName", "VatCode");
            vi.Add("info://minimumSize", new System.Drawing.Size(DialogWidth, DialogHeight));
            vi.Add("info://showMinimiseBox", false);
            vi.Add("info://showMaximiseBox", false);

            return vi;
        }

        #endregion

        #region IVatCodeView Members

        public void SetPresenter(IVatCodeEditorPresenter presenter)
        {
            m_Presenter = presenter;
            // The presenter is also handed to the base view as its host presenter.
            BaseHostPresenter = m_Presenter;
        }

        /// <summary>
        /// Set the business object that will be bound to this view
        /// </summary>
        public void SetBindingSource(VatCodeViewObject viewObject)
        {
            m_ViewObject = viewObject;

            // Old button and control bindings are removed before new ones are made, so a repeated
            // call leaves each editor and button tied only to the current view object and
            // presenter.
            UnbindToolbarButtons();
            BindToolBarButtons();

            ClearDataBindings();
            BindControls();
        }

        private void UnbindToolbarButtons()
        {
            BarItemClickedCommandBinder.Unbind(btnNew);
            BarItemClickedCommandBinder.Unbind(btnSave);
        }

        private void BindToolBarButtons()
        {
            BarItemClickedCommandBinder.Bind(m_Presenter.NewCommand, btnNew);
            BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, btnSave);
        }

        private void ClearDataBindings()
        {
            txtVatCode.DataBindings.Clear();
            txtDescription.DataBindings.Clear();
            txtAccountsCode.DataBindings.Clear();
            dteValidFrom.DataBindings.Clear();
            dteValidTo.DataBindings.Clear();
        }

        private void BindControls()
        {
            txtVatCode.Bind(m_ViewObject, x => x.Code);
            txtDescription.Bind(m_ViewObject, x => x.Description);
            txtAccountsCode.Bind(m_ViewObject, x => x.AccountsCode);
            // The "d" format shows the valid-from and valid-to dates as short dates with no time
            // part.
            dteValidFrom.Bind(m_ViewObject, x => x.ValidFrom, new UiBindingOptions { FormatString = "d" });
            dteValidTo.Bind(m_ViewObject, x => x.ValidTo, new UiBindingOptions { FormatString = "d" });
        }

        public void HostVatRates(Control controlToDisplay)
        {
            // Layout is suspended so the swap of the hosted control is laid out once, at
            // ResumeLayout.
            SuspendLayout();

            // Clearing first keeps at most one rates control in the panel; removed controls are
            // not disposed here.
            pnlVatRates.Controls.Clear();
            pnlVatRates.Controls.Add(controlToDisplay);
            controlToDisplay.Dock = DockStyle.Fill;

            ResumeLayout();
        }

        public void SetEditMode(EditMode editMode)
        {
            // Edit mode leaves the editors as they are; any other mode makes all five editors
            // read-only.
            if (editMode == EditMode.Edit)
            {
                return;
            }

            txtVatCode.Properties.ReadOnly = true;
            txtDescription.Properties.ReadOnly = true;
            txtAccountsCode.Properties.ReadOnly = true;
            dteValidFrom.Properties.ReadOnly = true;
            dteValidTo.Properties.ReadOnly = true;
        }

        bool IVatCodeView.Validate()
        {
            return base.Validate();
        }

        public void HostClosing(ref bool cancel)
        {
            // The null check lets the host close before a presenter is set; cancel is passed by
            // reference so the presenter can stop the close.
            m_Presenter?.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            m_Presenter?.HostClosed();
        }

        #endregion
    }
}
