/*
 * Dialog view that lists ICS declaration reports in a grid supplied by its presenter, with buttons
 * to create a report, view or print one, and email one. Each button click only forwards to the
 * matching presenter command with a null argument, so SetPresenter must run before the dialog is
 * used. GetViewInfo gives the hosting window its caption, sizes and window-box settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.DeclarationReports
{
    public partial class IcsDeclarationReportsDialogView : BaseAsynchronousDataView, IIcsDeclarationReportsDialogView
    {
        private IIcsDeclarationReportsDialogPresenter m_Presenter;

        public IcsDeclarationReportsDialogView(IUnityContainer unityContainer) : base(unityContainer)
        {
            InitializeComponent();
        }

        public IViewInfo GetViewInfo()
        {
            // Requested and maximum sizes equal the designed 518x289, so the width is fixed at 518
            // while the height can shrink to 200.
            return new ViewInfo
            {
                {"info://viewTypeName", "view://ics/icsDeclarationReportsDialogView"},
                {"info://caption", Resources.IcsDeclarationReportsCaption},
                {"info://requestedSize", new Size(518, 289)},
                {"info://minimumSize", new Size(518, 200)},
                {"info://maximumSize", new Size(518, 289)},
                {"info://showMaximiseBox", false},
                {"info://showMinimiseBox", false},
                {"info://showInTaskBar", true}
            };
        }

        private void OnEmailButtonClick(object sender, EventArgs e)
        {
            m_Presenter.EmailCommand.Execute(null);
        }

        private void OnViewPrintButtonClick(object sender, EventArgs e)
        {
            m_Presenter.ViewPrintCommand.Execute(null);
        }

        private void OnNewReportButtonClick(object sender, EventArgs e)
        {
            m_Presenter.NewReportCommand.Execute(null);
        }

        public void HostClosed()
        {
            m_Presenter.HostClosed();
        }

        public void SetPresenter(IIcsDeclarationReportsDialogPresenter presenter)
        {
            m_Presenter = presenter;
            // The same presenter is also set as the base asynchronous view's host presenter.
            BaseHostPresenter = presenter;
        }

        /// <summary>
        /// The grid arrives untyped and is cast to Control, so any other type throws
        /// InvalidCastException; it replaces the panel's contents and is docked to fill the panel.
        /// </summary>
        public void SetGrid(Object gridToHost)
        {
            var gridControl = (Control)gridToHost;

            pnlReportList.Controls.Clear();
            pnlReportList.Controls.Add(gridControl);
            gridControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Disables the button but leaves it visible, unlike ToggleNewReportButton, which sets
        /// visibility and enabled state together.
        /// </summary>
        public void DisableNewReportButton()
        {
            btnNewReport.Enabled = false;
        }

        public void ToggleNewReportButton(bool isVisible)
        {
            btnNewReport.Visible = isVisible;
            btnNewReport.Enabled = isVisible;
        }
    }
}
