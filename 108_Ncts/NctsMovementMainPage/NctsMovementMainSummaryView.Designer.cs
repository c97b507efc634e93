namespace CYRETIX.Sequoia.Client.Ncts.NctsMovementMainPage
{
    partial class NctsMovementMainSummaryView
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
            FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.Optional);
            this.txtMrn = new DevExpress.XtraEditors.TextEdit();
            this.txtLrn = new DevExpress.XtraEditors.TextEdit();
            this.txtMovement = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.txtStatusDateTime = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblDispatch = new System.Windows.Forms.Label();
            this.lblDestination = new System.Windows.Forms.Label();
            this.lblWeight = new System.Windows.Forms.Label();
            this.lblVessel = new System.Windows.Forms.Label();
            this.lblConsignor = new System.Windows.Forms.Label();
            this.lblConsignee = new System.Windows.Forms.Label();
            this.txtExportCountry = new System.Windows.Forms.TextBox();
            this.txtDestination = new System.Windows.Forms.TextBox();
            this.txtTransportMode = new System.Windows.Forms.TextBox();
            this.txtTransportId = new System.Windows.Forms.TextBox();
            this.txtConsignor = new System.Windows.Forms.TextBox();
            this.txtConsignee = new System.Windows.Forms.TextBox();
            this.txtStatusSummary = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.cbmMovementSummary = new FensaFen.UI.WinForms.ControlBindingManager();
            this.tlpMovement = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.txtMrn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLrn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMovement.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatusDateTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatusSummary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmMovementSummary)).BeginInit();
            this.tlpMovement.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtMrn
            // 
            this.txtMrn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMrn.EditValue = "";
            this.txtMrn.Location = new System.Drawing.Point(339, 0);
            this.txtMrn.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.txtMrn.Name = "txtMrn";
            this.txtMrn.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtMrn.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMrn.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtMrn.Properties.Appearance.Options.UseBackColor = true;
            this.txtMrn.Properties.Appearance.Options.UseFont = true;
            this.txtMrn.Properties.Appearance.Options.UseForeColor = true;
            this.txtMrn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtMrn.Properties.ReadOnly = true;
            this.txtMrn.Size = new System.Drawing.Size(330, 28);
            this.txtMrn.TabIndex = 1;
            // 
            // txtLrn
            // 
            this.txtLrn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLrn.EditValue = "";
            this.txtLrn.Location = new System.Drawing.Point(3, 0);
            this.txtLrn.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.txtLrn.Name = "txtLrn";
            this.txtLrn.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtLrn.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLrn.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtLrn.Properties.Appearance.Options.UseBackColor = true;
            this.txtLrn.Properties.Appearance.Options.UseFont = true;
            this.txtLrn.Properties.Appearance.Options.UseForeColor = true;
            this.txtLrn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtLrn.Properties.ReadOnly = true;
            this.txtLrn.Size = new System.Drawing.Size(330, 28);
            this.txtLrn.TabIndex = 0;
            // 
            // txtMovement
            // 
            this.txtMovement.EditValue = "NCTS Movement";
            this.txtMovement.Location = new System.Drawing.Point(675, 0);
            this.txtMovement.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.txtMovement.Name = "txtMovement";
            this.txtMovement.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtMovement.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMovement.Properties.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.txtMovement.Properties.Appearance.Options.UseBackColor = true;
            this.txtMovement.Properties.Appearance.Options.UseFont = true;
            this.txtMovement.Properties.Appearance.Options.UseForeColor = true;
            this.txtMovement.Properties.Appearance.Options.UseTextOptions = true;
            this.txtMovement.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtMovement.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtMovement.Properties.ReadOnly = true;
            this.txtMovement.Size = new System.Drawing.Size(227, 33);
            this.txtMovement.TabIndex = 2;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 8;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Controls.Add(this.txtStatusDateTime, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblDispatch, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblDestination, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblWeight, 6, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblVessel, 6, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblConsignor, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblConsignee, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.txtExportCountry, 4, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtDestination, 4, 3);
            this.tableLayoutPanel2.Controls.Add(this.txtTransportMode, 7, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtTransportId, 7, 3);
            this.tableLayoutPanel2.Controls.Add(this.txtConsignor, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtConsignee, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.txtStatusSummary, 5, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(11, 42);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(922, 108);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // txtStatusDateTime
            // 
            this.txtStatusDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.SetColumnSpan(this.txtStatusDateTime, 3);
            this.txtStatusDateTime.EditMask = "";
            this.txtStatusDateTime.Location = new System.Drawing.Point(632, 30);
            this.txtStatusDateTime.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.txtStatusDateTime.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtStatusDateTime.Name = "txtStatusDateTime";
            this.txtStatusDateTime.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtStatusDateTime.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.txtStatusDateTime.Properties.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.txtStatusDateTime.Properties.Appearance.Options.UseBackColor = true;
            this.txtStatusDateTime.Properties.Appearance.Options.UseFont = true;
            this.txtStatusDateTime.Properties.Appearance.Options.UseForeColor = true;
            this.txtStatusDateTime.Properties.Appearance.Options.UseTextOptions = true;
            this.txtStatusDateTime.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtStatusDateTime.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtStatusDateTime.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.txtStatusDateTime.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtStatusDateTime.SelectAllOnEnter = false;
            this.txtStatusDateTime.ShowPlaceHolders = true;
            this.txtStatusDateTime.Size = new System.Drawing.Size(265, 21);
            this.txtStatusDateTime.TabIndex = 1;
            this.txtStatusDateTime.TextBehavior.CueBannerText = null;
            this.txtStatusDateTime.UseMaskAsDisplayFormat = false;
            // 
            // lblDispatch
            // 
            this.lblDispatch.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDispatch.AutoSize = true;
            this.lblDispatch.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDispatch.Location = new System.Drawing.Point(309, 61);
            this.lblDispatch.Name = "lblDispatch";
            this.lblDispatch.Size = new System.Drawing.Size(135, 13);
            this.lblDispatch.TabIndex = 6;
            this.lblDispatch.Text = "Country of dispatch/export:";
            this.lblDispatch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDestination
            // 
            this.lblDestination.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDestination.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDestination.Location = new System.Drawing.Point(306, 86);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(138, 16);
            this.lblDestination.TabIndex = 8;
            this.lblDestination.Text = "Country of destination:";
            this.lblDestination.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWeight
            // 
            this.lblWeight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWeight.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblWeight.Location = new System.Drawing.Point(642, 59);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(94, 16);
            this.lblWeight.TabIndex = 10;
            this.lblWeight.Text = "Transport Mode:";
            this.lblWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVessel
            // 
            this.lblVessel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVessel.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblVessel.Location = new System.Drawing.Point(642, 86);
            this.lblVessel.Name = "lblVessel";
            this.lblVessel.Size = new System.Drawing.Size(94, 16);
            this.lblVessel.TabIndex = 12;
            this.lblVessel.Text = "Transport ID:";
            this.lblVessel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblConsignor
            // 
            this.lblConsignor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsignor.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblConsignor.Location = new System.Drawing.Point(3, 59);
            this.lblConsignor.Name = "lblConsignor";
            this.lblConsignor.Size = new System.Drawing.Size(79, 16);
            this.lblConsignor.TabIndex = 2;
            this.lblConsignor.Text = "Consignor:";
            this.lblConsignor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblConsignee
            // 
            this.lblConsignee.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConsignee.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblConsignee.Location = new System.Drawing.Point(3, 86);
            this.lblConsignee.Name = "lblConsignee";
            this.lblConsignee.Size = new System.Drawing.Size(79, 16);
            this.lblConsignee.TabIndex = 4;
            this.lblConsignee.Text = "Consignee:";
            this.lblConsignee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtExportCountry
            // 
            this.txtExportCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExportCountry.BackColor = System.Drawing.Color.White;
            this.txtExportCountry.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtExportCountry.Location = new System.Drawing.Point(447, 61);
            this.txtExportCountry.Margin = new System.Windows.Forms.Padding(0);
            this.txtExportCountry.Name = "txtExportCountry";
            this.txtExportCountry.Size = new System.Drawing.Size(182, 13);
            this.txtExportCountry.TabIndex = 7;
            // 
            // txtDestination
            // 
            this.txtDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDestination.BackColor = System.Drawing.Color.White;
            this.txtDestination.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDestination.Location = new System.Drawing.Point(447, 88);
            this.txtDestination.Margin = new System.Windows.Forms.Padding(0);
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Size = new System.Drawing.Size(182, 13);
            this.txtDestination.TabIndex = 9;
            // 
            // txtTransportMode
            // 
            this.txtTransportMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransportMode.BackColor = System.Drawing.Color.White;
            this.txtTransportMode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTransportMode.Location = new System.Drawing.Point(739, 61);
            this.txtTransportMode.Margin = new System.Windows.Forms.Padding(0);
            this.txtTransportMode.Name = "txtTransportMode";
            this.txtTransportMode.Size = new System.Drawing.Size(183, 13);
            this.txtTransportMode.TabIndex = 11;
            // 
            // txtTransportId
            // 
            this.txtTransportId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransportId.BackColor = System.Drawing.Color.White;
            this.txtTransportId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTransportId.Location = new System.Drawing.Point(739, 88);
            this.txtTransportId.Margin = new System.Windows.Forms.Padding(0);
            this.txtTransportId.Name = "txtTransportId";
            this.txtTransportId.Size = new System.Drawing.Size(183, 13);
            this.txtTransportId.TabIndex = 13;
            // 
            // txtConsignor
            // 
            this.txtConsignor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsignor.BackColor = System.Drawing.Color.White;
            this.txtConsignor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtConsignor.Location = new System.Drawing.Point(85, 61);
            this.txtConsignor.Margin = new System.Windows.Forms.Padding(0);
            this.txtConsignor.Name = "txtConsignor";
            this.txtConsignor.Size = new System.Drawing.Size(182, 13);
            this.txtConsignor.TabIndex = 3;
            // 
            // txtConsignee
            // 
            this.txtConsignee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsignee.BackColor = System.Drawing.Color.White;
            this.txtConsignee.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtConsignee.Location = new System.Drawing.Point(85, 88);
            this.txtConsignee.Margin = new System.Windows.Forms.Padding(0);
            this.txtConsignee.Name = "txtConsignee";
            this.txtConsignee.Size = new System.Drawing.Size(182, 13);
            this.txtConsignee.TabIndex = 5;
            // 
            // txtStatusSummary
            // 
            this.txtStatusSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.SetColumnSpan(this.txtStatusSummary, 3);
            this.txtStatusSummary.EditMask = "";
            this.txtStatusSummary.Location = new System.Drawing.Point(632, 3);
            this.txtStatusSummary.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.txtStatusSummary.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtStatusSummary.Name = "txtStatusSummary";
            this.txtStatusSummary.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtStatusSummary.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.txtStatusSummary.Properties.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.txtStatusSummary.Properties.Appearance.Options.UseBackColor = true;
            this.txtStatusSummary.Properties.Appearance.Options.UseFont = true;
            this.txtStatusSummary.Properties.Appearance.Options.UseForeColor = true;
            this.txtStatusSummary.Properties.Appearance.Options.UseTextOptions = true;
            this.txtStatusSummary.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtStatusSummary.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtStatusSummary.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtStatusSummary.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtStatusSummary.SelectAllOnEnter = false;
            this.txtStatusSummary.ShowPlaceHolders = true;
            this.txtStatusSummary.Size = new System.Drawing.Size(265, 21);
            this.txtStatusSummary.TabIndex = 0;
            this.txtStatusSummary.TextBehavior.CueBannerText = null;
            this.txtStatusSummary.UseMaskAsDisplayFormat = false;
            // 
            // cbmMovementSummary
            // 
            this.cbmMovementSummary.BoundType = typeof(NctsListViewObject);
            dateConverter1.FormatString = "g";
            this.cbmMovementSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtMrn, typeof(NctsListViewObject), "MovementReference"));
            this.cbmMovementSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtLrn, typeof(NctsListViewObject), "LocalReference"));
            this.cbmMovementSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtTransportId, typeof(NctsListViewObject), "TransportIdentity"));
            this.cbmMovementSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStatusSummary, typeof(NctsListViewObject), "Status"));
            this.cbmMovementSummary.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtStatusDateTime, typeof(NctsListViewObject), "StatusDateTime", dateConverter1));
            // 
            // tlpMovement
            // 
            this.tlpMovement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMovement.ColumnCount = 3;
            this.tlpMovement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMovement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMovement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tlpMovement.Controls.Add(this.txtMrn, 1, 0);
            this.tlpMovement.Controls.Add(this.txtLrn, 0, 0);
            this.tlpMovement.Controls.Add(this.txtMovement, 2, 0);
            this.tlpMovement.Location = new System.Drawing.Point(11, 4);
            this.tlpMovement.Name = "tlpMovement";
            this.tlpMovement.RowCount = 1;
            this.tlpMovement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMovement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMovement.Size = new System.Drawing.Size(922, 31);
            this.tlpMovement.TabIndex = 0;
            // 
            // NctsMovementMainSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMovement);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "NctsMovementMainSummaryView";
            this.Size = new System.Drawing.Size(944, 161);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            ((System.ComponentModel.ISupportInitialize)(this.txtMrn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLrn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMovement.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatusDateTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStatusSummary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmMovementSummary)).EndInit();
            this.tlpMovement.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit txtMrn;
        private DevExpress.XtraEditors.TextEdit txtLrn;
        private DevExpress.XtraEditors.TextEdit txtMovement;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblDispatch;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.Label lblVessel;
        private System.Windows.Forms.Label lblConsignor;
        private System.Windows.Forms.Label lblConsignee;
        private System.Windows.Forms.TextBox txtExportCountry;
        private System.Windows.Forms.TextBox txtDestination;
        private System.Windows.Forms.TextBox txtTransportMode;
        private System.Windows.Forms.TextBox txtTransportId;
        private System.Windows.Forms.TextBox txtConsignor;
        private System.Windows.Forms.TextBox txtConsignee;
        private FensaFen.UI.WinForms.ControlBindingManager cbmMovementSummary;
        private System.Windows.Forms.TableLayoutPanel tlpMovement;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStatusSummary;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtStatusDateTime;
    }
}
