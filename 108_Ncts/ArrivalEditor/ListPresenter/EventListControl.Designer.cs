namespace CYRETIX.Sequoia.Client.Ncts.ArrivalEditor.ListPresenter
{
	partial class EventListControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.PanelControl pnlItemIndicator;
		private DevExpress.XtraEditors.LabelControl lblItemCount;
		private DevExpress.XtraEditors.TextEdit txtJumpToItem;
		private DevExpress.XtraEditors.LabelControl lblItem;
		private System.Windows.Forms.Panel pnlHost;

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
			this.pnlItemIndicator = new DevExpress.XtraEditors.PanelControl();
			this.lblItemCount = new DevExpress.XtraEditors.LabelControl();
			this.txtJumpToItem = new DevExpress.XtraEditors.TextEdit();
			this.lblItem = new DevExpress.XtraEditors.LabelControl();
			this.pnlHost = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.pnlItemIndicator)).BeginInit();
			this.pnlItemIndicator.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtJumpToItem.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlItemIndicator
			// 
			this.pnlItemIndicator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlItemIndicator.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pnlItemIndicator.Appearance.Options.UseBackColor = true;
			this.pnlItemIndicator.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
			this.pnlItemIndicator.Controls.Add(this.lblItemCount);
			this.pnlItemIndicator.Controls.Add(this.txtJumpToItem);
			this.pnlItemIndicator.Controls.Add(this.lblItem);
			this.pnlItemIndicator.Location = new System.Drawing.Point(525, 1);
			this.pnlItemIndicator.Name = "pnlItemIndicator";
			this.pnlItemIndicator.Size = new System.Drawing.Size(106, 22);
			this.pnlItemIndicator.TabIndex = 1;
			// 
			// lblItemCount
			// 
			this.lblItemCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblItemCount.Location = new System.Drawing.Point(66, 4);
			this.lblItemCount.Name = "lblItemCount";
			this.lblItemCount.Size = new System.Drawing.Size(29, 13);
			this.lblItemCount.TabIndex = 3;
			this.lblItemCount.Text = "of {X}";
			// 
			// txtJumpToItem
			// 
			this.txtJumpToItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtJumpToItem.Location = new System.Drawing.Point(39, 1);
			this.txtJumpToItem.Name = "txtJumpToItem";
			this.txtJumpToItem.Properties.Mask.EditMask = "[0-9][0-9]?";
			this.txtJumpToItem.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtJumpToItem.Properties.Mask.SaveLiteral = false;
			this.txtJumpToItem.Properties.Mask.ShowPlaceHolders = false;
			this.txtJumpToItem.Size = new System.Drawing.Size(25, 20);
			this.txtJumpToItem.TabIndex = 2;
			this.txtJumpToItem.EditValueChanged += new System.EventHandler(this.OnJumpToItemEditValueChanged);
			// 
			// lblItem
			// 
			this.lblItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblItem.Location = new System.Drawing.Point(8, 4);
			this.lblItem.Name = "lblItem";
			this.lblItem.Size = new System.Drawing.Size(28, 13);
			this.lblItem.TabIndex = 1;
			this.lblItem.Text = "Event";
			// 
			// pnlHost
			// 
			this.pnlHost.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlHost.Location = new System.Drawing.Point(0, 0);
			this.pnlHost.Name = "pnlHost";
			this.pnlHost.Size = new System.Drawing.Size(676, 150);
			this.pnlHost.TabIndex = 2;
			// 
			// EventListControl
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlItemIndicator);
			this.Controls.Add(this.pnlHost);
			this.Name = "EventListControl";
			this.Size = new System.Drawing.Size(676, 150);
			((System.ComponentModel.ISupportInitialize)(this.pnlItemIndicator)).EndInit();
			this.pnlItemIndicator.ResumeLayout(false);
			this.pnlItemIndicator.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtJumpToItem.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
