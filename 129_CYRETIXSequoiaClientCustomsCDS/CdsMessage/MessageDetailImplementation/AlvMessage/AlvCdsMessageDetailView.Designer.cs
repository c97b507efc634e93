using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage.MessageDetailImplementation.AlvMessage
{
    partial class AlvCdsMessageDetailView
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
            this.txtMrn = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblMrn = new System.Windows.Forms.Label();
            this.txtLrn = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblLrn = new System.Windows.Forms.Label();
            this.lblTimeOfHold = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtTimeOfHold = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMessageDescription = new System.Windows.Forms.Label();
            this.btnViewErrors = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtMrn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLrn.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtMrn
            // 
            this.txtMrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.txtMrn, 2);
            this.txtMrn.Location = new System.Drawing.Point(41, 31);
            this.txtMrn.Margin = new System.Windows.Forms.Padding(0);
            this.txtMrn.Name = "txtMrn";
            this.txtMrn.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txtMrn.Properties.Appearance.Options.UseBackColor = true;
            this.txtMrn.Properties.Appearance.Options.UseTextOptions = true;
            this.txtMrn.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtMrn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtMrn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtMrn.Properties.ReadOnly = true;
            this.txtMrn.Size = new System.Drawing.Size(476, 18);
            this.txtMrn.TabIndex = 12;
            this.txtMrn.TabStop = false;
            // 
            // lblMrn
            // 
            this.lblMrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMrn.AutoSize = true;
            this.lblMrn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMrn.Location = new System.Drawing.Point(3, 34);
            this.lblMrn.Name = "lblMrn";
            this.lblMrn.Size = new System.Drawing.Size(35, 13);
            this.lblMrn.TabIndex = 7;
            this.lblMrn.Text = "MRN:";
            this.lblMrn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLrn
            // 
            this.txtLrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.txtLrn, 2);
            this.txtLrn.Location = new System.Drawing.Point(41, 4);
            this.txtLrn.Margin = new System.Windows.Forms.Padding(0);
            this.txtLrn.Name = "txtLrn";
            this.txtLrn.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.txtLrn.Properties.Appearance.Options.UseBackColor = true;
            this.txtLrn.Properties.Appearance.Options.UseTextOptions = true;
            this.txtLrn.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtLrn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtLrn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtLrn.Properties.ReadOnly = true;
            this.txtLrn.Size = new System.Drawing.Size(476, 18);
            this.txtLrn.TabIndex = 11;
            this.txtLrn.TabStop = false;
            // 
            // lblLrn
            // 
            this.lblLrn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLrn.AutoSize = true;
            this.lblLrn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLrn.Location = new System.Drawing.Point(3, 7);
            this.lblLrn.Name = "lblLrn";
            this.lblLrn.Size = new System.Drawing.Size(35, 13);
            this.lblLrn.TabIndex = 6;
            this.lblLrn.Text = "LRN:";
            this.lblLrn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTimeOfHold
            // 
            this.lblTimeOfHold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTimeOfHold.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblTimeOfHold, 2);
            this.lblTimeOfHold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeOfHold.Location = new System.Drawing.Point(3, 61);
            this.lblTimeOfHold.Name = "lblTimeOfHold";
            this.lblTimeOfHold.Size = new System.Drawing.Size(75, 13);
            this.lblTimeOfHold.TabIndex = 13;
            this.lblTimeOfHold.Text = "Time of Hold:";
            this.lblTimeOfHold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblTimeOfHold, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblLrn, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtLrn, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMrn, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtMrn, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtTimeOfHold, 2, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(517, 81);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // txtTimeOfHold
            // 
            this.txtTimeOfHold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTimeOfHold.AutoSize = true;
            this.txtTimeOfHold.Location = new System.Drawing.Point(84, 61);
            this.txtTimeOfHold.Name = "txtTimeOfHold";
            this.txtTimeOfHold.Size = new System.Drawing.Size(430, 13);
            this.txtTimeOfHold.TabIndex = 14;
            this.txtTimeOfHold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblMessageDescription);
            this.panel1.Location = new System.Drawing.Point(41, 87);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(433, 42);
            this.panel1.TabIndex = 3;
            // 
            // lblMessageDescription
            // 
            this.lblMessageDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessageDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageDescription.Location = new System.Drawing.Point(0, 0);
            this.lblMessageDescription.Name = "lblMessageDescription";
            this.lblMessageDescription.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblMessageDescription.Size = new System.Drawing.Size(431, 40);
            this.lblMessageDescription.TabIndex = 14;
            this.lblMessageDescription.Text = "DEFRA have advised the declaration is on hold - Awaiting decision [H01]";
            this.lblMessageDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnViewErrors
            // 
            this.btnViewErrors.Location = new System.Drawing.Point(41, 134);
            this.btnViewErrors.Name = "btnViewErrors";
            this.btnViewErrors.Size = new System.Drawing.Size(75, 21);
            this.btnViewErrors.TabIndex = 10;
            this.btnViewErrors.Text = "View Errors";
            this.btnViewErrors.Click += new System.EventHandler(this.btnViewErrors_Click_1);
            // 
            // AlvCdsMessageDetailView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnViewErrors);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AlvCdsMessageDetailView";
            this.Size = new System.Drawing.Size(517, 161);
            ((System.ComponentModel.ISupportInitialize)(this.txtMrn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLrn.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DataBoundLabel txtMrn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblTimeOfHold;
        private System.Windows.Forms.Label lblLrn;
        private DataBoundLabel txtLrn;
        private System.Windows.Forms.Label lblMrn;
        private System.Windows.Forms.Label txtTimeOfHold;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblMessageDescription;
        private DevExpress.XtraEditors.SimpleButton btnViewErrors;
    }
}
