namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrintConfigurationTask
{
    partial class PrinterConfigurationHostView
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tlpHostPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // tlpHostPanel
            // 
            this.tlpHostPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpHostPanel.ColumnCount = 1;
            this.tlpHostPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpHostPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpHostPanel.Location = new System.Drawing.Point(0, 0);
            this.tlpHostPanel.Name = "tlpHostPanel";
            this.tlpHostPanel.RowCount = 1;
            this.tlpHostPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpHostPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpHostPanel.Size = new System.Drawing.Size(339, 374);
            this.tlpHostPanel.TabIndex = 0;
            // 
            // PrinterConfigurationHostView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpHostPanel);
            this.DoubleBuffered = true;
            this.Name = "PrinterConfigurationHostView";
            this.Size = new System.Drawing.Size(339, 374);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpHostPanel;
    }
}
