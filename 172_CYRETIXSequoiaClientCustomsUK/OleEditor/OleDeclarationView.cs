/*
 * A WinForms user control for editing an offline entry declaration: its UCR and part number, bound
 * through cbmDeclaration, and a badge lookup. A host wires it by setting Presenter, then calling
 * SetBindingSource, and optionally ApplyListBuilder and ApplyBadgeListConverter. Send and Delete
 * both act on the binding source's current record. Window-closing notifications go straight to the
 * presenter.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.Notification;
using DevExpress.XtraBars;

namespace CYRETIX.Sequoia.Client.Customs.UK.OleEditor
{
    public partial class OleDeclarationView : UserControl, IOleDeclarationView
    {
        /// <summary>
        /// Assigned only through the Presenter setter, so the delete binding in OnPresenterSet runs
        /// on every assignment.
        /// </summary>
        private IOleDeclarationPresenter m_Presenter;

        public IOleDeclarationPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        public INotificationManager ValidationNotification
        {
            get { return notificationManager; }
        }

        public OleDeclarationView()
        {
            InitializeComponent();
            // Forces the bar manager to set up its bars and items now, so btnDelete is ready
            // before a presenter binds to it.
            bmOleDeclaration.ForceInitialize();
        }

        private void OnPresenterSet()
        {
            // The lambda reads Current only when it is called, so it yields whichever record is
            // current at that time, not at binding time.
            BarItemClickedCommandBinder.Bind(Presenter.DeleteCommand, btnDelete, b => cbmDeclaration.BindingSource.Current);
        }

        private void OnBtnSendItemClick(object sender, ItemClickEventArgs e)
        {
            // Calls the explicit interface method, which runs the control's own validation; if it
            // fails, nothing is sent.
            if (!(this as IOleDeclarationView).Validate()) return;
            Presenter.SendCommand.Execute(cbmDeclaration.BindingSource.Current);
        }

        public void ApplyListBuilder(IListBuilder listBuilder)
        {
            listBuilder.BuildList(cbmDeclaration);
        }

        public void SetBindingSource(BindingSource bindingSource)
        {
            // Send and Delete both read Current from this source, so it must be set before either
            // button is used.
            cbmDeclaration.BindingSource = bindingSource;
        }

        public void ApplyBadgeListConverter(FensaFen.UI.ListConverter listConverter)
        {
            // Removes the old badge binding first, so repeated calls still leave a single
            // descriptor for lueBadge.
            cbmDeclaration.Descriptors.Remove(lueBadge);
            cbmDeclaration.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(lueBadge, typeof(CYRETIX.Sequoia.BusinessObjectModel.Declaration), "OfflineEntry.Badge", listConverter));
            // Copied from the converter so that the lookup displays and stores the fields the
            // converter maps.
            lueBadge.Properties.DisplayMember = listConverter.DisplayMember;
            lueBadge.Properties.ValueMember = listConverter.ValueMember;
        }

        #region INotifyWindowClosing Members

        public void HostClosing(ref bool cancel)
        {
            Presenter.HostClosing(ref cancel);
        }

        #endregion

        #region INotifyWindowClosed Members

        public void HostClosed()
        {
            Presenter.HostClosed();
        }

        #endregion

        #region ViewInfoProvider Members

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", Resources.OleDeclarationCaption);
            viewInfo.Add("info://requestedSize", new System.Drawing.Size(374, 114));
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);
            viewInfo.Add("info://viewTypeName", "view://oleDeclarationEditor/");
            return viewInfo;
        }

        #endregion

        #region IOleDeclarationView Members

        bool IOleDeclarationView.Validate()
        {
            // Inside the class, this.Validate() binds to the inherited public Validate, not to
            // this explicit method, so it does not call itself.
            return this.Validate();
        }

        #endregion
    }
}
