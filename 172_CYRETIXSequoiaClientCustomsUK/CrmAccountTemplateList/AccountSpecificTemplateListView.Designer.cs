namespace CYRETIX.Sequoia.Client.Customs.UK.CrmAccountTemplateList
{
    using System.ComponentModel;
    using System.Windows.Forms;
    
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// the view for all Templates attached to an Account
    /// </summary>
    public class AccountSpecificTemplateListView : BaseAsynchronousDataView, IAccountSpecificTemplateListView
    {
        public AccountSpecificTemplateListView(IUnityContainer unityContainer) : base(unityContainer)
        {
            InitializeComponent();
        }

        /// <summary>
        /// this method sets the list view shown in the panel
        /// </summary>
        public void SetView(object view)
        {
            var listView = (Control)view;
            this.pnlListView.Controls.Clear();
            this.pnlListView.Controls.Add(listView);
            // list to take up the space of the listview panel, and move with it.
            listView.Dock = DockStyle.Fill;
        }

        #region IAccountSpecificTemplateListView Members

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
            // AccountSpecificTemplateListView
            // 
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.pnlListView);
            base.Name = "AccountSpecificTemplateListView";
            base.Size = new System.Drawing.Size(627, 352);
            base.ResumeLayout(false);
        }

        #endregion

        private IContainer components;
        private System.Windows.Forms.Panel pnlListView;
    }

    #endregion
}
