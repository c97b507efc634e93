/*
 * Dialog for editing the link between a CPC code and a supervising office. Setting Presenter binds
 * the controls to the presenter's view object and wires the name lookup and OK commands to it, so
 * it must be set before the dialog is used. Validation and the host window's closing and closed
 * notifications are passed on to the presenter.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.UK.DataModel;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmCpcDefaults
{
    public partial class CrmCpcDefaultView : XtraUserControl, ICrmCpcDefaultView, ISynchronizeInvoke, IViewInfoProvider, INotifyWindowClosing, INotifyWindowClosed
    {
        private ICrmCpcDefaultPresenter m_Presenter;
        public ICrmCpcDefaultPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                // OnPresenterSet uses the new presenter straight away, so assigning null throws
                // NullReferenceException.
                OnPresenterSet();
            }
        }

        public CrmCpcDefaultView()
        {
            InitializeComponent();
        }

        private void OnPresenterSet()
        {
            cbmCpcSpoff.BindingSource = new BindingSource { DataSource = m_Presenter.ViewObject };

            // A key press, a button click and Enter in the name box all run the same lookup, each
            // passing the trimmed text, so "ABC " becomes "ABC".
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(m_Presenter.LookupSupervisingOfficeCommand, beName, i => i.Text.Trim());
            ButtonEditButtonClickedCommandBinder.Bind<string>(m_Presenter.LookupSupervisingOfficeCommand, beName, i => i.Text.Trim());
            ButtonEditEnterPressedCommandBinder.Bind<string>(m_Presenter.LookupSupervisingOfficeCommand, beName, i => i.Text.Trim());

            SimpleButtonClickCommandBinder.Bind(m_Presenter.AcceptChangesCommand, btnOk);
        }

        /// <summary>
        /// Runs WinForms validation through ContainerControl.Validate and returns whether it
        /// succeeded.
        /// </summary>
        bool ICrmCpcDefaultView.Validate()
        {
            return Validate();
        }

        public IViewInfo GetViewInfo()
        {
            // Asks the host for a plain dialog window with no maximise or minimise box and no
            // taskbar entry, with a requested and minimum size of 506 by 305.
            return new ViewInfo
            {
                {"info://showMaximiseBox", false},
                {"info://showMinimiseBox", false},
                {"info://showInTaskBar", false},
                {"info://caption", Resources.CrmCpcDefaultViewCaption},
                {"info://requestedSize", new System.Drawing.Size(506, 305)},
                {"info://minimumSize", new System.Drawing.Size(506, 305)}
            };
        }

        public void HostClosing(ref bool cancel)
        {
            // The presenter can set cancel to true to keep the window open.
            m_Presenter.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            ((INotifyWindowClosed)m_Presenter).HostClosed();
        }
    }
}
