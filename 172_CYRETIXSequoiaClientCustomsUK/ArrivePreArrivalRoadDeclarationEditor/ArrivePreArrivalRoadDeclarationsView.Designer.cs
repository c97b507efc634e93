namespace CYRETIX.Sequoia.Client.Customs.UK.ArrivePreArrivalRoadDeclarationEditor
{
    partial class ArrivePreArrivalRoadDeclarationsView
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.dlgTitle = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.btnProcess = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore();
            this.btnCancel = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.memDescription = new DevExpress.XtraEditors.MemoEdit();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTransportId = new DevExpress.XtraEditors.LabelControl();
            this.lblTransportCountry = new DevExpress.XtraEditors.LabelControl();
            this.txtTransportId = new DevExpress.XtraEditors.TextEdit();
            this.beTransportCountry = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.tblTransportData = new System.Windows.Forms.TableLayoutPanel();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beTransportCountry.Properties)).BeginInit();
            this.tblTransportData.SuspendLayout();
            this.SuspendLayout();
            // 
            // dlgTitle
            // 
            this.dlgTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dlgTitle.BackColor = System.Drawing.Color.FromArgb(102, 147, 207);
            this.dlgTitle.Description = "Arrive all pre-arrival declarations associated with this entity";
            this.dlgTitle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dlgTitle.Location = new System.Drawing.Point(0, 0);
            this.dlgTitle.Margin = new System.Windows.Forms.Padding(4);
            this.dlgTitle.Name = "dlgTitle";
            this.dlgTitle.Size = new System.Drawing.Size(473, 50);
            this.dlgTitle.TabIndex = 0;
            this.dlgTitle.Title = "Arrive Declarations";
            // 
            // btnProcess
            // 
            this.btnProcess.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnProcess.Image = CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.ServerExecute;
            this.btnProcess.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnProcess.Location = new System.Drawing.Point(165, 263);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(129, 40);
            this.btnProcess.TabIndex = 2;
            this.btnProcess.Text = "Begin Process";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(392, 280);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Location = new System.Drawing.Point(6, 58);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(461, 140);
            this.panel1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.memDescription, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, -2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(459, 145);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // memDescription
            // 
            this.memDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.memDescription, 2);
            this.memDescription.Location = new System.Drawing.Point(78, 8);
            this.memDescription.Margin = new System.Windows.Forms.Padding(8);
            this.memDescription.Name = "memDescription";
            this.memDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.memDescription.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.memDescription.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.memDescription.Properties.Appearance.Options.UseBackColor = true;
            this.memDescription.Properties.Appearance.Options.UseFont = true;
            this.memDescription.Properties.Appearance.Options.UseForeColor = true;
            this.memDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.memDescription.Properties.ReadOnly = true;
            this.memDescription.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memDescription.Size = new System.Drawing.Size(373, 129);
            this.memDescription.TabIndex = 0;
            this.memDescription.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.information;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 139);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblTransportId
            // 
            this.lblTransportId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransportId.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTransportId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTransportId.Location = new System.Drawing.Point(3, 34);
            this.lblTransportId.Name = "lblTransportId";
            this.lblTransportId.Size = new System.Drawing.Size(123, 13);
            this.lblTransportId.TabIndex = 2;
            this.lblTransportId.Text = "Transport ID [21]: ";
            // 
            // lblTransportCountry
            // 
            this.lblTransportCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransportCountry.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTransportCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTransportCountry.Location = new System.Drawing.Point(3, 7);
            this.lblTransportCountry.Name = "lblTransportCountry";
            this.lblTransportCountry.Size = new System.Drawing.Size(123, 13);
            this.lblTransportCountry.TabIndex = 0;
            this.lblTransportCountry.Text = "Transport Country [21]: ";
            // 
            // txtTransportId
            // 
            this.txtTransportId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblTransportData.SetColumnSpan(this.txtTransportId, 2);
            this.txtTransportId.Location = new System.Drawing.Point(132, 30);
            this.txtTransportId.Name = "txtTransportId";
            this.txtTransportId.Properties.Mask.EditMask = "[A-Z0-9 ]{1,20}";
            this.txtTransportId.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTransportId.Properties.Mask.ShowPlaceHolders = false;
            this.txtTransportId.Size = new System.Drawing.Size(329, 20);
            this.txtTransportId.TabIndex = 3;
            // 
            // beTransportCountry
            // 
            this.beTransportCountry.EditMask = "[A-Z0-9]{2}";
            this.beTransportCountry.Location = new System.Drawing.Point(132, 3);
            this.beTransportCountry.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beTransportCountry.Name = "beTransportCountry";
            this.beTransportCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beTransportCountry.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.beTransportCountry.Properties.Mask.EditMask = "[A-Z0-9]{2}";
            this.beTransportCountry.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beTransportCountry.Properties.Mask.ShowPlaceHolders = false;
            this.beTransportCountry.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.beTransportCountry.ShowPlaceHolders = false;
            this.beTransportCountry.Size = new System.Drawing.Size(63, 20);
            this.beTransportCountry.TabIndex = 1;
            this.beTransportCountry.TextBehavior.CueBannerText = null;
            this.beTransportCountry.UseMaskAsDisplayFormat = true;
            this.beTransportCountry.Validating += new System.ComponentModel.CancelEventHandler(this.OnTransportCountryValidating);
            // 
            // tblTransportData
            // 
            this.tblTransportData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tblTransportData.ColumnCount = 3;
            this.tblTransportData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 129F));
            this.tblTransportData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.tblTransportData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTransportData.Controls.Add(this.lblTransportCountry, 0, 0);
            this.tblTransportData.Controls.Add(this.lblTransportId, 0, 1);
            this.tblTransportData.Controls.Add(this.beTransportCountry, 1, 0);
            this.tblTransportData.Controls.Add(this.txtTransportId, 1, 1);
            this.tblTransportData.Location = new System.Drawing.Point(6, 205);
            this.tblTransportData.Name = "tblTransportData";
            this.tblTransportData.RowCount = 2;
            this.tblTransportData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tblTransportData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tblTransportData.Size = new System.Drawing.Size(464, 54);
            this.tblTransportData.TabIndex = 1;
            // 
            // ArrivePreArrivalRoadDeclarationsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblTransportData);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnProcess);
            this.Controls.Add(this.dlgTitle);
            this.Name = "ArrivePreArrivalRoadDeclarationsView";
            this.Size = new System.Drawing.Size(473, 311);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beTransportCountry.Properties)).EndInit();
            this.tblTransportData.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dlgTitle;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore btnProcess;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonCore btnCancel;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.MemoEdit memDescription;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DevExpress.XtraEditors.LabelControl lblTransportId;
        private DevExpress.XtraEditors.LabelControl lblTransportCountry;
        private DevExpress.XtraEditors.TextEdit txtTransportId;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beTransportCountry;
        private System.Windows.Forms.TableLayoutPanel tblTransportData;
    }
}
