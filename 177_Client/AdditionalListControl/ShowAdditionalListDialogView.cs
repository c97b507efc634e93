/*
 * WinForms user control for the additional-list dialog. It hosts the grid control in a panel and
 * reports fixed window metadata through GetViewInfo. OK clicks and host close requests go to the
 * presenter set by SetupPresenter, so that call must come first. The caption is read only when
 * GetViewInfo builds its info, so SetDialogCaption must precede that.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Infrastructure.AdditionalListControl
{
    public partial class ShowAdditionalListDialogView : UserControl, IShowAdditionalListDialogView
    {
        private IShowAdditionalListDialogHostPresenter m_Presenter;
        private string m_Caption;

        public ShowAdditionalListDialogView()
        {
            InitializeComponent();
        }

        public IViewInfo GetViewInfo()
        {
            // Requests a fixed 300 by 200 size, which is also the minimum, and hides the maximise
            // and minimise boxes.
            return new ViewInfo
            {
                {"info://viewTypeName", "CtcAdditionalSealsDialogView"},
                {"info://caption", m_Caption},
                {"info://requestedSize", new Size(300, 200)},
                {"info://minimumSize", new Size(300, 200)},
                {"info://showMaximiseBox", false},
                {"info://showMinimiseBox", false}
            };
        }

        public void HostClosing(ref bool cancel)
        {
            m_Presenter.HostClosing(ref cancel);
        }

        public void SetupGrid(Control controlToDisplay)
        {
            var presenter = controlToDisplay;
            // Clearing first means repeated calls replace the hosted grid rather than stacking
            // controls.
            pnlGrid.Controls.Clear();
            pnlGrid.Controls.Add(presenter);
            presenter.Dock = DockStyle.Fill;
        }

        public void SetupPresenter(IShowAdditionalListDialogHostPresenter presenter)
        {
            m_Presenter = presenter;
        }

        public void SetDialogCaption(string dialogFriendlyName)
        {
            m_Caption = dialogFriendlyName;
        }

        private void OnOkButtonClick(object sender, EventArgs e)
        {
            // The designer also gives btnOk the OK DialogResult, and this runs the presenter's
            // accept command on the same click.
            m_Presenter.AcceptChangesCommand.Execute(null);
        }
    }
}
