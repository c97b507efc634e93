using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.FolderPathReprocess
{
    /// <summary>
    /// Folder Path reprocess to allow user to select folder path and take actions on the files
    /// </summary>
    public partial class MessageReprocessFolderPathPageView : DevExpress.XtraEditors.XtraUserControl, IMessageReprocessFolderPathPageView
    {
       #region Constructor

        /// <summary>
        /// Default Constructor, call from view designer
        /// </summary>
        public MessageReprocessFolderPathPageView()
        {
            InitializeComponent();
        }

        #endregion

       #region Public properties and methods

        /// <summary>
        /// Populate file details into List View
        /// </summary>
        /// <param name="listFolderPathContent">content in folder path</param>
        /// <param name="path">folder path</param>
        public void SetListView(List<FolderPathContentInformation> listFolderPathContent, string path)
        {
            this.txtOpenMsgLogList.Text = path;
            this.lvwFolderInfo.Items.Clear();

            if (listFolderPathContent == null) return;
            
            foreach (FolderPathContentInformation folderPathContentInformation in listFolderPathContent)
            {
                this.lvwFolderInfo.Items.Add(new ListViewItem(new[] { folderPathContentInformation.FileName, folderPathContentInformation.CreationDateTime }));
            }

            if (this.lvwFolderInfo.Items.Count > 0)
            {
                this.lvwFolderInfo.Items[0].Selected = true;
                lvwFolderInfo_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Sets the Presenter class to be used
        /// </summary>
        /// <param name="folderPathPagePresenter">Folder Path Presenter</param>
        public void SetFolderPathPresenter(IMessageReprocessFolderPathPagePresenter folderPathPagePresenter)
        {
            m_FolderPathPresenter = folderPathPagePresenter;
            BindControls();

            btnSelectFile.Enabled = !String.IsNullOrEmpty(cboFolderPathGateway.Text);
            btnRefresh.Enabled = !String.IsNullOrEmpty(txtOpenMsgLogList.Text);
        }

       #endregion

       #region Private methods

        /// <summary>
        /// Binding the various command with the button
        /// </summary>
        private void BindControls()
        {
            // Button bind
            CYRETIX.Sequoia.Composite.WinForms.CommandBinders.SimpleButtonClickCommandBinder.Bind(m_FolderPathPresenter.FolderSelectCommand, btnSelectFile);
            CYRETIX.Sequoia.Composite.WinForms.CommandBinders.SimpleButtonClickCommandBinder.Bind(m_FolderPathPresenter.FolderPathRefreshed, btnRefresh);
        }

       #endregion

       #region Events

        /// <summary>
        /// List view index changed, to take file content to display as preview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvwFolderInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lvwFolderInfo.SelectedItems.Count <= 0) return;
            string fileName = this.lvwFolderInfo.SelectedItems[0].Text;
            if (!string.IsNullOrEmpty(fileName)) m_FolderPathPresenter.FolderPathSelected.Execute(fileName);
        }

       /// <summary>
       /// folder path selection combobox changed
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void cboFolderPathGateway_SelectedValueChanged(object sender, EventArgs e)
        {
            btnSelectFile.Enabled = !String.IsNullOrEmpty(cboFolderPathGateway.Text);
            m_FolderPathPresenter.GatewaySelectedCommand.Execute(null);
        }

        /// <summary>
        /// text edit folder path changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtOpenMsgLogList_SelectedValueChanged(object sender, EventArgs e)
        {
            btnRefresh.Enabled = !String.IsNullOrEmpty(txtOpenMsgLogList.Text);
        }

        #endregion

       #region Clean up

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets Gateway
        /// </summary>
        public string Gateway 
        {
            get { return cboFolderPathGateway.Text; }
            set { cboFolderPathGateway.Text=value; }
        }

        #endregion

        #region Data members

        /// <summary>
        /// Stores the Folder Path Presenter
        /// </summary>
        private IMessageReprocessFolderPathPagePresenter m_FolderPathPresenter;

        #endregion
    }
}
