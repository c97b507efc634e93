/*
 * Dialog body that collects notes for finalising or unfinalising a record. SetPresenter binds the
 * notes memo to the presenter's view object and the OK button to the presenter's command. It also
 * records which action the caption should name. GetViewInfo then gives the host that caption and a
 * fixed, non-resizable-by-box size. HostClosed passes window closing on to the presenter.
 */
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Erts.FinalisationConfirmation
{
    public partial class FinalisationConfirmationView : XtraUserControl, IFinalisationConfirmationView, INotifyWindowClosed, IViewInfoProvider
    {
        private string m_ProcessType;
        private IFinalisationConfirmationPresenter m_Presenter;

        public FinalisationConfirmationView()
        {
            InitializeComponent();
        }

        public void SetPresenter(IFinalisationConfirmationPresenter presenter, FinalisationConfirmationType finalisationConfirmationType)
        {
            // Unlike the binding below, this is updated on every call, so the caption follows the
            // latest action. Before any call it is null, and the caption format receives an empty
            // value.
            m_ProcessType = finalisationConfirmationType == FinalisationConfirmationType.Finalise ? "Finalise" : "Unfinalise";

            if (m_Presenter == null)
            {
                m_Presenter = presenter;
                // OnPropertyChanged pushes Notes to the view object on each edit, not only when
                // the memo loses focus.
                memNotes.DataBindings.Add("EditValue", presenter.ViewObject, "Notes", false, DataSourceUpdateMode.OnPropertyChanged);

                SimpleButtonClickCommandBinder.Bind(m_Presenter.ReturnValueSelectedCommand, btnOk);
            }
        }

        public IViewInfo GetViewInfo()
        {
            var info = new ViewInfo();
            info.Add("info://viewTypeName", "view://erts/finalise/confirm/");
            info.Add("info://caption", string.Format(Resources.FinalisationConfirmationViewCaptionFormat, m_ProcessType));
            info.Add("info://requestedSize", new Size(450, 250));
            info.Add("info://minimumSize", new Size(450, 250));
            info.Add("info://showMaximiseBox", false);
            info.Add("info://showMinimiseBox", false);

            return info;
        }

        public void HostClosed()
        {
            m_Presenter.HostClosed();
        }

        bool IFinalisationConfirmationView.Validate()
        {
            return base.Validate();
        }
    }
}
