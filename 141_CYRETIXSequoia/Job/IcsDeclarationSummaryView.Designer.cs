namespace CYRETIX.Sequoia.Client.Ics.Job
{
    partial class IcsDeclarationSummaryView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IcsDeclarationSummaryView));
            this.tlpDeclarationSummary = new System.Windows.Forms.TableLayoutPanel();
            this.dblLocalReferenceNumber = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblMovementReferenceNumber = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblLocalReferenceNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.dblDeclarationState = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.mnuContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnOpenDeclaration = new DevExpress.XtraBars.BarButtonItem();
            this.bmContextMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).BeginInit();
            this.tlpDeclarationSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblLocalReferenceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMovementReferenceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDeclarationState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmContextMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // pbTaskComplete
            // 
            this.pbTaskComplete.Location = new System.Drawing.Point(536, 24);
            this.pbTaskComplete.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // imlCompletedTaskImageList
            // 
            this.imlCompletedTaskImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlCompletedTaskImageList.ImageStream")));
            this.imlCompletedTaskImageList.Images.SetKeyName(0, "");
            this.imlCompletedTaskImageList.Images.SetKeyName(1, "");
            // 
            // tlpDeclarationSummary
            // 
            this.tlpDeclarationSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationSummary.ColumnCount = 6;
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.22628F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.88686F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.88686F));
            this.tlpDeclarationSummary.Controls.Add(this.dblLocalReferenceNumber, 3, 0);
            this.tlpDeclarationSummary.Controls.Add(this.dblMovementReferenceNumber, 1, 0);
            this.tlpDeclarationSummary.Controls.Add(this.labelControl3, 0, 0);
            this.tlpDeclarationSummary.Controls.Add(this.lblLocalReferenceNumber, 2, 0);
            this.tlpDeclarationSummary.Controls.Add(this.lblStatus, 0, 1);
            this.tlpDeclarationSummary.Controls.Add(this.dblDeclarationState, 1, 1);
            this.tlpDeclarationSummary.Location = new System.Drawing.Point(4, 25);
            this.tlpDeclarationSummary.Name = "tlpDeclarationSummary";
            this.tlpDeclarationSummary.RowCount = 2;
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.Size = new System.Drawing.Size(526, 47);
            this.tlpDeclarationSummary.TabIndex = 4;
            this.tlpDeclarationSummary.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // dblLocalReferenceNumber
            // 
            this.tlpDeclarationSummary.SetColumnSpan(this.dblLocalReferenceNumber, 3);
            this.dblLocalReferenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dblLocalReferenceNumber.Location = new System.Drawing.Point(324, 0);
            this.dblLocalReferenceNumber.Margin = new System.Windows.Forms.Padding(0);
            this.dblLocalReferenceNumber.Name = "dblLocalReferenceNumber";
            this.dblLocalReferenceNumber.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.dblLocalReferenceNumber.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.dblLocalReferenceNumber.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.dblLocalReferenceNumber.Properties.Appearance.Options.UseBackColor = true;
            this.dblLocalReferenceNumber.Properties.Appearance.Options.UseFont = true;
            this.dblLocalReferenceNumber.Properties.Appearance.Options.UseForeColor = true;
            this.dblLocalReferenceNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblLocalReferenceNumber.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblLocalReferenceNumber.Properties.ReadOnly = true;
            this.dblLocalReferenceNumber.Size = new System.Drawing.Size(202, 28);
            this.dblLocalReferenceNumber.TabIndex = 68;
            this.dblLocalReferenceNumber.TabStop = false;
            this.dblLocalReferenceNumber.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // dblMovementReferenceNumber
            // 
            this.dblMovementReferenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dblMovementReferenceNumber.Location = new System.Drawing.Point(51, 0);
            this.dblMovementReferenceNumber.Margin = new System.Windows.Forms.Padding(0);
            this.dblMovementReferenceNumber.Name = "dblMovementReferenceNumber";
            this.dblMovementReferenceNumber.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.dblMovementReferenceNumber.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.dblMovementReferenceNumber.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.dblMovementReferenceNumber.Properties.Appearance.Options.UseBackColor = true;
            this.dblMovementReferenceNumber.Properties.Appearance.Options.UseFont = true;
            this.dblMovementReferenceNumber.Properties.Appearance.Options.UseForeColor = true;
            this.dblMovementReferenceNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblMovementReferenceNumber.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblMovementReferenceNumber.Properties.ReadOnly = true;
            this.dblMovementReferenceNumber.Size = new System.Drawing.Size(227, 28);
            this.dblMovementReferenceNumber.TabIndex = 65;
            this.dblMovementReferenceNumber.TabStop = false;
            this.dblMovementReferenceNumber.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl3.Location = new System.Drawing.Point(22, 6);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(26, 13);
            this.labelControl3.TabIndex = 63;
            this.labelControl3.Text = "MRN:";
            this.labelControl3.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // lblLocalReferenceNumber
            // 
            this.lblLocalReferenceNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLocalReferenceNumber.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblLocalReferenceNumber.Location = new System.Drawing.Point(298, 6);
            this.lblLocalReferenceNumber.Name = "lblLocalReferenceNumber";
            this.lblLocalReferenceNumber.Size = new System.Drawing.Size(23, 13);
            this.lblLocalReferenceNumber.TabIndex = 64;
            this.lblLocalReferenceNumber.Text = "LRN:";
            this.lblLocalReferenceNumber.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblStatus.Location = new System.Drawing.Point(13, 29);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(35, 13);
            this.lblStatus.TabIndex = 56;
            this.lblStatus.Text = "Status:";
            this.lblStatus.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // dblDeclarationState
            // 
            this.dblDeclarationState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationSummary.SetColumnSpan(this.dblDeclarationState, 5);
            this.dblDeclarationState.Location = new System.Drawing.Point(51, 27);
            this.dblDeclarationState.Margin = new System.Windows.Forms.Padding(0);
            this.dblDeclarationState.Name = "dblDeclarationState";
            this.dblDeclarationState.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            this.dblDeclarationState.Properties.Appearance.Options.UseBackColor = true;
            this.dblDeclarationState.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDeclarationState.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDeclarationState.Properties.ReadOnly = true;
            this.dblDeclarationState.Size = new System.Drawing.Size(475, 18);
            this.dblDeclarationState.TabIndex = 57;
            this.dblDeclarationState.TabStop = false;
            this.dblDeclarationState.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // mnuContextMenu
            // 
            this.mnuContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenDeclaration)});
            this.mnuContextMenu.Manager = this.bmContextMenu;
            this.mnuContextMenu.Name = "mnuContextMenu";
            // 
            // btnOpenDeclaration
            // 
            this.btnOpenDeclaration.Caption = "Open Declaration";
            this.btnOpenDeclaration.Id = 0;
            this.btnOpenDeclaration.Name = "btnOpenDeclaration";
            // 
            // bmContextMenu
            // 
            this.bmContextMenu.DockControls.Add(this.barDockControlTop);
            this.bmContextMenu.DockControls.Add(this.barDockControlBottom);
            this.bmContextMenu.DockControls.Add(this.barDockControlLeft);
            this.bmContextMenu.DockControls.Add(this.barDockControlRight);
            this.bmContextMenu.Form = this;
            this.bmContextMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnOpenDeclaration});
            this.bmContextMenu.MaxItemId = 1;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(591, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 84);
            this.barDockControlBottom.Size = new System.Drawing.Size(591, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 84);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(591, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 84);
            // 
            // IcsDeclarationSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tlpDeclarationSummary);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "IcsDeclarationSummaryView";
            this.Size = new System.Drawing.Size(591, 84);
            this.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.pbTaskComplete, 0);
            this.Controls.SetChildIndex(this.tlpDeclarationSummary, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).EndInit();
            this.tlpDeclarationSummary.ResumeLayout(false);
            this.tlpDeclarationSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblLocalReferenceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMovementReferenceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDeclarationState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmContextMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpDeclarationSummary;
        private Controls.WinForms.DataBoundLabel dblMovementReferenceNumber;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblDeclarationState;
        private CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblLocalReferenceNumber;
        private DevExpress.XtraEditors.LabelControl lblLocalReferenceNumber;
        private DevExpress.XtraBars.PopupMenu mnuContextMenu;
        private DevExpress.XtraBars.BarButtonItem btnOpenDeclaration;
        private DevExpress.XtraBars.BarManager bmContextMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
    }
}
