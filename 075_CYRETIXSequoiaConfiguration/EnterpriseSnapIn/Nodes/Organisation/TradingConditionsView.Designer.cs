namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    partial class TradingConditionsView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TradingConditionsView));
            this.lblTradingConditions = new System.Windows.Forms.Label();
            this.rtfTradingConditions = new RtfEditorControl();
            this.lblInformation = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTradingConditions
            // 
            this.lblTradingConditions.AutoSize = true;
            this.lblTradingConditions.Location = new System.Drawing.Point(8, 8);
            this.lblTradingConditions.Name = "lblTradingConditions";
            this.lblTradingConditions.Size = new System.Drawing.Size(367, 13);
            this.lblTradingConditions.TabIndex = 0;
            this.lblTradingConditions.Text = "Trading Conditions to be printed on the reverse of Collection / Delivery notes";
            // 
            // rtfTradingConditions
            // 
            this.rtfTradingConditions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.rtfTradingConditions.Location = new System.Drawing.Point(8, 29);
            this.rtfTradingConditions.MaxCharacters = 0;
            this.rtfTradingConditions.Name = "rtfTradingConditions";
            this.rtfTradingConditions.PlainText = "";
            this.rtfTradingConditions.RtfText = resources.GetString("rtfTradingConditions.RtfText");
            this.rtfTradingConditions.Size = new System.Drawing.Size(684, 354);
            this.rtfTradingConditions.TabIndex = 1;
            // 
            // lblInformation
            // 
            this.lblInformation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblInformation.AutoSize = true;
            this.lblInformation.Location = new System.Drawing.Point(8, 390);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(441, 13);
            this.lblInformation.TabIndex = 2;
            this.lblInformation.Text = "Please note: At the time of printing, the Trading Conditions will be resized to fit A4 size paper.";
            // 
            // TradingConditionsView
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblInformation);
            this.Controls.Add(this.rtfTradingConditions);
            this.Controls.Add(this.lblTradingConditions);
            this.Name = "TradingConditionsView";
            this.Size = new System.Drawing.Size(700, 421);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTradingConditions;
        private RtfEditorControl rtfTradingConditions;
        private System.Windows.Forms.Label lblInformation;
    }
}
