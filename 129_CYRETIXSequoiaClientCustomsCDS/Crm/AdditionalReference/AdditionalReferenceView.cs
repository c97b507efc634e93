namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalReference
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// The additional reference view.
    /// </summary>
    public class AdditionalReferenceView : BaseAsynchronousDataView, IAdditionalReferenceView
    {
        #region Fields

        /// <summary>
        /// The components.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The list view panel.
        /// </summary>
        private System.Windows.Forms.Panel pnlListView;

        #endregion

        #region Constructors and Destructors
        public AdditionalReferenceView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            this.InitializeComponent();
        }
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// The set list view.
        /// </summary>
        /// <param name="viewToHost">
        /// The view to host.
        /// </param>
        public void SetListView(object viewToHost)
        {
            var view = (Control)viewToHost;
            this.pnlListView.Controls.Clear();
            this.pnlListView.Controls.Add(view);
            view.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The set presenter.
        /// </summary>
        /// <param name="presenter">
        /// The presenter.
        /// </param>
        public void SetPresenter(IAdditionalReferencePresenter presenter)
        {
            this.BaseHostPresenter = (IBaseAsynchronousDataViewPresenter)presenter;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"/> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlListView = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlListView
            // 
            this.pnlListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlListView.Location = new System.Drawing.Point(0, 0);
            this.pnlListView.Name = "pnlListView";
            this.pnlListView.Size = new System.Drawing.Size(558, 387);
            this.pnlListView.TabIndex = 1;
            // 
            // AdditionalReferenceView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlListView);
            this.Name = "AdditionalReferenceView";
            this.Size = new System.Drawing.Size(558, 387);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
