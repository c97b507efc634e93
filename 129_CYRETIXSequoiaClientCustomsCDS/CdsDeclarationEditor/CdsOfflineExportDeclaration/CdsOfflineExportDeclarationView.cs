/*
 * Shows a small window where the user enters a unique consignment reference and sends it or
 * cancels. The text box is bound to a view object supplied through SetBindingSource, and the two
 * buttons run commands on the presenter supplied through SetPresenter. The click handlers use the
 * presenter without a null check, so SetPresenter must be called before the user can click.
 * Closing unbinds the text box and then notifies the presenter.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineExportDeclaration.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineExportDeclaration
{
    public partial class CdsOfflineExportDeclarationView : BaseAsynchronousDataView, ICdsOfflineExportDeclarationView
    {
        /// <summary>
        /// Null until SetPresenter runs; the close callbacks check for null, but the click handlers
        /// rely on it being set.
        /// </summary>
        private ICdsOfflineExportDeclarationPresenter m_Presenter;
        private CdsOfflineExportDeclarationViewObject m_ViewObject;

        public CdsOfflineExportDeclarationView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }

        #region IWindowView Members

        /// <summary>
        /// The presenter may set cancel to true to keep the window open; with no presenter, cancel
        /// keeps the value the caller passed.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (m_Presenter != null)
                m_Presenter.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            // The text box is unbound first, so it no longer writes into the view object while the
            // presenter handles the close.
            UnbindControls();
            if (m_Presenter != null)
                m_Presenter.HostClosed();
        }

        public void SetBindingSource(CdsOfflineExportDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
            // Clearing first lets this be called again with a new view object, because WinForms
            // throws when a second binding is added for the same control property.
            UnbindControls();
            BindControls();
        }

        #region ICdsOfflineExportDeclarationView Members

        public void SetPresenter(ICdsOfflineExportDeclarationPresenter presenter)
        {
            m_Presenter = presenter;
            // The same presenter is also handed to the base view as its host presenter.
            BaseHostPresenter = presenter;
        }

        public IViewInfo GetViewInfo()
        {
            var info = new ViewInfo();
            info.Add("info://caption", "Offline Export OLE Declaration");
            // The requested and minimum sizes are both 480 by 180, so the window opens at its
            // smallest allowed size.
            info.Add("info://requestedSize", new System.Drawing.Size(480, 180));
            info.Add("info://minimumSize", new System.Drawing.Size(480, 180));
            info.Add("info://showMaximiseBox", true);
            info.Add("info://showMinimiseBox", true);
            info.Add("info://showInTaskBar", true);
            info.Add("info://viewTypeName", "view://cdsOfflineExportDeclarationEditor");
            return info;
        }

        #endregion

        #endregion

        #region Private Methods

        private void BindControls()
        {
            // With OnValidation, typed text reaches UniqueConsignmentReference only when the text
            // box validates, such as when focus leaves it or Validate is called.
            txtUcr.DataBindings.Add("EditValue", m_ViewObject, "UniqueConsignmentReference", false, DataSourceUpdateMode.OnValidation);

        }

        private void UnbindControls()
        {
            txtUcr.DataBindings.Clear();
        }

        #endregion

        private void btnSend_Click(object sender, EventArgs e)
        {
            m_Presenter.SendCommand.Execute(null);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_Presenter.CloseViewCommand.Execute(null);
        }

        bool ICdsOfflineExportDeclarationView.Validate()
        {
            // Runs the inherited container Validate, which validates the active control and so
            // commits any pending UCR text to the view object.
            return Validate();
        }
    }
}
