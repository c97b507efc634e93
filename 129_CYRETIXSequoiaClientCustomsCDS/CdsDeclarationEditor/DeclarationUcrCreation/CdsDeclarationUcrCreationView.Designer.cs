namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationUcrCreation
{
    partial class CdsDeclarationUcrCreationView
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

        #region XtraUserControl Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtbDeclarationUcrCreation = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.tblDeclarationUcrCreation = new System.Windows.Forms.TableLayoutPanel();
            this.txtReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.rgDeclarationUcrCreationMode = new DevExpress.XtraEditors.RadioGroup();
            this.lblReference = new DevExpress.XtraEditors.LabelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.tblDeclarationUcrCreation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgDeclarationUcrCreationMode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dtbDeclarationUcrCreation
            // 
            this.dtbDeclarationUcrCreation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dtbDeclarationUcrCreation.Description = "The Consignor\'s EORI is being used in the DUCR. Enter their reference to complete " +
    "the DUCR.";
            this.dtbDeclarationUcrCreation.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtbDeclarationUcrCreation.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbDeclarationUcrCreation.Location = new System.Drawing.Point(0, 0);
            this.dtbDeclarationUcrCreation.Margin = new System.Windows.Forms.Padding(4);
            this.dtbDeclarationUcrCreation.Name = "dtbDeclarationUcrCreation";
            this.dtbDeclarationUcrCreation.Size = new System.Drawing.Size(473, 50);
            this.dtbDeclarationUcrCreation.TabIndex = 1;
            this.dtbDeclarationUcrCreation.Title = "Creating a Declaration UCR";
            // 
            // tblDeclarationUcrCreation
            // 
            this.tblDeclarationUcrCreation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblDeclarationUcrCreation.ColumnCount = 4;
            this.tblDeclarationUcrCreation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tblDeclarationUcrCreation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDeclarationUcrCreation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tblDeclarationUcrCreation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tblDeclarationUcrCreation.Controls.Add(this.txtReference, 1, 0);
            this.tblDeclarationUcrCreation.Controls.Add(this.rgDeclarationUcrCreationMode, 1, 1);
            this.tblDeclarationUcrCreation.Controls.Add(this.lblReference, 0, 0);
            this.tblDeclarationUcrCreation.Location = new System.Drawing.Point(14, 62);
            this.tblDeclarationUcrCreation.Name = "tblDeclarationUcrCreation";
            this.tblDeclarationUcrCreation.RowCount = 2;
            this.tblDeclarationUcrCreation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tblDeclarationUcrCreation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tblDeclarationUcrCreation.Size = new System.Drawing.Size(445, 108);
            this.tblDeclarationUcrCreation.TabIndex = 4;
            // 
            // txtReference
            // 
            this.txtReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblDeclarationUcrCreation.SetColumnSpan(this.txtReference, 3);
            this.txtReference.EditMask = @"[A-Z0-9]{1,19}";
            this.txtReference.Location = new System.Drawing.Point(101, 3);
            this.txtReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtReference.Name = "txtReference";
            this.txtReference.Properties.Mask.EditMask = "[A-Z0-9]{1,19}";
            this.txtReference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtReference.Properties.Mask.ShowPlaceHolders = false;
            this.txtReference.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtReference.SelectAllOnEnter = true;
            this.txtReference.ShowPlaceHolders = false;
            this.txtReference.Size = new System.Drawing.Size(341, 20);
            this.txtReference.TabIndex = 41;
            this.txtReference.TextBehavior.CueBannerText = null;
            this.txtReference.TextBehavior.SelectAllOnEnter = true;
            this.txtReference.UseMaskAsDisplayFormat = true;
            // 
            // rgDeclarationUcrCreationMode
            // 
            this.tblDeclarationUcrCreation.SetColumnSpan(this.rgDeclarationUcrCreationMode, 3);
            this.rgDeclarationUcrCreationMode.EditValue = "rgItemReference";
            this.rgDeclarationUcrCreationMode.Location = new System.Drawing.Point(101, 30);
            this.rgDeclarationUcrCreationMode.Name = "rgDeclarationUcrCreationMode";
            this.rgDeclarationUcrCreationMode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgDeclarationUcrCreationMode.Properties.Appearance.Options.UseBackColor = true;
            this.rgDeclarationUcrCreationMode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgDeclarationUcrCreationMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("rgItemReference", "Consignor\'s Reference"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("rgItemUseReferenceFromBox07", "Use reference from box 07"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("rgItemUseDeclarantsEoriNumber", "Use declarant\'s EORI number instead")});
            this.rgDeclarationUcrCreationMode.Size = new System.Drawing.Size(210, 68);
            this.rgDeclarationUcrCreationMode.TabIndex = 48;
            this.rgDeclarationUcrCreationMode.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
            // 
            // lblReference
            // 
            this.lblReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblReference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblReference.Location = new System.Drawing.Point(32, 7);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(63, 13);
            this.lblReference.TabIndex = 49;
            this.lblReference.Text = "Reference";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(384, 176);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(303, 176);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.OnOkButtonClick);
            // 
            // CdsDeclarationUcrCreationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tblDeclarationUcrCreation);
            this.Controls.Add(this.dtbDeclarationUcrCreation);
            this.Name = "CdsDeclarationUcrCreationView";
            this.Size = new System.Drawing.Size(473, 207);
            this.tblDeclarationUcrCreation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgDeclarationUcrCreationMode.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbDeclarationUcrCreation;
        private System.Windows.Forms.TableLayoutPanel tblDeclarationUcrCreation;
        internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtReference;
        private DevExpress.XtraEditors.RadioGroup rgDeclarationUcrCreationMode;
        private DevExpress.XtraEditors.LabelControl lblReference;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
    }
}
