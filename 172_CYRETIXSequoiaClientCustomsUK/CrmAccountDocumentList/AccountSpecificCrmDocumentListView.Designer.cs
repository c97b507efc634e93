using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmAccountDocumentList
{
    /// <summary>
    /// the view for all Documents attached to an Account
    /// </summary>
    public class AccountSpecificCrmDocumentListView : BaseAsynchronousDataView, IAccountSpecificCrmDocumentListView
    {
        public AccountSpecificCrmDocumentListView()
        {
            InitializeComponent();
        }

        public AccountSpecificCrmDocumentListView(IUnityContainer unityContainer) : base(unityContainer)
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// this method sets the list view shown in the panel
        /// </summary>
        public void SetView(object view)
        {
            var listView = (System.Windows.Forms.Control)view;
            this.pnlListView.Controls.Clear();
            this.pnlListView.Controls.Add(listView);
            // list to take up the space of the listview panel, and move with it.
            listView.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        #region IAccountSpecificCrmDocumentListView Members

        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <param name="presenter">The presenter.</param>
        public void SetPresenter(IBaseAsynchronousDataViewPresenter presenter)
        {
            base.BaseHostPresenter = presenter;
        }

        #endregion

        #region Dispose methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlListView = new System.Windows.Forms.Panel();
            base.SuspendLayout();

            // 
            // pnlListView
            // 
            this.pnlListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlListView.Location = new System.Drawing.Point(0, 0);
            this.pnlListView.Name = "pnlListView";
            this.pnlListView.Size = new System.Drawing.Size(627, 352);
            this.pnlListView.TabIndex = 1;

            // 
            // AccountSpecificCrmDocumentListView
            // 
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.pnlListView);
            base.Name = "AccountSpecificCrmDocumentListView";
            base.Size = new System.Drawing.Size(627, 352);
            base.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlListView;
        private System.ComponentModel.IContainer components;
    }

    #endregion
}
