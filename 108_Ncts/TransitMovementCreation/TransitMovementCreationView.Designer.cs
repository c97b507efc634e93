namespace CYRETIX.Sequoia.Client.Ncts.TransitMovementCreation
{
    partial class TransitMovementCreationView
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransitMovementCreationView));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Arrival", 0);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Declaration", 1);
            this.dtbJobCreation = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreate = new DevExpress.XtraEditors.SimpleButton();
            this.lblReference = new DevExpress.XtraEditors.LabelControl();
            this.acvConsignor = new CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView();
            this.acvConsignee = new CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView();
            this.txtLrn = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.cbmNewMovement = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            this.regExMaskProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.imlMovementTypes = new System.Windows.Forms.ImageList(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lstMovementTypes = new CYRETIX.Sequoia.Controls.WinForms.HighlightedDetailListViewControl();
            this.lblConsignor = new DevExpress.XtraEditors.LabelControl();
            this.lblConsignee = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtLrn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmNewMovement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtbJobCreation
            // 
            this.dtbJobCreation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtbJobCreation.BackColor = System.Drawing.Color.FromArgb(102, 147, 207);
            this.dtbJobCreation.Description = "Create a new Transit Movement (Declaration and/or Arrival)";
            this.dtbJobCreation.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbJobCreation.Location = new System.Drawing.Point(0, 0);
            this.dtbJobCreation.Margin = new System.Windows.Forms.Padding(4);
            this.dtbJobCreation.Name = "dtbJobCreation";
            this.dtbJobCreation.Size = new System.Drawing.Size(477, 50);
            this.dtbJobCreation.TabIndex = 0;
            this.dtbJobCreation.TabStop = false;
            this.dtbJobCreation.Title = "New Transit Movement";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(382, 302);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            // 
            // btnCreate
            // 
            this.btnCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreate.Location = new System.Drawing.Point(300, 302);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(75, 23);
            this.btnCreate.TabIndex = 7;
            this.btnCreate.Text = "OK";
            this.btnCreate.Click += new System.EventHandler(this.OnBtnCreateClick);
            // 
            // lblReference
            // 
            this.lblReference.Location = new System.Drawing.Point(25, 165);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(84, 13);
            this.lblReference.TabIndex = 1;
            this.lblReference.Text = "Reference [LRN]:";
            // 
            // acvConsignor
            // 
            this.acvConsignor.AddToCrmVisible = false;
            this.acvConsignor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.acvConsignor.Location = new System.Drawing.Point(115, 211);
            this.acvConsignor.Name = "acvConsignor";
            this.acvConsignor.ReadOnly = false;
            this.acvConsignor.ShowPopupAfterAccountSearchedFailure = false;
            this.acvConsignor.Size = new System.Drawing.Size(342, 26);
            this.acvConsignor.TabIndex = 4;
            // 
            // acvConsignee
            // 
            this.acvConsignee.AddToCrmVisible = false;
            this.acvConsignee.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.acvConsignee.Location = new System.Drawing.Point(115, 243);
            this.acvConsignee.Name = "acvConsignee";
            this.acvConsignee.ReadOnly = false;
            this.acvConsignee.ShowPopupAfterAccountSearchedFailure = false;
            this.acvConsignee.Size = new System.Drawing.Size(342, 26);
            this.acvConsignee.TabIndex = 6;
            // 
            // txtLrn
            // 
            this.txtLrn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLrn.EditMask = "[A-Z0-9]{1,22}";
            this.txtLrn.Location = new System.Drawing.Point(115, 162);
            this.txtLrn.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtLrn.Name = "txtLrn";
            this.txtLrn.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLrn.Properties.Mask.EditMask = "[A-Z0-9]{1,22}";
            this.txtLrn.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtLrn.Properties.Mask.ShowPlaceHolders = false;
            this.txtLrn.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.txtLrn, "NctsMovementLrn");
            this.txtLrn.SelectAllOnEnter = false;
            this.txtLrn.ShowPlaceHolders = false;
            this.txtLrn.Size = new System.Drawing.Size(342, 20);
            this.txtLrn.TabIndex = 2;
            this.txtLrn.TextBehavior.CueBannerText = null;
            this.txtLrn.UseMaskAsDisplayFormat = true;
            // 
            // cbmNewMovement
            // 
            this.cbmNewMovement.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsMovement);
            this.cbmNewMovement.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtLrn, typeof(CYRETIX.Sequoia.BusinessObjectModel.NctsMovement), "LocalReference"));
            // 
            // imlMovementTypes
            // 
            this.imlMovementTypes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlMovementTypes.ImageStream")));
            this.imlMovementTypes.TransparentColor = System.Drawing.Color.Transparent;
            this.imlMovementTypes.Images.SetKeyName(0, "Arrival.png");
            this.imlMovementTypes.Images.SetKeyName(1, "Declaration.png");
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.lstMovementTypes);
            this.panelControl1.Location = new System.Drawing.Point(25, 67);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(431, 80);
            this.panelControl1.TabIndex = 10;
            // 
            // lstMovementTypes
            // 
            this.lstMovementTypes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstMovementTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMovementTypes.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstMovementTypes.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.lstMovementTypes.LargeImageList = this.imlMovementTypes;
            this.lstMovementTypes.Location = new System.Drawing.Point(2, 2);
            this.lstMovementTypes.MultiSelect = false;
            this.lstMovementTypes.Name = "lstMovementTypes";
            this.lstMovementTypes.OwnerDraw = true;
            this.lstMovementTypes.Size = new System.Drawing.Size(427, 76);
            this.lstMovementTypes.TabIndex = 10;
            this.lstMovementTypes.UseCompatibleStateImageBehavior = false;
            this.lstMovementTypes.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.OnItemSelectionChanged);
            // 
            // lblConsignor
            // 
            this.lblConsignor.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblConsignor.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblConsignor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConsignor.Location = new System.Drawing.Point(57, 213);
            this.lblConsignor.Name = "lblConsignor";
            this.lblConsignor.Size = new System.Drawing.Size(52, 13);
            this.lblConsignor.TabIndex = 11;
            this.lblConsignor.Text = "Consignor:";
            this.lblConsignor.Click += new System.EventHandler(this.OnConsignorLabelClick);
            // 
            // lblConsignee
            // 
            this.lblConsignee.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblConsignee.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblConsignee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConsignee.Location = new System.Drawing.Point(55, 243);
            this.lblConsignee.Name = "lblConsignee";
            this.lblConsignee.Size = new System.Drawing.Size(54, 13);
            this.lblConsignee.TabIndex = 12;
            this.lblConsignee.Text = "Consignee:";
            this.lblConsignee.Click += new System.EventHandler(this.OnConsigneeLabelClick);
            // 
            // TransitMovementCreationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblConsignee);
            this.Controls.Add(this.lblConsignor);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.txtLrn);
            this.Controls.Add(this.acvConsignee);
            this.Controls.Add(this.acvConsignor);
            this.Controls.Add(this.lblReference);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.dtbJobCreation);
            this.Name = "TransitMovementCreationView";
            this.Size = new System.Drawing.Size(477, 333);
            ((System.ComponentModel.ISupportInitialize)(this.txtLrn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmNewMovement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbJobCreation;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnCreate;
        private DevExpress.XtraEditors.LabelControl lblReference;
        private CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView acvConsignor;
        private CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView acvConsignee;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtLrn;
        private FensaFen.UI.WinForms.ControlBindingManager cbmNewMovement;
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExMaskProvider;
        private System.Windows.Forms.ImageList imlMovementTypes;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private CYRETIX.Sequoia.Controls.WinForms.HighlightedDetailListViewControl lstMovementTypes;
        private DevExpress.XtraEditors.LabelControl lblConsignor;
        private DevExpress.XtraEditors.LabelControl lblConsignee;
    }
}
