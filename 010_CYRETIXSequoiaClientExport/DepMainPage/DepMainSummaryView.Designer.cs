using CYRETIX.Sequoia.BusinessObjectModel;
namespace CYRETIX.Sequoia.Client.Export.DepMainPage
{
    partial class DepMainSummaryView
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
            this.cbmDepSummary = new FensaFen.UI.WinForms.ControlBindingManager();
            this.txtDepLocation = new System.Windows.Forms.TextBox();
            this.txtJobReference = new System.Windows.Forms.TextBox();
            this.txtArrivalDateTime = new System.Windows.Forms.TextBox();
            this.txtConsignmentStatus = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtIcs = new System.Windows.Forms.TextBox();
            this.txtSoe = new System.Windows.Forms.TextBox();
            this.txtCustomsStatus = new System.Windows.Forms.TextBox();
            this.bsBindingSource = new System.Windows.Forms.BindingSource();
            this.tlpDeclarationSummary = new System.Windows.Forms.TableLayoutPanel();
            this.lblStatusOfEntry = new System.Windows.Forms.Label();
            this.lblJobReference = new System.Windows.Forms.Label();
            this.lblDepLocation = new System.Windows.Forms.Label();
            this.lblIcsCode = new System.Windows.Forms.Label();
            this.lblCustomsStatusCode = new System.Windows.Forms.Label();
            this.lblArrivalDatetime = new System.Windows.Forms.Label();
            this.txtUcr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.txtDepType = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDepSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignmentStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBindingSource)).BeginInit();
            this.tlpDeclarationSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUcr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbmDepSummary
            // 
            this.cbmDepSummary.BoundType = typeof(CYRETIX.Sequoia.Client.Export.DepMainPage.DepListViewObject);
            this.cbmDepSummary.Descriptors.AddRange(new FensaFen.UI.WinForms.ControlBindingDescriptor[] {
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtDepLocation, typeof(CYRETIX.Sequoia.Client.Export.DepMainPage.DepListViewObject), "DepLocation"),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtJobReference, typeof(CYRETIX.Sequoia.Client.Export.DepMainPage.DepListViewObject), "JobReference"),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtArrivalDateTime, typeof(CYRETIX.Sequoia.Client.Export.DepMainPage.DepListViewObject), "ArrivalDateTime"),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtConsignmentStatus, typeof(CYRETIX.Sequoia.Client.Export.DepMainPage.DepListViewObject), "State"),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtIcs, typeof(CYRETIX.Sequoia.Client.Export.DepMainPage.DepListViewObject), "Ics"),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtSoe, typeof(CYRETIX.Sequoia.Client.Export.DepMainPage.DepListViewObject), "StatusOfEntry"),
            new FensaFen.UI.WinForms.ControlBindingDescriptor(this.txtCustomsStatus, typeof(CYRETIX.Sequoia.Client.Export.DepMainPage.DepListViewObject), "CustomsStatus")});
            // 
            // txtDepLocation
            // 
            this.txtDepLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDepLocation.BackColor = System.Drawing.Color.White;
            this.txtDepLocation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDepLocation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDepLocation.Location = new System.Drawing.Point(153, 6);
            this.txtDepLocation.Name = "txtDepLocation";
            this.txtDepLocation.Size = new System.Drawing.Size(336, 14);
            this.txtDepLocation.TabIndex = 1;
            // 
            // txtJobReference
            // 
            this.txtJobReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtJobReference.BackColor = System.Drawing.Color.White;
            this.txtJobReference.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtJobReference.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtJobReference.Location = new System.Drawing.Point(153, 33);
            this.txtJobReference.Name = "txtJobReference";
            this.txtJobReference.Size = new System.Drawing.Size(336, 14);
            this.txtJobReference.TabIndex = 3;
            // 
            // txtArrivalDateTime
            // 
            this.txtArrivalDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtArrivalDateTime.BackColor = System.Drawing.Color.White;
            this.txtArrivalDateTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtArrivalDateTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtArrivalDateTime.Location = new System.Drawing.Point(645, 60);
            this.txtArrivalDateTime.Name = "txtArrivalDateTime";
            this.txtArrivalDateTime.Size = new System.Drawing.Size(336, 14);
            this.txtArrivalDateTime.TabIndex = 12;
            // 
            // txtConsignmentStatus
            // 
            this.txtConsignmentStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationSummary.SetColumnSpan(this.txtConsignmentStatus, 2);
            this.txtConsignmentStatus.EditMask = "";
            this.txtConsignmentStatus.EditValue = "";
            this.txtConsignmentStatus.Location = new System.Drawing.Point(495, 3);
            this.txtConsignmentStatus.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.txtConsignmentStatus.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtConsignmentStatus.Name = "txtConsignmentStatus";
            this.txtConsignmentStatus.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtConsignmentStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.txtConsignmentStatus.Properties.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.txtConsignmentStatus.Properties.Appearance.Options.UseBackColor = true;
            this.txtConsignmentStatus.Properties.Appearance.Options.UseFont = true;
            this.txtConsignmentStatus.Properties.Appearance.Options.UseForeColor = true;
            this.txtConsignmentStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.txtConsignmentStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtConsignmentStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtConsignmentStatus.SelectAllOnEnter = true;
            this.txtConsignmentStatus.ShowPlaceHolders = true;
            this.txtConsignmentStatus.Size = new System.Drawing.Size(479, 21);
            this.txtConsignmentStatus.TabIndex = 8;
            this.txtConsignmentStatus.TextBehavior.CueBannerText = null;
            this.txtConsignmentStatus.TextBehavior.SelectAllOnEnter = true;
            this.txtConsignmentStatus.UseMaskAsDisplayFormat = false;
            // 
            // txtIcs
            // 
            this.txtIcs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIcs.BackColor = System.Drawing.Color.White;
            this.txtIcs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtIcs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIcs.Location = new System.Drawing.Point(153, 88);
            this.txtIcs.Name = "txtIcs";
            this.txtIcs.Size = new System.Drawing.Size(336, 14);
            this.txtIcs.TabIndex = 7;
            // 
            // txtSoe
            // 
            this.txtSoe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSoe.BackColor = System.Drawing.Color.White;
            this.txtSoe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSoe.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSoe.Location = new System.Drawing.Point(153, 60);
            this.txtSoe.Name = "txtSoe";
            this.txtSoe.Size = new System.Drawing.Size(336, 14);
            this.txtSoe.TabIndex = 5;
            // 
            // txtCustomsStatus
            // 
            this.txtCustomsStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCustomsStatus.BackColor = System.Drawing.Color.White;
            this.txtCustomsStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCustomsStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustomsStatus.Location = new System.Drawing.Point(645, 33);
            this.txtCustomsStatus.Name = "txtCustomsStatus";
            this.txtCustomsStatus.Size = new System.Drawing.Size(336, 14);
            this.txtCustomsStatus.TabIndex = 10;
            // 
            // bsBindingSource
            // 
            this.bsBindingSource.DataSource = typeof(CYRETIX.Sequoia.BusinessObjectModel.Declaration);
            // 
            // tlpDeclarationSummary
            // 
            this.tlpDeclarationSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationSummary.ColumnCount = 4;
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpDeclarationSummary.Controls.Add(this.txtConsignmentStatus, 2, 0);
            this.tlpDeclarationSummary.Controls.Add(this.lblStatusOfEntry, 0, 2);
            this.tlpDeclarationSummary.Controls.Add(this.lblJobReference, 0, 1);
            this.tlpDeclarationSummary.Controls.Add(this.lblDepLocation, 0, 0);
            this.tlpDeclarationSummary.Controls.Add(this.txtDepLocation, 1, 0);
            this.tlpDeclarationSummary.Controls.Add(this.txtJobReference, 1, 1);
            this.tlpDeclarationSummary.Controls.Add(this.txtSoe, 1, 2);
            this.tlpDeclarationSummary.Controls.Add(this.txtIcs, 1, 3);
            this.tlpDeclarationSummary.Controls.Add(this.lblIcsCode, 0, 3);
            this.tlpDeclarationSummary.Controls.Add(this.lblCustomsStatusCode, 2, 1);
            this.tlpDeclarationSummary.Controls.Add(this.lblArrivalDatetime, 2, 2);
            this.tlpDeclarationSummary.Controls.Add(this.txtCustomsStatus, 3, 1);
            this.tlpDeclarationSummary.Controls.Add(this.txtArrivalDateTime, 3, 2);
            this.tlpDeclarationSummary.Location = new System.Drawing.Point(3, 42);
            this.tlpDeclarationSummary.Name = "tlpDeclarationSummary";
            this.tlpDeclarationSummary.RowCount = 4;
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpDeclarationSummary.Size = new System.Drawing.Size(984, 110);
            this.tlpDeclarationSummary.TabIndex = 2;
            // 
            // lblStatusOfEntry
            // 
            this.lblStatusOfEntry.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatusOfEntry.AutoSize = true;
            this.lblStatusOfEntry.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblStatusOfEntry.Location = new System.Drawing.Point(115, 61);
            this.lblStatusOfEntry.Name = "lblStatusOfEntry";
            this.lblStatusOfEntry.Size = new System.Drawing.Size(32, 13);
            this.lblStatusOfEntry.TabIndex = 4;
            this.lblStatusOfEntry.Text = "SOE:";
            // 
            // lblJobReference
            // 
            this.lblJobReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblJobReference.AutoSize = true;
            this.lblJobReference.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblJobReference.Location = new System.Drawing.Point(67, 34);
            this.lblJobReference.Name = "lblJobReference";
            this.lblJobReference.Size = new System.Drawing.Size(80, 13);
            this.lblJobReference.TabIndex = 2;
            this.lblJobReference.Text = "Job Reference:";
            // 
            // lblDepLocation
            // 
            this.lblDepLocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDepLocation.AutoSize = true;
            this.lblDepLocation.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDepLocation.Location = new System.Drawing.Point(71, 7);
            this.lblDepLocation.Name = "lblDepLocation";
            this.lblDepLocation.Size = new System.Drawing.Size(76, 13);
            this.lblDepLocation.TabIndex = 0;
            this.lblDepLocation.Text = "DEP Location:";
            // 
            // lblIcsCode
            // 
            this.lblIcsCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblIcsCode.AutoSize = true;
            this.lblIcsCode.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblIcsCode.Location = new System.Drawing.Point(120, 89);
            this.lblIcsCode.Name = "lblIcsCode";
            this.lblIcsCode.Size = new System.Drawing.Size(27, 13);
            this.lblIcsCode.TabIndex = 6;
            this.lblIcsCode.Text = "ICS:";
            // 
            // lblCustomsStatusCode
            // 
            this.lblCustomsStatusCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCustomsStatusCode.AutoSize = true;
            this.lblCustomsStatusCode.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblCustomsStatusCode.Location = new System.Drawing.Point(556, 34);
            this.lblCustomsStatusCode.Name = "lblCustomsStatusCode";
            this.lblCustomsStatusCode.Size = new System.Drawing.Size(83, 13);
            this.lblCustomsStatusCode.TabIndex = 9;
            this.lblCustomsStatusCode.Text = "Customs Status:";
            // 
            // lblArrivalDatetime
            // 
            this.lblArrivalDatetime.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblArrivalDatetime.AutoSize = true;
            this.lblArrivalDatetime.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblArrivalDatetime.Location = new System.Drawing.Point(546, 61);
            this.lblArrivalDatetime.Name = "lblArrivalDatetime";
            this.lblArrivalDatetime.Size = new System.Drawing.Size(93, 13);
            this.lblArrivalDatetime.TabIndex = 11;
            this.lblArrivalDatetime.Text = "Arrival Date/Time:";
            // 
            // txtUcr
            // 
            this.txtUcr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUcr.EditMask = "";
            this.txtUcr.EditValue = "";
            this.txtUcr.Location = new System.Drawing.Point(3, 5);
            this.txtUcr.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtUcr.Name = "txtUcr";
            this.txtUcr.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtUcr.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUcr.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtUcr.Properties.Appearance.Options.UseBackColor = true;
            this.txtUcr.Properties.Appearance.Options.UseFont = true;
            this.txtUcr.Properties.Appearance.Options.UseForeColor = true;
            this.txtUcr.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtUcr.SelectAllOnEnter = true;
            this.txtUcr.ShowPlaceHolders = true;
            this.txtUcr.Size = new System.Drawing.Size(913, 28);
            this.txtUcr.TabIndex = 0;
            this.txtUcr.TextBehavior.CueBannerText = null;
            this.txtUcr.TextBehavior.SelectAllOnEnter = true;
            this.txtUcr.UseMaskAsDisplayFormat = false;
            // 
            // txtDepType
            // 
            this.txtDepType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtDepType.EditMask = "";
            this.txtDepType.EditValue = "DEP";
            this.txtDepType.Location = new System.Drawing.Point(922, 3);
            this.txtDepType.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.txtDepType.Name = "txtDepType";
            this.txtDepType.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txtDepType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            this.txtDepType.Properties.Appearance.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.txtDepType.Properties.Appearance.Options.UseBackColor = true;
            this.txtDepType.Properties.Appearance.Options.UseFont = true;
            this.txtDepType.Properties.Appearance.Options.UseForeColor = true;
            this.txtDepType.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDepType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDepType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtDepType.Properties.ReadOnly = true;
            this.txtDepType.SelectAllOnEnter = true;
            this.txtDepType.ShowPlaceHolders = true;
            this.txtDepType.Size = new System.Drawing.Size(62, 33);
            this.txtDepType.TabIndex = 1;
            this.txtDepType.TextBehavior.CueBannerText = null;
            this.txtDepType.TextBehavior.SelectAllOnEnter = true;
            this.txtDepType.UseMaskAsDisplayFormat = false;
            // 
            // DepMainSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.txtDepType);
            this.Controls.Add(this.txtUcr);
            this.Controls.Add(this.tlpDeclarationSummary);
            this.Name = "DepMainSummaryView";
            this.Size = new System.Drawing.Size(991, 162);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            ((System.ComponentModel.ISupportInitialize)(this.cbmDepSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtConsignmentStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBindingSource)).EndInit();
            this.tlpDeclarationSummary.ResumeLayout(false);
            this.tlpDeclarationSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUcr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDepType.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FensaFen.UI.WinForms.ControlBindingManager cbmDepSummary;
        private System.Windows.Forms.BindingSource bsBindingSource;
        private System.Windows.Forms.TableLayoutPanel tlpDeclarationSummary;
        private System.Windows.Forms.Label lblDepLocation;
        private System.Windows.Forms.TextBox txtDepLocation;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtUcr;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDepType;
        private System.Windows.Forms.Label lblStatusOfEntry;
        private System.Windows.Forms.Label lblJobReference;
        private System.Windows.Forms.TextBox txtJobReference;
        private System.Windows.Forms.TextBox txtSoe;
        private System.Windows.Forms.TextBox txtIcs;
        private System.Windows.Forms.Label lblIcsCode;
        private System.Windows.Forms.Label lblArrivalDatetime;
        private System.Windows.Forms.Label lblCustomsStatusCode;
        private System.Windows.Forms.TextBox txtCustomsStatus;
        private System.Windows.Forms.TextBox txtArrivalDateTime;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtConsignmentStatus;

        int IDepMainSummaryView.Height
        {
            get
            {
                return Height;
            }
            set
            {
                Height = value;
            }
        }
    }
}
