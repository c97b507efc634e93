namespace CYRETIX.Sequoia.Client.Customs.UK.EdiMessageViewer
{
    partial class EdiMessageView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.memMessage = new DevExpress.XtraEditors.MemoEdit();
            this.btnCopy = new DevExpress.XtraEditors.SimpleButton();
            this.dlgTitleBar = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.pnlReferencePanel = new System.Windows.Forms.Panel();
            this.tlpReference = new System.Windows.Forms.TableLayoutPanel();
            this.lblDucr = new DevExpress.XtraEditors.LabelControl();
            this.dblDucr = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.memMessage.Properties)).BeginInit();
            this.pnlReferencePanel.SuspendLayout();
            this.tlpReference.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblDucr.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // memMessage
            // 
            this.memMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memMessage.Location = new System.Drawing.Point(8, 116);
            this.memMessage.Name = "memMessage";
            this.memMessage.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.memMessage.Properties.Appearance.Options.UseBackColor = true;
            this.memMessage.Properties.ReadOnly = true;
            this.memMessage.Size = new System.Drawing.Size(664, 333);
            this.memMessage.TabIndex = 2;
            // 
            // btnCopy
            // 
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopy.Location = new System.Drawing.Point(402, 455);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(132, 25);
            this.btnCopy.TabIndex = 3;
            this.btnCopy.Text = "Copy to Clipboard";
            this.btnCopy.Click += new System.EventHandler(this.OnBtnCopyClick);
            // 
            // dlgTitleBar
            // 
            this.dlgTitleBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dlgTitleBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dlgTitleBar.Description = "Displays contents of an EDI Message";
            this.dlgTitleBar.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dlgTitleBar.Location = new System.Drawing.Point(0, 0);
            this.dlgTitleBar.Margin = new System.Windows.Forms.Padding(4);
            this.dlgTitleBar.Name = "dlgTitleBar";
            this.dlgTitleBar.Size = new System.Drawing.Size(680, 50);
            this.dlgTitleBar.TabIndex = 0;
            this.dlgTitleBar.Title = "Message Viewer";
            // 
            // pnlReferencePanel
            // 
            this.pnlReferencePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlReferencePanel.BackColor = System.Drawing.Color.White;
            this.pnlReferencePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlReferencePanel.Controls.Add(this.tlpReference);
            this.pnlReferencePanel.Location = new System.Drawing.Point(8, 58);
            this.pnlReferencePanel.Name = "pnlReferencePanel";
            this.pnlReferencePanel.Size = new System.Drawing.Size(664, 50);
            this.pnlReferencePanel.TabIndex = 1;
            // 
            // tlpReference
            // 
            this.tlpReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpReference.ColumnCount = 2;
            this.tlpReference.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tlpReference.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReference.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReference.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReference.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReference.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReference.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReference.Controls.Add(this.lblDucr, 0, 0);
            this.tlpReference.Controls.Add(this.dblDucr, 1, 0);
            this.tlpReference.Location = new System.Drawing.Point(3, 7);
            this.tlpReference.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.tlpReference.Name = "tlpReference";
            this.tlpReference.RowCount = 1;
            this.tlpReference.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReference.Size = new System.Drawing.Size(653, 34);
            this.tlpReference.TabIndex = 0;
            // 
            // lblDucr
            // 
            this.lblDucr.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDucr.Location = new System.Drawing.Point(7, 10);
            this.lblDucr.Name = "lblDucr";
            this.lblDucr.Size = new System.Drawing.Size(32, 13);
            this.lblDucr.TabIndex = 0;
            this.lblDucr.Text = "DUCR:";
            // 
            // dblDucr
            // 
            this.dblDucr.EditValue = "DUCR-PART";
            this.dblDucr.Location = new System.Drawing.Point(42, 5);
            this.dblDucr.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.dblDucr.Name = "dblDucr";
            this.dblDucr.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.dblDucr.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dblDucr.Properties.Appearance.Options.UseBackColor = true;
            this.dblDucr.Properties.Appearance.Options.UseFont = true;
            this.dblDucr.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDucr.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDucr.Properties.ReadOnly = true;
            this.dblDucr.Size = new System.Drawing.Size(604, 24);
            this.dblDucr.TabIndex = 1;
            this.dblDucr.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(540, 455);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(132, 25);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            // 
            // EdiMessageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlReferencePanel);
            this.Controls.Add(this.dlgTitleBar);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.memMessage);
            this.Name = "EdiMessageView";
            this.Size = new System.Drawing.Size(680, 490);
            ((System.ComponentModel.ISupportInitialize)(this.memMessage.Properties)).EndInit();
            this.pnlReferencePanel.ResumeLayout(false);
            this.tlpReference.ResumeLayout(false);
            this.tlpReference.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblDucr.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.MemoEdit memMessage;
        private DevExpress.XtraEditors.SimpleButton btnCopy;
        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dlgTitleBar;
        private System.Windows.Forms.Panel pnlReferencePanel;
        private System.Windows.Forms.TableLayoutPanel tlpReference;
        private DevExpress.XtraEditors.LabelControl lblDucr;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblDucr;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
