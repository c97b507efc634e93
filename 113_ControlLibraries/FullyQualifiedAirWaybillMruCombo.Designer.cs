namespace CYRETIX.Sequoia.Controls.WinForms
{
    partial class FullyQualifiedAirWaybillMruCombo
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
            this.lblSplit = new System.Windows.Forms.Label();
            this.lblHouse = new System.Windows.Forms.Label();
            this.lblMaster = new System.Windows.Forms.Label();
            this.lblReceipt = new System.Windows.Forms.Label();
            this.lblShed = new System.Windows.Forms.Label();
            this.cboQueryMru = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtShed = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtMaster = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtSplit = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtHouse = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtAirport = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            ((System.ComponentModel.ISupportInitialize)(this.cboQueryMru.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaster.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSplit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAirport.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSplit
            // 
            this.lblSplit.AutoSize = true;
            this.lblSplit.BackColor = System.Drawing.Color.White;
            this.lblSplit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSplit.ForeColor = System.Drawing.Color.DarkGray;
            this.lblSplit.Location = new System.Drawing.Point(527, 6);
            this.lblSplit.Name = "lblSplit";
            this.lblSplit.Size = new System.Drawing.Size(27, 13);
            this.lblSplit.TabIndex = 9;
            this.lblSplit.Text = "Split";
            // 
            // lblHouse
            // 
            this.lblHouse.AutoSize = true;
            this.lblHouse.BackColor = System.Drawing.Color.White;
            this.lblHouse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHouse.ForeColor = System.Drawing.Color.DarkGray;
            this.lblHouse.Location = new System.Drawing.Point(392, 6);
            this.lblHouse.Name = "lblHouse";
            this.lblHouse.Size = new System.Drawing.Size(37, 13);
            this.lblHouse.TabIndex = 7;
            this.lblHouse.Text = "House";
            // 
            // lblMaster
            // 
            this.lblMaster.AutoSize = true;
            this.lblMaster.BackColor = System.Drawing.Color.White;
            this.lblMaster.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaster.ForeColor = System.Drawing.Color.DarkGray;
            this.lblMaster.Location = new System.Drawing.Point(229, 6);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new System.Drawing.Size(40, 13);
            this.lblMaster.TabIndex = 5;
            this.lblMaster.Text = "Master";
            // 
            // lblReceipt
            // 
            this.lblReceipt.AutoSize = true;
            this.lblReceipt.BackColor = System.Drawing.Color.White;
            this.lblReceipt.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReceipt.ForeColor = System.Drawing.Color.DarkGray;
            this.lblReceipt.Location = new System.Drawing.Point(88, 6);
            this.lblReceipt.Name = "lblReceipt";
            this.lblReceipt.Size = new System.Drawing.Size(92, 13);
            this.lblReceipt.TabIndex = 3;
            this.lblReceipt.Text = "Airport of Receipt";
            // 
            // lblShed
            // 
            this.lblShed.AutoSize = true;
            this.lblShed.BackColor = System.Drawing.Color.White;
            this.lblShed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShed.ForeColor = System.Drawing.Color.DarkGray;
            this.lblShed.Location = new System.Drawing.Point(8, 6);
            this.lblShed.Name = "lblShed";
            this.lblShed.Size = new System.Drawing.Size(31, 13);
            this.lblShed.TabIndex = 1;
            this.lblShed.Text = "Shed";
            // 
            // cboQueryMru
            // 
            this.cboQueryMru.Location = new System.Drawing.Point(0, 0);
            this.cboQueryMru.Name = "cboQueryMru";
            this.cboQueryMru.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboQueryMru.Properties.Appearance.Options.UseFont = true;
            this.cboQueryMru.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboQueryMru.Properties.CycleOnDblClick = false;
            this.cboQueryMru.Properties.HotTrackItems = false;
            this.cboQueryMru.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboQueryMru.Size = new System.Drawing.Size(610, 25);
            this.cboQueryMru.TabIndex = 0;
            this.cboQueryMru.TabStop = false;
            this.cboQueryMru.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.OnCboQueryMruCloseUp);
            this.cboQueryMru.TextChanged += new System.EventHandler(this.OnCboQueryMruTextChanged);
            // 
            // txtShed
            // 
            this.txtShed.EditMask = "[A-Z]{3}";
            this.txtShed.Location = new System.Drawing.Point(45, 3);
            this.txtShed.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            this.txtShed.Name = "txtShed";
            this.txtShed.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtShed.Properties.Appearance.Options.UseFont = true;
            this.txtShed.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtShed.Properties.Mask.EditMask = "[A-Z]{3}";
            this.txtShed.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            this.txtShed.Properties.Mask.SaveLiteral = false;
            this.txtShed.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtShed.Properties.MaxLength = 3;
            this.txtShed.SelectAllOnEnter = true;
            this.txtShed.ShowPlaceHolders = true;
            this.txtShed.Size = new System.Drawing.Size(41, 17);
            this.txtShed.TabIndex = 2;
            this.txtShed.TextBehavior.AutoTabEnabled = true;
            this.txtShed.TextBehavior.CueBannerText = null;
            this.txtShed.TextBehavior.SelectAllOnEnter = true;
            this.txtShed.UseMaskAsDisplayFormat = true;
            this.txtShed.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            this.txtShed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
            // 
            // txtMaster
            // 
            this.txtMaster.EditMask = "[A-Z0-9]{3}-[0-9]{8}";
            this.txtMaster.Location = new System.Drawing.Point(271, 3);
            this.txtMaster.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            this.txtMaster.Name = "txtMaster";
            this.txtMaster.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtMaster.Properties.Appearance.Options.UseFont = true;
            this.txtMaster.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtMaster.Properties.Mask.EditMask = "[A-Z0-9]{3}-[0-9]{8}";
            this.txtMaster.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            this.txtMaster.Properties.Mask.SaveLiteral = false;
            this.txtMaster.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtMaster.Properties.MaxLength = 12;
            this.txtMaster.SelectAllOnEnter = true;
            this.txtMaster.ShowPlaceHolders = true;
            this.txtMaster.Size = new System.Drawing.Size(123, 17);
            this.txtMaster.TabIndex = 6;
            this.txtMaster.TextBehavior.AutoTabEnabled = true;
            this.txtMaster.TextBehavior.CueBannerText = "";
            this.txtMaster.TextBehavior.SelectAllOnEnter = true;
            this.txtMaster.UseMaskAsDisplayFormat = true;
            this.txtMaster.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
            // 
            // txtSplit
            // 
            this.txtSplit.EditMask = "[0-9]{2}";
            this.txtSplit.Location = new System.Drawing.Point(556, 3);
            this.txtSplit.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            this.txtSplit.Name = "txtSplit";
            this.txtSplit.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtSplit.Properties.Appearance.Options.UseFont = true;
            this.txtSplit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtSplit.Properties.Mask.EditMask = "[0-9]{2}";
            this.txtSplit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            this.txtSplit.Properties.Mask.SaveLiteral = false;
            this.txtSplit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSplit.Properties.MaxLength = 2;
            this.txtSplit.SelectAllOnEnter = true;
            this.txtSplit.ShowPlaceHolders = true;
            this.txtSplit.Size = new System.Drawing.Size(29, 17);
            this.txtSplit.TabIndex = 10;
            this.txtSplit.TextBehavior.AutoTabEnabled = true;
            this.txtSplit.TextBehavior.CueBannerText = null;
            this.txtSplit.TextBehavior.SelectAllOnEnter = true;
            this.txtSplit.UseMaskAsDisplayFormat = true;
            this.txtSplit.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            this.txtSplit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
            // 
            // txtHouse
            // 
            this.txtHouse.EditMask = "[A-Z0-9]{8}";
            this.txtHouse.Location = new System.Drawing.Point(435, 3);
            this.txtHouse.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            this.txtHouse.Name = "txtHouse";
            this.txtHouse.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtHouse.Properties.Appearance.Options.UseFont = true;
            this.txtHouse.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtHouse.Properties.Mask.EditMask = "[A-Z0-9]{8}";
            this.txtHouse.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            this.txtHouse.Properties.Mask.SaveLiteral = false;
            this.txtHouse.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHouse.Properties.MaxLength = 8;
            this.txtHouse.SelectAllOnEnter = true;
            this.txtHouse.ShowPlaceHolders = true;
            this.txtHouse.Size = new System.Drawing.Size(96, 17);
            this.txtHouse.TabIndex = 8;
            this.txtHouse.TextBehavior.AutoTabEnabled = true;
            this.txtHouse.TextBehavior.CueBannerText = null;
            this.txtHouse.TextBehavior.SelectAllOnEnter = true;
            this.txtHouse.UseMaskAsDisplayFormat = true;
            this.txtHouse.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            this.txtHouse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
            // 
            // txtAirport
            // 
            this.txtAirport.EditMask = "[A-Z]{3}";
            this.txtAirport.Location = new System.Drawing.Point(184, 3);
            this.txtAirport.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            this.txtAirport.Name = "txtAirport";
            this.txtAirport.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.txtAirport.Properties.Appearance.Options.UseFont = true;
            this.txtAirport.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtAirport.Properties.Mask.EditMask = "[A-Z]{3}";
            this.txtAirport.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            this.txtAirport.Properties.Mask.SaveLiteral = false;
            this.txtAirport.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAirport.Properties.MaxLength = 3;
            this.txtAirport.SelectAllOnEnter = true;
            this.txtAirport.ShowPlaceHolders = true;
            this.txtAirport.Size = new System.Drawing.Size(41, 17);
            this.txtAirport.TabIndex = 4;
            this.txtAirport.TextBehavior.AutoTabEnabled = true;
            this.txtAirport.TextBehavior.CueBannerText = null;
            this.txtAirport.TextBehavior.SelectAllOnEnter = true;
            this.txtAirport.UseMaskAsDisplayFormat = true;
            this.txtAirport.TextChanged += new System.EventHandler(this.TextBoxTextChanged);
            this.txtAirport.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxKeyPress);
            // 
            // FullyQualifiedAirWaybillMruCombo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtShed);
            this.Controls.Add(this.txtMaster);
            this.Controls.Add(this.txtSplit);
            this.Controls.Add(this.lblSplit);
            this.Controls.Add(this.txtHouse);
            this.Controls.Add(this.lblHouse);
            this.Controls.Add(this.lblMaster);
            this.Controls.Add(this.txtAirport);
            this.Controls.Add(this.lblReceipt);
            this.Controls.Add(this.lblShed);
            this.Controls.Add(this.cboQueryMru);
            this.Name = "FullyQualifiedAirWaybillMruCombo";
            this.Size = new System.Drawing.Size(610, 25);
            ((System.ComponentModel.ISupportInitialize)(this.cboQueryMru.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtShed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaster.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSplit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAirport.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.ComboBoxEdit cboQueryMru;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSplit;
        private System.Windows.Forms.Label lblSplit;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtHouse;
        private System.Windows.Forms.Label lblHouse;
        private System.Windows.Forms.Label lblMaster;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtAirport;
        private System.Windows.Forms.Label lblReceipt;
        private System.Windows.Forms.Label lblShed;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMaster;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtShed;
    }
}
