namespace CYRETIX.Sequoia.Client.Job.JobCreation.CreateNewJob
{
	partial class CreateNewJobPageView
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
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlImages = new DevExpress.XtraEditors.PanelControl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lstJobTypes = new CYRETIX.Sequoia.Controls.WinForms.HighlightedDetailListViewControl();
			this.imlJobTypeImages = new System.Windows.Forms.ImageList();
			this.lblJobReference = new DevExpress.XtraEditors.LabelControl();
			this.txtJobReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
			this.acvCustomer = new CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView();
			this.lblRelationships = new DevExpress.XtraEditors.LabelControl();
			this.rmpMasks = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
			this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
			this.rlcConsignorConsignee = new CYRETIX.Sequoia.Client.Job.JobCreation.RelationshipControl.RelationshipLookupControl();
			((System.ComponentModel.ISupportInitialize)(this.pnlImages)).BeginInit();
			this.pnlImages.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtJobReference.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlImages
			// 
			this.pnlImages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlImages.Appearance.BackColor = System.Drawing.Color.White;
			this.pnlImages.Appearance.Options.UseBackColor = true;
			this.pnlImages.Controls.Add(this.panel1);
			this.pnlImages.Location = new System.Drawing.Point(16, 7);
			this.pnlImages.Name = "pnlImages";
			this.pnlImages.Size = new System.Drawing.Size(532, 81);
			this.pnlImages.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lstJobTypes);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(2, 2);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(528, 77);
			this.panel1.TabIndex = 0;
			// 
			// lstJobTypes
			// 
			this.lstJobTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lstJobTypes.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lstJobTypes.FullRowSelect = true;
			this.lstJobTypes.HideSelection = false;
			this.lstJobTypes.LargeImageList = this.imlJobTypeImages;
			this.lstJobTypes.Location = new System.Drawing.Point(2, 13);
			this.lstJobTypes.MultiSelect = false;
			this.lstJobTypes.Name = "lstJobTypes";
			this.lstJobTypes.OwnerDraw = true;
			this.lstJobTypes.Scrollable = false;
			this.lstJobTypes.Size = new System.Drawing.Size(528, 58);
			this.lstJobTypes.TabIndex = 0;
			this.lstJobTypes.UseCompatibleStateImageBehavior = false;
			this.lstJobTypes.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.OnListViewItemSelectionChanged);
			// 
			// imlJobTypeImages
			// 
			this.imlJobTypeImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.imlJobTypeImages.ImageSize = new System.Drawing.Size(32, 32);
			this.imlJobTypeImages.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lblJobReference
			// 
			this.lblJobReference.Location = new System.Drawing.Point(47, 100);
			this.lblJobReference.Name = "lblJobReference";
			this.lblJobReference.Size = new System.Drawing.Size(54, 13);
			this.lblJobReference.TabIndex = 1;
			this.lblJobReference.Text = "Reference:";
			// 
			// txtJobReference
			// 
			this.txtJobReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtJobReference.EditMask = "[\\-A-Z0-9\\(\\)]{1,18}";
			this.txtJobReference.Location = new System.Drawing.Point(110, 95);
			this.txtJobReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtJobReference.Name = "txtJobReference";
			this.txtJobReference.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
			this.txtJobReference.Properties.Appearance.Options.UseFont = true;
			this.txtJobReference.Properties.Mask.EditMask = "[\\-A-Z0-9\\(\\)]{1,18}";
			this.txtJobReference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.txtJobReference.Properties.Mask.ShowPlaceHolders = false;
			this.txtJobReference.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.rmpMasks.SetRegExMask(this.txtJobReference, "JobReference");
			this.txtJobReference.SelectAllOnEnter = true;
			this.txtJobReference.ShowPlaceHolders = false;
			this.txtJobReference.Size = new System.Drawing.Size(436, 26);
			this.txtJobReference.TabIndex = 2;
			this.txtJobReference.TextBehavior.CueBannerText = null;
			this.txtJobReference.TextBehavior.SelectAllOnEnter = true;
			this.txtJobReference.UseMaskAsDisplayFormat = true;
			// 
			// acvCustomer
			// 
			this.acvCustomer.AddToCrmVisible = false;
			this.acvCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.acvCustomer.Location = new System.Drawing.Point(110, 131);
			this.acvCustomer.Name = "acvCustomer";
			this.acvCustomer.ReadOnly = false;
			this.acvCustomer.ShowPopupAfterAccountSearchedFailure = false;
			this.acvCustomer.Size = new System.Drawing.Size(436, 26);
			this.acvCustomer.TabIndex = 4;
			// 
			// lblRelationships
			// 
			this.lblRelationships.Location = new System.Drawing.Point(34, 175);
			this.lblRelationships.Name = "lblRelationships";
			this.lblRelationships.Size = new System.Drawing.Size(67, 13);
			this.lblRelationships.TabIndex = 5;
			this.lblRelationships.Text = "Relationships:";
			// 
			// lblCustomer
			// 
			this.lblCustomer.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
			this.lblCustomer.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
			this.lblCustomer.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblCustomer.Location = new System.Drawing.Point(51, 135);
			this.lblCustomer.Name = "lblCustomer";
			this.lblCustomer.Size = new System.Drawing.Size(50, 13);
			this.lblCustomer.TabIndex = 8;
			this.lblCustomer.Text = "Customer:";
			this.lblCustomer.Click += new System.EventHandler(this.OnCustomerLabelClick);
			// 
			// rlcConsignorConsignee
			// 
			this.rlcConsignorConsignee.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.rlcConsignorConsignee.Appearance.BackColor = System.Drawing.Color.White;
			this.rlcConsignorConsignee.Appearance.Options.UseBackColor = true;
			this.rlcConsignorConsignee.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.rlcConsignorConsignee.Location = new System.Drawing.Point(110, 168);
			this.rlcConsignorConsignee.Name = "rlcConsignorConsignee";
			this.rlcConsignorConsignee.Presenter = null;
			this.rlcConsignorConsignee.Size = new System.Drawing.Size(436, 26);
			this.rlcConsignorConsignee.TabIndex = 6;
			// 
			// CreateNewJobPageView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblCustomer);
			this.Controls.Add(this.lblRelationships);
			this.Controls.Add(this.rlcConsignorConsignee);
			this.Controls.Add(this.lblJobReference);
			this.Controls.Add(this.txtJobReference);
			this.Controls.Add(this.pnlImages);
			this.Controls.Add(this.acvCustomer);
			this.MinimumSize = new System.Drawing.Size(564, 202);
			this.Name = "CreateNewJobPageView";
			this.Size = new System.Drawing.Size(564, 202);
			((System.ComponentModel.ISupportInitialize)(this.pnlImages)).EndInit();
			this.pnlImages.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtJobReference.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevExpress.XtraEditors.PanelControl pnlImages;
		private CYRETIX.Sequoia.Controls.WinForms.HighlightedDetailListViewControl lstJobTypes;
		private DevExpress.XtraEditors.LabelControl lblJobReference;
		private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtJobReference;
		private CYRETIX.Sequoia.Client.Job.JobCreation.RelationshipControl.RelationshipLookupControl rlcConsignorConsignee;
		private CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl.AccountEditView acvCustomer;
		private DevExpress.XtraEditors.LabelControl lblRelationships;
		private System.Windows.Forms.ImageList imlJobTypeImages;
		private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider rmpMasks;
		private DevExpress.XtraEditors.LabelControl lblCustomer;
		private System.Windows.Forms.Panel panel1;
	}
}
