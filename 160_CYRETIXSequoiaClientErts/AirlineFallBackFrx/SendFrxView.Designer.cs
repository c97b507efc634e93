namespace CYRETIX.Sequoia.Client.Erts.AirlineFallBackFrx
{
	partial class SendFrxView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dialogTitleBar1;
		private FensaFen.UI.WinForms.ControlBindingManager cbmSendFrx;
		private DevExpress.XtraEditors.SimpleButton btnOk;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private System.Windows.Forms.Panel pnlKeyInformation;
		private System.Windows.Forms.TableLayoutPanel tblHeader;
		private DevExpress.XtraEditors.LabelControl lblShed;
		private DevExpress.XtraEditors.LabelControl lblMaster;
		private System.Windows.Forms.MaskedTextBox txtHouse;
		private DevExpress.XtraEditors.LabelControl lblHouse;
		private DevExpress.XtraEditors.ComboBoxEdit lueShed;
		private System.Windows.Forms.MaskedTextBox txtMaster;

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
			this.btnOk = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.pnlKeyInformation = new System.Windows.Forms.Panel();
			this.tblHeader = new System.Windows.Forms.TableLayoutPanel();
			this.lblShed = new DevExpress.XtraEditors.LabelControl();
			this.lblMaster = new DevExpress.XtraEditors.LabelControl();
			this.txtHouse = new System.Windows.Forms.MaskedTextBox();
			this.lblHouse = new DevExpress.XtraEditors.LabelControl();
			this.lueShed = new DevExpress.XtraEditors.ComboBoxEdit();
			this.txtMaster = new System.Windows.Forms.MaskedTextBox();
			this.dialogTitleBar1 = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
			this.cbmSendFrx = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
			this.pnlKeyInformation.SuspendLayout();
			this.tblHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lueShed.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbmSendFrx)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Location = new System.Drawing.Point(357, 122);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 5;
			this.btnOk.Text = "&Send";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(438, 122);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "&Cancel";
			// 
			// pnlKeyInformation
			// 
			this.pnlKeyInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlKeyInformation.BackColor = System.Drawing.Color.White;
			this.pnlKeyInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlKeyInformation.Controls.Add(this.tblHeader);
			this.pnlKeyInformation.Location = new System.Drawing.Point(12, 57);
			this.pnlKeyInformation.Name = "pnlKeyInformation";
			this.pnlKeyInformation.Size = new System.Drawing.Size(506, 50);
			this.pnlKeyInformation.TabIndex = 7;
			// 
			// tblHeader
			// 
			this.tblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tblHeader.BackColor = System.Drawing.Color.Transparent;
			this.tblHeader.ColumnCount = 6;
			this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tblHeader.Controls.Add(this.lblShed, 0, 0);
			this.tblHeader.Controls.Add(this.lblMaster, 2, 0);
			this.tblHeader.Controls.Add(this.txtHouse, 5, 0);
			this.tblHeader.Controls.Add(this.lblHouse, 4, 0);
			this.tblHeader.Controls.Add(this.lueShed, 1, 0);
			this.tblHeader.Controls.Add(this.txtMaster, 3, 0);
			this.tblHeader.Location = new System.Drawing.Point(5, 8);
			this.tblHeader.Name = "tblHeader";
			this.tblHeader.RowCount = 1;
			this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblHeader.Size = new System.Drawing.Size(493, 32);
			this.tblHeader.TabIndex = 2;
			// 
			// lblShed
			// 
			this.lblShed.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblShed.Appearance.ForeColor = System.Drawing.Color.DimGray;
			this.lblShed.Appearance.Options.UseForeColor = true;
			this.lblShed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblShed.Location = new System.Drawing.Point(3, 9);
			this.lblShed.Name = "lblShed";
			this.lblShed.Size = new System.Drawing.Size(24, 13);
			this.lblShed.TabIndex = 0;
			this.lblShed.Text = "Shed";
			// 
			// lblMaster
			// 
			this.lblMaster.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblMaster.Appearance.ForeColor = System.Drawing.Color.DimGray;
			this.lblMaster.Appearance.Options.UseForeColor = true;
			this.lblMaster.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblMaster.Location = new System.Drawing.Point(147, 9);
			this.lblMaster.Name = "lblMaster";
			this.lblMaster.Size = new System.Drawing.Size(33, 13);
			this.lblMaster.TabIndex = 2;
			this.lblMaster.Text = "Master";
			// 
			// txtHouse
			// 
			this.txtHouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtHouse.BackColor = System.Drawing.Color.White;
			this.txtHouse.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtHouse.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtHouse.Location = new System.Drawing.Point(352, 6);
			this.txtHouse.Mask = ">AAAAAAAA";
			this.txtHouse.Name = "txtHouse";
			this.txtHouse.Size = new System.Drawing.Size(138, 19);
			this.txtHouse.TabIndex = 5;
			this.txtHouse.Text = "WWWWWWWW";
			// 
			// lblHouse
			// 
			this.lblHouse.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblHouse.Appearance.ForeColor = System.Drawing.Color.DimGray;
			this.lblHouse.Appearance.Options.UseForeColor = true;
			this.lblHouse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblHouse.Location = new System.Drawing.Point(316, 9);
			this.lblHouse.Name = "lblHouse";
			this.lblHouse.Size = new System.Drawing.Size(30, 13);
			this.lblHouse.TabIndex = 4;
			this.lblHouse.Text = "House";
			// 
			// lueShed
			// 
			this.lueShed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lueShed.Location = new System.Drawing.Point(33, 4);
			this.lueShed.Name = "lueShed";
			this.lueShed.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lueShed.Properties.Appearance.Options.UseFont = true;
			this.lueShed.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
			this.lueShed.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			this.lueShed.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lueShed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lueShed.Properties.NullText = "[EditValue is null]";
			this.lueShed.Properties.PopupSizeable = true;
			this.lueShed.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.lueShed.Size = new System.Drawing.Size(108, 24);
			this.lueShed.TabIndex = 1;
			// 
			// txtMaster
			// 
			this.txtMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtMaster.BackColor = System.Drawing.Color.White;
			this.txtMaster.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtMaster.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMaster.Location = new System.Drawing.Point(186, 6);
			this.txtMaster.Mask = ">AAA-00000000";
			this.txtMaster.Name = "txtMaster";
			this.txtMaster.ResetOnSpace = false;
			this.txtMaster.Size = new System.Drawing.Size(124, 19);
			this.txtMaster.TabIndex = 3;
			this.txtMaster.Text = "WWW12345678";
			// 
			// dialogTitleBar1
			// 
			this.dialogTitleBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.dialogTitleBar1.Description = "Send a messages to delete a consigmnet on CCSUK that is not in your system but be" +
				"longs to you";
			this.dialogTitleBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.dialogTitleBar1.Font = new System.Drawing.Font("Tahoma", 11.25F);
			this.dialogTitleBar1.Location = new System.Drawing.Point(0, 0);
			this.dialogTitleBar1.Margin = new System.Windows.Forms.Padding(4);
			this.dialogTitleBar1.Name = "dialogTitleBar1";
			this.dialogTitleBar1.Size = new System.Drawing.Size(527, 50);
			this.dialogTitleBar1.TabIndex = 0;
			this.dialogTitleBar1.TabStop = false;
			this.dialogTitleBar1.Title = "Airline Fallback Delete Consignment";
			// 
			// cbmSendFrx
			// 
			this.cbmSendFrx.BoundType = typeof(CYRETIX.Sequoia.Client.Erts.AirlineFallBackFrx.SendFrxViewObject);
			this.cbmSendFrx.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMaster, typeof(CYRETIX.Sequoia.Client.Erts.AirlineFallBackFrx.SendFrxViewObject), "AirWaybillMaster"));
			this.cbmSendFrx.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtHouse, typeof(CYRETIX.Sequoia.Client.Erts.AirlineFallBackFrx.SendFrxViewObject), "House"));
			// 
			// SendFrxView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlKeyInformation);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.dialogTitleBar1);
			this.Name = "SendFrxView";
			this.Size = new System.Drawing.Size(527, 158);
			this.pnlKeyInformation.ResumeLayout(false);
			this.tblHeader.ResumeLayout(false);
			this.tblHeader.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lueShed.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbmSendFrx)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
