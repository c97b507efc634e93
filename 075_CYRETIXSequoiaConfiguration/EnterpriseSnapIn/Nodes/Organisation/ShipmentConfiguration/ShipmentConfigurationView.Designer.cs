namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.ShipmentConfiguration
{
	partial class ShipmentConfigurationView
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShipmentConfigurationView));
            this.grpDefinedCriteria = new System.Windows.Forms.GroupBox();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.chkAutoGenerateHouseReference = new System.Windows.Forms.CheckBox();
            this.lblJobRefLength = new System.Windows.Forms.Label();
            this.lbltxtPaddingChar = new System.Windows.Forms.Label();
            this.rdgLengthOfJobRef = new DevExpress.XtraEditors.RadioGroup();
            this.rdoEightCharhouseAwb = new System.Windows.Forms.RadioButton();
            this.rdoTwelveCharhouseAwb = new System.Windows.Forms.RadioButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.txtPaddingCharacter = new DevExpress.XtraEditors.TextEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.grpDefinedCriteria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgLengthOfJobRef.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaddingCharacter.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpDefinedCriteria
            // 
            this.grpDefinedCriteria.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDefinedCriteria.Controls.Add(this.lblInstructions);
            this.grpDefinedCriteria.ForeColor = System.Drawing.Color.RoyalBlue;
            this.grpDefinedCriteria.Location = new System.Drawing.Point(8, 46);
            this.grpDefinedCriteria.Name = "grpDefinedCriteria";
            this.grpDefinedCriteria.Size = new System.Drawing.Size(466, 217);
            this.grpDefinedCriteria.TabIndex = 0;
            this.grpDefinedCriteria.TabStop = false;
            this.grpDefinedCriteria.Text = "Defined Criteria";
            // 
            // lblInstructions
            // 
            this.lblInstructions.AutoSize = true;
            this.lblInstructions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInstructions.Location = new System.Drawing.Point(13, 20);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(332, 169);
            this.lblInstructions.TabIndex = 0;
            this.lblInstructions.Text = resources.GetString("lblInstructions.Text");
            // 
            // chkAutoGenerateHouseReference
            // 
            this.chkAutoGenerateHouseReference.AutoSize = true;
            this.chkAutoGenerateHouseReference.Location = new System.Drawing.Point(8, 280);
            this.chkAutoGenerateHouseReference.Name = "chkAutoGenerateHouseReference";
            this.chkAutoGenerateHouseReference.Size = new System.Drawing.Size(265, 17);
            this.chkAutoGenerateHouseReference.TabIndex = 1;
            this.chkAutoGenerateHouseReference.Text = "Automatically generate house Air Waybill reference";
            this.chkAutoGenerateHouseReference.UseVisualStyleBackColor = true;
            this.chkAutoGenerateHouseReference.CheckedChanged += new System.EventHandler(this.ToggleGenerateHouseReference);
            // 
            // lblJobRefLength
            // 
            this.lblJobRefLength.AutoSize = true;
            this.lblJobRefLength.Location = new System.Drawing.Point(8, 300);
            this.lblJobRefLength.Name = "lblJobRefLength";
            this.lblJobRefLength.Size = new System.Drawing.Size(125, 13);
            this.lblJobRefLength.TabIndex = 12;
            this.lblJobRefLength.Text = "Length of Job Reference";
            // 
            // lbltxtPaddingChar
            // 
            this.lbltxtPaddingChar.AutoSize = true;
            this.lbltxtPaddingChar.Location = new System.Drawing.Point(8, 382);
            this.lbltxtPaddingChar.Name = "lbltxtPaddingChar";
            this.lbltxtPaddingChar.Size = new System.Drawing.Size(98, 13);
            this.lbltxtPaddingChar.TabIndex = 16;
            this.lbltxtPaddingChar.Text = "Padding Character:";
            // 
            // rdgLengthOfJobRef
            // 
            this.rdgLengthOfJobRef.EditValue = "";
            this.rdgLengthOfJobRef.Location = new System.Drawing.Point(8, 316);
            this.rdgLengthOfJobRef.Name = "rdgLengthOfJobRef";
            this.rdgLengthOfJobRef.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.rdgLengthOfJobRef.Properties.Appearance.Options.UseBackColor = true;
            this.rdgLengthOfJobRef.Size = new System.Drawing.Size(155, 51);
            this.rdgLengthOfJobRef.TabIndex = 17;
            // 
            // rdoEightCharhouseAwb
            // 
            this.rdoEightCharhouseAwb.AutoSize = true;
            this.rdoEightCharhouseAwb.Location = new System.Drawing.Point(12, 322);
            this.rdoEightCharhouseAwb.Name = "rdoEightCharhouseAwb";
            this.rdoEightCharhouseAwb.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.rdoEightCharhouseAwb.Size = new System.Drawing.Size(143, 17);
            this.rdoEightCharhouseAwb.TabIndex = 18;
            this.rdoEightCharhouseAwb.TabStop = true;
            this.rdoEightCharhouseAwb.Text = "8 Character house AWB";
            this.rdoEightCharhouseAwb.UseVisualStyleBackColor = true;
            this.rdoEightCharhouseAwb.CheckedChanged += new System.EventHandler(this.OnCharacterLengthChanged);
            // 
            // rdoTwelveCharhouseAwb
            // 
            this.rdoTwelveCharhouseAwb.AutoSize = true;
            this.rdoTwelveCharhouseAwb.Location = new System.Drawing.Point(12, 347);
            this.rdoTwelveCharhouseAwb.Name = "rdoTwelveCharhouseAwb";
            this.rdoTwelveCharhouseAwb.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.rdoTwelveCharhouseAwb.Size = new System.Drawing.Size(149, 17);
            this.rdoTwelveCharhouseAwb.TabIndex = 19;
            this.rdoTwelveCharhouseAwb.TabStop = true;
            this.rdoTwelveCharhouseAwb.Text = "12 Character house AWB";
            this.rdoTwelveCharhouseAwb.UseVisualStyleBackColor = true;
            this.rdoTwelveCharhouseAwb.CheckedChanged += new System.EventHandler(this.OnCharacterLengthChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // txtPaddingCharacter
            // 
            this.txtPaddingCharacter.Location = new System.Drawing.Point(106, 379);
            this.txtPaddingCharacter.Name = "txtPaddingCharacter";
            this.txtPaddingCharacter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtPaddingCharacter.Properties.Mask.EditMask = "[A-Z0-9]{1}";
            this.txtPaddingCharacter.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPaddingCharacter.Properties.Mask.ShowPlaceHolders = false;
            this.txtPaddingCharacter.Size = new System.Drawing.Size(27, 20);
            this.txtPaddingCharacter.TabIndex = 21;
            // 
            // btnSave
            // 
            this.btnSave.Image = global::CYRETIX.Sequoia.Configuration.Properties.Resources.imgSave;
            this.btnSave.Location = new System.Drawing.Point(12, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 22;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.BindCommandButtons);
            // 
            // ShipmentConfigurationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtPaddingCharacter);
            this.Controls.Add(this.rdoTwelveCharhouseAwb);
            this.Controls.Add(this.rdoEightCharhouseAwb);
            this.Controls.Add(this.rdgLengthOfJobRef);
            this.Controls.Add(this.lbltxtPaddingChar);
            this.Controls.Add(this.lblJobRefLength);
            this.Controls.Add(this.chkAutoGenerateHouseReference);
            this.Controls.Add(this.grpDefinedCriteria);
            this.Name = "ShipmentConfigurationView";
            this.Padding = new System.Windows.Forms.Padding(8, 8, 8, 8);
            this.Size = new System.Drawing.Size(488, 411);
            this.grpDefinedCriteria.ResumeLayout(false);
            this.grpDefinedCriteria.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdgLengthOfJobRef.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaddingCharacter.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.GroupBox grpDefinedCriteria;
		private System.Windows.Forms.Label lblInstructions;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private System.Windows.Forms.CheckBox chkAutoGenerateHouseReference;
		private System.Windows.Forms.Label lblJobRefLength;
		private System.Windows.Forms.Label lbltxtPaddingChar;
        private DevExpress.XtraEditors.RadioGroup rdgLengthOfJobRef;
		private System.Windows.Forms.RadioButton rdoEightCharhouseAwb;
		private System.Windows.Forms.RadioButton rdoTwelveCharhouseAwb;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private DevExpress.XtraEditors.TextEdit txtPaddingCharacter;
		private DevExpress.XtraEditors.SimpleButton btnSave;


	}
}
