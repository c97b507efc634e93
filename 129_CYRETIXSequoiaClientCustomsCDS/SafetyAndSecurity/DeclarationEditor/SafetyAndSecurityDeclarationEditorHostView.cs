/*
 * Hosts the safety-and-security declaration editor: a presenter is attached with SetPresenter, the
 * header and item tab contents arrive as ready-made controls, and SetBindingSource ties the
 * read-only header labels to a view object and the toolbar buttons to the presenter's commands.
 * SetPresenter must run before SetBindingSource, because binding the buttons reads commands from
 * the stored presenter. Closing is forwarded to the presenter, and GetViewInfo supplies the window
 * metadata.
 */
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using Microsoft.Practices.Unity;


namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor
{
    public partial class SafetyAndSecurityDeclarationEditorHostView : BaseAsynchronousDataView,
        ISafetyAndSecurityDeclarationEditorHostView
    {
        /// <summary>
        /// Set by SetPresenter; it supplies the commands bound to the toolbar and receives the
        /// closing calls.
        /// </summary>
        private ISafetyAndSecurityDeclarationEditorHostPresenter m_Presenter;
        /// <summary>
        /// Kept so the Validate button can read the current wrapped entity when it is clicked.
        /// </summary>
        private SafetyAndSecurityDeclarationViewObject m_ViewObject;

        public SafetyAndSecurityDeclarationEditorHostView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }

        public void SetHeaderPage(object controlToDisplay)
        {
            // Throws InvalidCastException if the object is not a WinForms Control.
            var displayableControl = (Control) controlToDisplay;

            // Clearing also removes the designer's pnlTabHost and any earlier header control, so
            // only one control occupies the page.
            tpgDeclarationHeader.Controls.Clear();
            tpgDeclarationHeader.Controls.Add(displayableControl);

            displayableControl.Dock = DockStyle.Fill;
        }

        public void SetItemPage(object controlToDisplay)
        {
            var displayableControl = (Control) controlToDisplay;

            // Replaces any earlier item control so the page holds only the new one.
            tpgDeclarationItem.Controls.Clear();
            tpgDeclarationItem.Controls.Add(displayableControl);

            displayableControl.Dock = DockStyle.Fill;
        }

        public void SetPresenter(ISafetyAndSecurityDeclarationEditorHostPresenter hostPresenter)
        {
            m_Presenter = hostPresenter;
            // Also handed to the base view, so both this view and its base talk to the same
            // presenter.
            BaseHostPresenter = hostPresenter;
        }

        public void SetBindingSource(SafetyAndSecurityDeclarationViewObject viewObject)
        {
            // Clearing first lets the view be rebound to a new view object; adding a second
            // binding to the same EditValue property would throw.
            UnbindControls();
            BindControls(viewObject);
            BindCommandButtons();
        }

        private void BindCommandButtons()
        {
            BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, btnSave);
            BarItemClickedCommandBinder.Bind(m_Presenter.SendCommand, btnSend);
            BarItemClickedCommandBinder.Bind(m_Presenter.DeleteCommand, btnDelete);
            BarItemClickedCommandBinder.Bind(m_Presenter.ShowErrorsCommand, btnError);
            // The lambda reads m_ViewObject only when it is evaluated, so the command receives the
            // entity of whichever view object is bound at that moment.
            BarItemClickedCommandBinder.Bind<ISafetyAndSecurityDeclaration>(m_Presenter.ValidateDeclarationCommand, btnValidateDeclaration, x => m_ViewObject.WrappedEntity);
            BarItemClickedCommandBinder.Bind(m_Presenter.DisplayReportsCommand, btnReports);
        }

        private void BindControls(SafetyAndSecurityDeclarationViewObject viewObject)
        {
            // Stored before binding so the Validate command parameter refers to this view object.
            m_ViewObject = viewObject;

            dblLocalReferenceNumber.DataBindings.Add("EditValue", viewObject, "LocalReferenceNumber", false,
                                                     DataSourceUpdateMode.OnPropertyChanged);
            dblMovementReferenceNumber.DataBindings.Add("EditValue", viewObject, "MovementReferenceNumber", false,
                                                        DataSourceUpdateMode.OnPropertyChanged);
            dblAcceptance.DataBindings.Add("EditValue", viewObject, "AcceptanceDate", false,
                                           DataSourceUpdateMode.OnPropertyChanged);
            dblStatus.DataBindings.Add("EditValue", viewObject, "StatusDescription", false,
                                           DataSourceUpdateMode.OnPropertyChanged);
        }

        private void UnbindControls()
        {
            dblLocalReferenceNumber.DataBindings.Clear();
            dblMovementReferenceNumber.DataBindings.Clear();
            dblAcceptance.DataBindings.Clear();
            dblStatus.DataBindings.Clear();
        }

        public void HostClosed()
        {
            UnbindCommandButtons();

            // Buttons are unbound before the presenter is told, so no command can fire from this
            // view after the host has closed.
            m_Presenter.HostClosed();
        }

        private void UnbindCommandButtons()
        {
            BarItemClickedCommandBinder.Unbind(btnSave);
            BarItemClickedCommandBinder.Unbind(btnSend);
            BarItemClickedCommandBinder.Unbind(btnDelete);
            BarItemClickedCommandBinder.Unbind(btnError);
            BarItemClickedCommandBinder.Unbind(btnReports);
        }

        public void HostClosing(ref bool cancel)
        {
            // The presenter may set cancel to true to keep the host open.
            m_Presenter.HostClosing(ref cancel);
        }

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();

            viewInfo.Add("info://caption", Properties.Resources.SafetyAndSecurityDeclarationEditorHostViewCaption);
            viewInfo.Add("info://viewTypeName", "view://safetyAndSecurity/declarationEditor");
            // Requested, minimum and maximum sizes are all 995 by 542, so with useMaximumSize the
            // window cannot be resized.
            viewInfo.Add("info://requestedSize", new Size(995,542));
            viewInfo.Add("info://minimumSize", new Size(995,542));
            viewInfo.Add("info://maximumSize", new Size(995, 542));
            viewInfo.Add("info://useMaximumSize", true);
            viewInfo.Add("info://showMaximiseBox", false);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);
            return viewInfo;
        }

        private void btnDebug_Click(object sender, System.EventArgs e)
        {
            // The Debug button is hidden in the designer, so this runs only if something makes it
            // visible; the command gets a null parameter.
            m_Presenter.DebugLoadCommand.Execute(null);
        }

        bool ISafetyAndSecurityDeclarationEditorHostView.Validate()
        {
            // Exposes the base container's validation through the interface.
            return base.Validate();
        }
    }
}
