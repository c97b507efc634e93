namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalInformation
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Defines the view for AdditionalInformationView.
    /// </summary>
    public partial class AdditionalInformationView
    {
        /// <summary>
        /// Defines the pnl list view.
        /// </summary>
        private Panel pnlListView;

        /// <summary>
        /// Defines the components.
        /// </summary>
        private IContainer components;

        #region Component Designer generated code

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlListView = new Panel();
            this.SuspendLayout();
            // 
            // pnlListView
            // 
            this.pnlListView.Dock = DockStyle.Fill;
            this.pnlListView.Location = new System.Drawing.Point(0, 0);
            this.pnlListView.Name = "pnlListView";
            this.pnlListView.Size = new System.Drawing.Size(558, 387);
            this.pnlListView.TabIndex = 0;
            // 
            // AdditionalInformationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlListView);
            this.Name = "AdditionalInformationView";
            this.Size = new System.Drawing.Size(558, 387);
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code
    }
}
