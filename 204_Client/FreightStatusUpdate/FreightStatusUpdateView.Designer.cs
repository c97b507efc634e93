namespace CYRETIX.Sequoia.Client.Transportation.FreightStatusUpdate {
	partial class FreightStatusUpdateView {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.tlpSummary = new System.Windows.Forms.TableLayoutPanel();
			this.lblCodeCaption = new System.Windows.Forms.Label();
			this.lblUpdateDateTimeCaption = new System.Windows.Forms.Label();
			this.lblDescriptionCaption = new System.Windows.Forms.Label();
			this.lblSummaryPiecesCaption = new System.Windows.Forms.Label();
			this.lblSummaryWeightCaption = new System.Windows.Forms.Label();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.txtSummaryPieces = new System.Windows.Forms.TextBox();
			this.txtSummaryUpdateDateTime = new System.Windows.Forms.TextBox();
			this.txtSummaryWeight = new System.Windows.Forms.TextBox();
			this.memDescription = new DevExpress.XtraEditors.MemoEdit();
			this.cbmSummary = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.tlpSummary.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.memDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbmSummary)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
			this.splitContainer1.Panel2.Controls.Add(this.tlpSummary);
			this.splitContainer1.Size = new System.Drawing.Size(900, 200);
			this.splitContainer1.SplitterDistance = 140;
			this.splitContainer1.TabIndex = 2;
			// 
			// tlpSummary
			// 
			this.tlpSummary.BackColor = System.Drawing.Color.Transparent;
			this.tlpSummary.ColumnCount = 6;
			this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
			this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.tlpSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
			this.tlpSummary.Controls.Add(this.lblCodeCaption, 0, 0);
			this.tlpSummary.Controls.Add(this.lblUpdateDateTimeCaption, 2, 0);
			this.tlpSummary.Controls.Add(this.lblDescriptionCaption, 4, 0);
			this.tlpSummary.Controls.Add(this.lblSummaryPiecesCaption, 0, 1);
			this.tlpSummary.Controls.Add(this.lblSummaryWeightCaption, 2, 1);
			this.tlpSummary.Controls.Add(this.txtCode, 1, 0);
			this.tlpSummary.Controls.Add(this.txtSummaryPieces, 1, 1);
			this.tlpSummary.Controls.Add(this.txtSummaryUpdateDateTime, 3, 0);
			this.tlpSummary.Controls.Add(this.txtSummaryWeight, 3, 1);
			this.tlpSummary.Controls.Add(this.memDescription, 5, 0);
			this.tlpSummary.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpSummary.Location = new System.Drawing.Point(0, 0);
			this.tlpSummary.Name = "tlpSummary";
			this.tlpSummary.RowCount = 3;
			this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tlpSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpSummary.Size = new System.Drawing.Size(900, 56);
			this.tlpSummary.TabIndex = 0;
			// 
			// lblCodeCaption
			// 
			this.lblCodeCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblCodeCaption.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblCodeCaption.Location = new System.Drawing.Point(3, 7);
			this.lblCodeCaption.Name = "lblCodeCaption";
			this.lblCodeCaption.Size = new System.Drawing.Size(74, 13);
			this.lblCodeCaption.TabIndex = 0;
			this.lblCodeCaption.Text = "Code:";
			this.lblCodeCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblUpdateDateTimeCaption
			// 
			this.lblUpdateDateTimeCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblUpdateDateTimeCaption.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblUpdateDateTimeCaption.Location = new System.Drawing.Point(176, 7);
			this.lblUpdateDateTimeCaption.Name = "lblUpdateDateTimeCaption";
			this.lblUpdateDateTimeCaption.Size = new System.Drawing.Size(114, 13);
			this.lblUpdateDateTimeCaption.TabIndex = 1;
			this.lblUpdateDateTimeCaption.Text = "Update Date/Time:";
			this.lblUpdateDateTimeCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDescriptionCaption
			// 
			this.lblDescriptionCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDescriptionCaption.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblDescriptionCaption.Location = new System.Drawing.Point(451, 7);
			this.lblDescriptionCaption.Name = "lblDescriptionCaption";
			this.lblDescriptionCaption.Size = new System.Drawing.Size(74, 13);
			this.lblDescriptionCaption.TabIndex = 2;
			this.lblDescriptionCaption.Text = "Description:";
			this.lblDescriptionCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblSummaryPiecesCaption
			// 
			this.lblSummaryPiecesCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSummaryPiecesCaption.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblSummaryPiecesCaption.Location = new System.Drawing.Point(3, 34);
			this.lblSummaryPiecesCaption.Name = "lblSummaryPiecesCaption";
			this.lblSummaryPiecesCaption.Size = new System.Drawing.Size(74, 13);
			this.lblSummaryPiecesCaption.TabIndex = 3;
			this.lblSummaryPiecesCaption.Text = "Pieces:";
			this.lblSummaryPiecesCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblSummaryWeightCaption
			// 
			this.lblSummaryWeightCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSummaryWeightCaption.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.lblSummaryWeightCaption.Location = new System.Drawing.Point(176, 34);
			this.lblSummaryWeightCaption.Name = "lblSummaryWeightCaption";
			this.lblSummaryWeightCaption.Size = new System.Drawing.Size(114, 13);
			this.lblSummaryWeightCaption.TabIndex = 4;
			this.lblSummaryWeightCaption.Text = "Weight:";
			this.lblSummaryWeightCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCode
			// 
			this.txtCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtCode.BackColor = System.Drawing.Color.White;
			this.txtCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtCode.Location = new System.Drawing.Point(83, 7);
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(87, 13);
			this.txtCode.TabIndex = 5;
			// 
			// txtSummaryPieces
			// 
			this.txtSummaryPieces.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSummaryPieces.BackColor = System.Drawing.Color.White;
			this.txtSummaryPieces.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtSummaryPieces.Location = new System.Drawing.Point(83, 34);
			this.txtSummaryPieces.Name = "txtSummaryPieces";
			this.txtSummaryPieces.Size = new System.Drawing.Size(87, 13);
			this.txtSummaryPieces.TabIndex = 6;
			// 
			// txtSummaryUpdateDateTime
			// 
			this.txtSummaryUpdateDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSummaryUpdateDateTime.BackColor = System.Drawing.Color.White;
			this.txtSummaryUpdateDateTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtSummaryUpdateDateTime.Location = new System.Drawing.Point(296, 7);
			this.txtSummaryUpdateDateTime.Name = "txtSummaryUpdateDateTime";
			this.txtSummaryUpdateDateTime.Size = new System.Drawing.Size(149, 13);
			this.txtSummaryUpdateDateTime.TabIndex = 7;
			// 
			// txtSummaryWeight
			// 
			this.txtSummaryWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSummaryWeight.BackColor = System.Drawing.Color.White;
			this.txtSummaryWeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtSummaryWeight.Location = new System.Drawing.Point(296, 34);
			this.txtSummaryWeight.Name = "txtSummaryWeight";
			this.txtSummaryWeight.Size = new System.Drawing.Size(149, 13);
			this.txtSummaryWeight.TabIndex = 8;
			// 
			// memDescription
			// 
			this.memDescription.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.memDescription.Location = new System.Drawing.Point(531, 3);
			this.memDescription.Name = "memDescription";
			this.memDescription.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.memDescription.Properties.Appearance.Options.UseBackColor = true;
			this.memDescription.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.tlpSummary.SetRowSpan(this.memDescription, 3);
			this.memDescription.Size = new System.Drawing.Size(366, 50);
			this.memDescription.TabIndex = 9;
			// 
			// cbmSummary
			// 
			this.cbmSummary.BoundType = typeof(CYRETIX.Sequoia.Client.Transportation.FreightStatusUpdate.FreightStatusUpdateDetailViewObject);
			this.cbmSummary.Descriptors.AddRange(new FensaFen.UI.WinForms.ControlBindingDescriptor[] {
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCode, typeof(CYRETIX.Sequoia.Client.Transportation.FreightStatusUpdate.FreightStatusUpdateDetailViewObject), "Code", new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly)),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSummaryPieces, typeof(CYRETIX.Sequoia.Client.Transportation.FreightStatusUpdate.FreightStatusUpdateDetailViewObject), "Pieces", new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly)),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSummaryUpdateDateTime, typeof(CYRETIX.Sequoia.Client.Transportation.FreightStatusUpdate.FreightStatusUpdateDetailViewObject), "UpdateTime", new FensaFen.UI.DateConverter(FensaFen.UI.Editability.ReadOnly) { FormatString = "g" }),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSummaryWeight, typeof(CYRETIX.Sequoia.Client.Transportation.FreightStatusUpdate.FreightStatusUpdateDetailViewObject), "Weight", new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly)),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.memDescription, typeof(CYRETIX.Sequoia.Client.Transportation.FreightStatusUpdate.FreightStatusUpdateDetailViewObject), "Description", new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.ReadOnly))});
			// 
			// FreightStatusUpdateView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Name = "FreightStatusUpdateView";
			this.Size = new System.Drawing.Size(900, 200);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.tlpSummary.ResumeLayout(false);
			this.tlpSummary.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.memDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbmSummary)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.TableLayoutPanel tlpSummary;
		private System.Windows.Forms.Label lblCodeCaption;
		private System.Windows.Forms.Label lblUpdateDateTimeCaption;
		private System.Windows.Forms.Label lblDescriptionCaption;
		private System.Windows.Forms.Label lblSummaryPiecesCaption;
		private System.Windows.Forms.Label lblSummaryWeightCaption;
		private FensaFen.UI.WinForms.ControlBindingManager cbmSummary;
		private System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.TextBox txtSummaryPieces;
		private System.Windows.Forms.TextBox txtSummaryUpdateDateTime;
		private System.Windows.Forms.TextBox txtSummaryWeight;
		private DevExpress.XtraEditors.MemoEdit memDescription;
		#endregion

	}
}
