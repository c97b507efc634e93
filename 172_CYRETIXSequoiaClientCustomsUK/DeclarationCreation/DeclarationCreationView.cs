/*
 * A dialog view that shows one tab per declaration creation option and forwards user actions to
 * its presenter. Tabs are added empty and titled with a view's Text. When the user moves to a tab
 * with no controls, the presenter is asked for that page by tab title, and the page arrives
 * through SetPageViewControl, again matched by title. Create sends the selected tab's title to the
 * presenter's create command, and closing the host is forwarded too. Presenter must be set before
 * any of these events fire.
 */
#region Usings

using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using DevExpress.XtraTab;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationCreation
{
    public partial class DeclarationCreationView : System.Windows.Forms.UserControl, IViewInfoProvider, IDeclarationCreationView, INotifyWindowClosed
    {
        #region Instance Fields

        /// <summary>
        /// True only while AddPageView is adding a tab, so page-change events raised by the add are
        /// ignored.
        /// </summary>
        private bool m_AddingPageViews;

        #endregion

        #region Instance Properties

        public IDeclarationCreationPresenter Presenter { get; set; }

        #endregion

        #region Instance Constructors

        public DeclarationCreationView()
        {
            InitializeComponent();
        }

        #endregion

        #region Instance Methods

        #region IViewInfoProvider

        /// <summary>
        /// Describes the hosting window by key: view type, caption, requested size, and hidden
        /// minimise and maximise boxes.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo
                               {
                                   {"info://viewTypeName", "view://declarationCreationDialog/"},
                                   {"info://caption", Resources.DeclarationCreationViewCaption},
                                   {"info://requestedSize", new System.Drawing.Size(452, 505)},
                                   {"info://showMaximiseBox", false},
                                   {"info://showMinimiseBox", false},
                               };
            return viewInfo;
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Replaces the placeholder title and description set in InitializeComponent.
            DialogTitleBar.Title = Resources.DeclarationCreationViewTitleBarTitle;
            DialogTitleBar.Description = Resources.DeclarationCreationViewTitleBarDescription;
        }

        #region INotifyWindowClosed

        public void HostClosed()
        {
            // Notify presenter
            Presenter.HostClosed();
        }

        #endregion

        public void AddPageView(System.Windows.Forms.Control viewToDisplay)
        {
            m_AddingPageViews = true;

            tabCreationOptions.SuspendLayout();
            // Only a titled tab is created here; the control itself is not placed, and its content
            // comes later through SetPageViewControl.
            tabCreationOptions.TabPages.Add(viewToDisplay.Text);
            tabCreationOptions.ResumeLayout();

            m_AddingPageViews = false;
        }

        public void SetPageViewControl(System.Windows.Forms.Control viewToDisplay, string name)
        {
            // The first tab whose title equals name receives the control, replacing anything it
            // held. If no title matches, the call does nothing.
            foreach (XtraTabPage tabPage in tabCreationOptions.TabPages)
            {
                if (tabPage.Text == name)
                {
                    tabPage.SuspendLayout();
                    tabPage.Size = tabCreationOptions.Size;
                    tabPage.Controls.Clear();
                    tabPage.Controls.Add(viewToDisplay);
                    viewToDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
                    tabPage.ResumeLayout();
                    return;
                }
            }
        }

        private void OnCreateClick(object sender, EventArgs e)
        {
            // Needs a selected tab; its title tells the presenter which option to create.
            Presenter.CreateNewDeclarationCommand.Execute(tabCreationOptions.SelectedTabPage.Text);
        }

        private void tabCreationOptions_SelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            if(m_AddingPageViews)
                return;

            // Only pages with no controls ask the presenter for content, so a page keeps being
            // requested until it has been filled.
            if (e.Page.Controls.Count == 0)
            {
                Presenter.BlankPageSelectedCommand.Execute(e.Page.Text);
            }
        }

        private void btnCancel_Leave(object sender, EventArgs e)
        {
            // Has to be done to put focus back on the tabs after selecting cancel
            tabCreationOptions.TabStop = true;
        }

        #endregion
    }
}
