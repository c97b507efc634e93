namespace CYRETIX.Sequoia.Client.Job.JobCreation.SupplementaryInformation
{
    partial class AgentInventoryJobSummaryView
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
            this.tblHeader = new System.Windows.Forms.TableLayoutPanel();
            this.txtShed = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblShed = new DevExpress.XtraEditors.LabelControl();
            this.txtSplit = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblMaster = new DevExpress.XtraEditors.LabelControl();
            this.lblSplit = new DevExpress.XtraEditors.LabelControl();
            this.txtMaster = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtHouse = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblHouse = new DevExpress.XtraEditors.LabelControl();
            this.cbmAgentInventory = new FensaFen.UI.WinForms.ControlBindingManager();
            this.tblHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSplit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaster.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmAgentInventory)).BeginInit();
            this.SuspendLayout();
            // 
            // tblHeader
            // 
            this.tblHeader.BackColor = System.Drawing.Color.Transparent;
            this.tblHeader.ColumnCount = 8;
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.tblHeader.Controls.Add(this.txtShed, 1, 0);
            this.tblHeader.Controls.Add(this.lblShed, 0, 0);
            this.tblHeader.Controls.Add(this.txtSplit, 7, 0);
            this.tblHeader.Controls.Add(this.lblMaster, 2, 0);
            this.tblHeader.Controls.Add(this.lblSplit, 6, 0);
            this.tblHeader.Controls.Add(this.txtMaster, 3, 0);
            this.tblHeader.Controls.Add(this.txtHouse, 5, 0);
            this.tblHeader.Controls.Add(this.lblHouse, 4, 0);
            this.tblHeader.Location = new System.Drawing.Point(0, 0);
            this.tblHeader.Name = "tblHeader";
            this.tblHeader.RowCount = 1;
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblHeader.Size = new System.Drawing.Size(495, 29);
            this.tblHeader.TabIndex = 1;
            // 
            // txtShed
            // 
            this.txtShed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtShed.EditMask = @"[a-zA-Z0-9 ]*";
            this.txtShed.Location = new System.Drawing.Point(43, 3);
            this.txtShed.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtShed.Name = "txtShed";
            this.txtShed.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtShed.Properties.Appearance.Options.UseFont = true;
            this.txtShed.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtShed.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtShed.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtShed.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtShed.Properties.Mask.EditMask = @"[a-zA-Z0-9 ]*";
            this.txtShed.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtShed.Properties.Mask.ShowPlaceHolders = false;
            this.txtShed.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtShed.Properties.MaxLength = 11;
            this.txtShed.SelectAllOnEnter = false;
            this.txtShed.ShowPlaceHolders = false;
            this.txtShed.Size = new System.Drawing.Size(81, 24);
            this.txtShed.TabIndex = 1;
            this.txtShed.UseMaskAsDisplayFormat = true;
            // 
            // lblShed
            // 
            this.lblShed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right)));
            this.lblShed.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblShed.Appearance.Options.UseForeColor = true;
            this.lblShed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblShed.Location = new System.Drawing.Point(13, 8);
            this.lblShed.Name = "lblShed";
            this.lblShed.Size = new System.Drawing.Size(24, 13);
            this.lblShed.TabIndex = 0;
            this.lblShed.Text = "Shed";
            // 
            // txtSplit
            // 
            this.txtSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSplit.EditMask = "[0-9]{2}";
            this.txtSplit.Location = new System.Drawing.Point(465, 3);
            this.txtSplit.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSplit.Name = "txtSplit";
            this.txtSplit.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSplit.Properties.Appearance.Options.UseFont = true;
            this.txtSplit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtSplit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtSplit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtSplit.Properties.Mask.EditMask = "[0-9]{2}";
            this.txtSplit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtSplit.Properties.Mask.ShowPlaceHolders = false;
            this.txtSplit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSplit.Properties.MaxLength = 2;
            this.txtSplit.SelectAllOnEnter = false;
            this.txtSplit.ShowPlaceHolders = false;
            this.txtSplit.Size = new System.Drawing.Size(27, 24);
            this.txtSplit.TabIndex = 7;
            this.txtSplit.UseMaskAsDisplayFormat = true;
            // 
            // lblMaster
            // 
            this.lblMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right)));
            this.lblMaster.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblMaster.Appearance.Options.UseForeColor = true;
            this.lblMaster.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMaster.Location = new System.Drawing.Point(131, 8);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new System.Drawing.Size(33, 13);
            this.lblMaster.TabIndex = 2;
            this.lblMaster.Text = "Master";
            // 
            // lblSplit
            // 
            this.lblSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right)));
            this.lblSplit.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblSplit.Appearance.Options.UseForeColor = true;
            this.lblSplit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblSplit.Location = new System.Drawing.Point(439, 8);
            this.lblSplit.Name = "lblSplit";
            this.lblSplit.Size = new System.Drawing.Size(20, 13);
            this.lblSplit.TabIndex = 6;
            this.lblSplit.Text = "Split";
            // 
            // txtMaster
            // 
            this.txtMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMaster.EditMask = "([A-Z0-9]{3}|[0-9]{3})-[0-9]{8}";
            this.txtMaster.Location = new System.Drawing.Point(170, 3);
            this.txtMaster.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMaster.Name = "txtMaster";
            this.txtMaster.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaster.Properties.Appearance.Options.UseFont = true;
            this.txtMaster.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtMaster.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtMaster.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtMaster.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMaster.Properties.Mask.EditMask = @"([A-Z0-9]{3}|[0-9]{3})-[0-9]{8}";
            this.txtMaster.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMaster.Properties.Mask.ShowPlaceHolders = false;
            this.txtMaster.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtMaster.Properties.MaxLength = 12;
            this.txtMaster.SelectAllOnEnter = false;
            this.txtMaster.ShowPlaceHolders = false;
            this.txtMaster.Size = new System.Drawing.Size(108, 24);
            this.txtMaster.TabIndex = 3;
            this.txtMaster.UseMaskAsDisplayFormat = true;
            // 
            // txtHouse
            // 
            this.txtHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHouse.EditMask = "[A-Za-z0-9]{8}";
            this.txtHouse.Location = new System.Drawing.Point(322, 3);
            this.txtHouse.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouse.Name = "txtHouse";
            this.txtHouse.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHouse.Properties.Appearance.Options.UseFont = true;
            this.txtHouse.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtHouse.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtHouse.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtHouse.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtHouse.Properties.Mask.EditMask = "[A-Za-z0-9]{8}";
            this.txtHouse.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtHouse.Properties.Mask.ShowPlaceHolders = false;
            this.txtHouse.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHouse.Properties.MaxLength = 8;
            this.txtHouse.SelectAllOnEnter = false;
            this.txtHouse.ShowPlaceHolders = false;
            this.txtHouse.Size = new System.Drawing.Size(108, 24);
            this.txtHouse.TabIndex = 5;
            this.txtHouse.UseMaskAsDisplayFormat = true;
            // 
            // lblHouse
            // 
            this.lblHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right)));
            this.lblHouse.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblHouse.Appearance.Options.UseForeColor = true;
            this.lblHouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblHouse.Location = new System.Drawing.Point(286, 8);
            this.lblHouse.Name = "lblHouse";
            this.lblHouse.Size = new System.Drawing.Size(30, 13);
            this.lblHouse.TabIndex = 4;
            this.lblHouse.Text = "House";
            // 
            // cbmAgentInventory
            // 
            this.cbmAgentInventory.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory);
            this.cbmAgentInventory.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtHouse, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "AirWaybillHouse", new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly)));
            this.cbmAgentInventory.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSplit, typeof(CYRETIX.Sequoia.BusinessObjectModel.AgentInventory), "AirWaybillSplitReference", new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly)));
            // 
            // AgentInventoryJobSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tblHeader);
            this.Name = "AgentInventoryJobSummaryView";
            this.Size = new System.Drawing.Size(495, 29);
            this.tblHeader.ResumeLayout(false);
            this.tblHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSplit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaster.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmAgentInventory)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblHeader;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtShed;
        private DevExpress.XtraEditors.LabelControl lblShed;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSplit;
        private DevExpress.XtraEditors.LabelControl lblMaster;
        private DevExpress.XtraEditors.LabelControl lblSplit;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMaster;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtHouse;
        private DevExpress.XtraEditors.LabelControl lblHouse;
        private FensaFen.UI.WinForms.ControlBindingManager cbmAgentInventory;
    }
}
