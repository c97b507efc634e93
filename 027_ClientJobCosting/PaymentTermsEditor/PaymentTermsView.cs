/*
 * Binds a payment-terms view object and the presenter's New and Save commands to the editor
 * controls built in InitializeComponent. SetPresenter must run before SetBindingSource, because
 * binding the toolbar reads NewCommand and SaveCommand from the presenter and a null presenter
 * would throw there. Each SetBindingSource call removes the existing command and data bindings
 * before binding again, so the view can be pointed at a new view object. Host closing events are
 * passed on to the presenter once one is set.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.JobCosting.PaymentTermsEditor
{
    public partial class PaymentTermsView : BaseAsynchronousDataView, IPaymentTermsView
    {
        #region Data Members
        private IPaymentTermsPresenter m_Presenter;
        private PaymentTermsViewObject m_ViewObject;
        #endregion

        #region Constructor
        public PaymentTermsView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        public void SetPresenter(IPaymentTermsPresenter presenter)
        {
            m_Presenter = presenter;
            // The presenter is kept as a typed field for command access and is also handed to the
            // base class as its host presenter.
            BaseHostPresenter = presenter;
        }

        public void SetBindingSource(PaymentTermsViewObject viewObject)
        {
            m_ViewObject = viewObject;

            // Unbinding first lets a repeated call replace the commands from the previous call.
            UnbindToolbarButtons();
            BindToolBarButtons();

            // Clearing drops the bindings to the previous view object before the new one is bound.
            ClearDataBindings();
            BindControls();
        }

        /// <summary>
        /// Only non-Edit modes change anything, and ReadOnly is never set back to false, so a later
        /// Edit call leaves fields already locked as read-only.
        /// </summary>
        public void SetEditMode(EditMode editMode)
        {
            if (editMode == EditMode.Edit)
                return;

            txtPaymentTerm.Properties.ReadOnly = true;
            txtDescription.Properties.ReadOnly = true;

            dteValidFrom.Properties.ReadOnly = true;
            dteValidTo.Properties.ReadOnly = true;
        }
        #endregion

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
            txtPaymentTerm.DataBindings.Clear();
            txtDescription.DataBindings.Clear();

            dteValidFrom.DataBindings.Clear();
            dteValidTo.DataBindings.Clear();
        }

        private void BindControls()
        {
            txtPaymentTerm.Bind(m_ViewObject, x => x.PaymentTerm);
            txtDescription.Bind(m_ViewObject, x => x.Description);

            // The "d" format string shows the date in the short date pattern of the current
            // culture.
            dteValidFrom.Bind(m_ViewObject, x => x.ValidFrom, new UiBindingOptions { FormatString = "d" });
            dteValidTo.Bind(m_ViewObject, x => x.ValidTo, new UiBindingOptions { FormatString = "d" });
        }

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", "Payment Terms");
            viewInfo.Add("info://requestedSize", new Size(414, 177));
            viewInfo.Add("info://viewTypeName", "PaymentTerms");
            viewInfo.Add("info://minimumSize", new Size(420, 200));
            viewInfo.Add("info://showMinimiseBox", false);
            viewInfo.Add("info://showMaximiseBox", false);

            return viewInfo;
        }

        public void HostClosing(ref bool cancel)
        {
            // Before SetPresenter runs, cancel is left as it was.
            m_Presenter?.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            m_Presenter?.HostClosed();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the bar manager, because it was created inside
            // that container.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Explicit implementation: exposes the base Validate result through the interface without
        /// adding a new public member.
        /// </summary>
        bool IPaymentTermsView.Validate()
        {
            return base.Validate();
        }
    }
}
