namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Site
{
    partial class ConsolidationConfigurationView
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpConfiguration = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeaderContent = new System.Windows.Forms.Label();
            this.picHeaderContent = new DevExpress.XtraEditors.PictureEdit();
            this.lblHeaderContentDescription = new System.Windows.Forms.Label();
            this.tlpConfiguration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHeaderContent.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpConfiguration
            // 
            this.tlpConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpConfiguration.ColumnCount = 1;
            this.tlpConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpConfiguration.Controls.Add(this.lblHeaderContent, 0, 0);
            this.tlpConfiguration.Controls.Add(this.picHeaderContent, 0, 2);
            this.tlpConfiguration.Controls.Add(this.lblHeaderContentDescription, 0, 1);
            this.tlpConfiguration.Location = new System.Drawing.Point(8, 8);
            this.tlpConfiguration.Name = "tlpConfiguration";
            this.tlpConfiguration.RowCount = 4;
            this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 113F));
            this.tlpConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpConfiguration.Size = new System.Drawing.Size(706, 186);
            this.tlpConfiguration.TabIndex = 5;
            // 
            // lblHeaderContent
            // 
            this.lblHeaderContent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHeaderContent.AutoSize = true;
            this.lblHeaderContent.Location = new System.Drawing.Point(3, 7);
            this.lblHeaderContent.Name = "lblHeaderContent";
            this.lblHeaderContent.Size = new System.Drawing.Size(85, 13);
            this.lblHeaderContent.TabIndex = 9;
            this.lblHeaderContent.Text = "Header Content:";
            // 
            // picHeaderContent
            // 
            this.picHeaderContent.Location = new System.Drawing.Point(0, 54);
            this.picHeaderContent.Margin = new System.Windows.Forms.Padding(0);
            this.picHeaderContent.Name = "picHeaderContent";
            this.picHeaderContent.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.picHeaderContent.Size = new System.Drawing.Size(680, 113);
            this.picHeaderContent.TabIndex = 12;
            // 
            // lblHeaderContentDescription
            // 
            this.lblHeaderContentDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHeaderContentDescription.AutoSize = true;
            this.lblHeaderContentDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderContentDescription.Location = new System.Drawing.Point(3, 34);
            this.lblHeaderContentDescription.Name = "lblHeaderContentDescription";
            this.lblHeaderContentDescription.Size = new System.Drawing.Size(490, 13);
            this.lblHeaderContentDescription.TabIndex = 15;
            this.lblHeaderContentDescription.Text = "Please note maximum size of this image for the report is 18 cm wide by 3 cm high " +
    "or in pixels 680  x 113";
            // 
            // ConsolidationConfigurationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpConfiguration);
            this.Name = "ConsolidationConfigurationView";
            this.Size = new System.Drawing.Size(722, 202);
            this.tlpConfiguration.ResumeLayout(false);
            this.tlpConfiguration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHeaderContent.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpConfiguration;
        private System.Windows.Forms.Label lblHeaderContent;
        private DevExpress.XtraEditors.PictureEdit picHeaderContent;
        private System.Windows.Forms.Label lblHeaderContentDescription;
    }
}
