/*
 * Hosts the tabbed dialog for creating a test declaration and passes user actions to
 * HostPresenter, which must be set before any button or tab event fires. The presenter adds one
 * tab per page through AddPageView, using the page control's Text as the caption. It fills a tab
 * later through SetPageViewControl, which matches on that same caption. Selecting an empty tab
 * asks the presenter for its content, and Create sends the selected tab's caption so the presenter
 * knows which page is active.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal
{
    public partial class CdsDeclarationTraderDressRehearsalCreationHostView
        : UserControl, IViewInfoProvider, ICdsDeclarationTraderDressRehearsalCreationHostView,
        INotifyWindowClosed
    {
        /// <summary>
        /// True only while AddPageView inserts a tab, so page-changing events raised by the
        /// insertion are not taken as the user choosing a blank page.
        /// </summary>
        private bool m_AddingPageViews;

        public ICdsDeclarationTraderDressRehearsalCreationHostPresenter HostPresenter { get; set; }

        public CdsDeclarationTraderDressRehearsalCreationHostView()
        {
            InitializeComponent();
        }

        public IViewInfo GetViewInfo()
        {
            ViewInfo viewInfo = new ViewInfo();
            viewInfo["info://viewTypeName"] = "view://cdsDeclarationTraderDressRehersalCreationDialog/";
            viewInfo["info://caption"] = "New Test Declaration";
            viewInfo["info://requestedSize"] = new Size(452, 505);
            viewInfo["info://showMaximiseBox"] = false;
            viewInfo["info://showMinimiseBox"] = false;
            return viewInfo;
        }

        public void HostClosed()
        {
            HostPresenter.HostClosed();
        }

        public void AddPageView(Control viewToDisplay)
        {
            m_AddingPageViews = true;
            tabCreationOptions.SuspendLayout();
            tabCreationOptions.TabPages.Add(viewToDisplay.Text);
            tabCreationOptions.ResumeLayout();
            m_AddingPageViews = false;
        }

        /// <summary>
        /// Finds the first tab whose caption equals name and replaces its content with
        /// viewToDisplay, filled to the tab; does nothing if no caption matches.
        /// </summary>
        public void SetPageViewControl(Control viewToDisplay, string name)
        {
            foreach (XtraTabPage tabPage in tabCreationOptions.TabPages)
            {
                if (tabPage.Text != name) continue;

                tabPage.SuspendLayout();
                tabPage.Size = tabCreationOptions.Size;
                tabPage.Controls.Clear();
                tabPage.Controls.Add(viewToDisplay);
                viewToDisplay.Dock = DockStyle.Fill;
                tabPage.ResumeLayout();
                return;
            }
        }

        private void OnCreateClick(object sender, EventArgs e)
        {
            HostPresenter.CreateNewDeclarationCommand.Execute(tabCreationOptions.SelectedTabPage.Text);
        }

        private void tabCreationOptions_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            if (m_AddingPageViews) return;
            // Only a tab with no controls asks for content, so once SetPageViewControl has filled
            // a tab, selecting it again raises no command.
            if (e.Page.Controls.Count == 0)
            {
                HostPresenter.BlankPageSelectedCommand.Execute(e.Page.Text);
            }
        }

        private void btnCancel_Leave(object sender, EventArgs e)
        {
            tabCreationOptions.TabStop = true;
        }
    }
}
