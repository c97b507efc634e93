namespace CYRETIX.Sequoia.Client.Transportation.DeliveryNoteTask
{
    partial class DeliveryNoteSummaryViewTask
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
            this.tlpCollectionNoteSummary = new System.Windows.Forms.TableLayoutPanel();
            this.dblReference = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblDeliveryTo = new DevExpress.XtraEditors.LabelControl();
            this.dblDeliveryTo = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblDate = new DevExpress.XtraEditors.LabelControl();
            this.dblDate = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnPrintDeliveryNote = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenDeliveryNote = new DevExpress.XtraBars.BarButtonItem();
            this.btnDeleteDeliveryNote = new DevExpress.XtraBars.BarButtonItem();
            this.btnEmailDeliveryNote = new DevExpress.XtraBars.BarButtonItem();
            this.mnuTaskContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.cbmDeliveryNoteSummaryView = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).BeginInit();
            this.tlpCollectionNoteSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDeliveryTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDeliveryNoteSummaryView)).BeginInit();
            this.SuspendLayout();
            // 
            // pbTaskComplete
            //
            this.pbTaskComplete.Location = new System.Drawing.Point(533, 26);
            // 
            // imlCompletedTaskImageList
            // 
            this.imlCompletedTaskImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imlCompletedTaskImageList.ImageSize = new System.Drawing.Size(47, 43);
            this.imlCompletedTaskImageList.ImageStream = null;
            // 
            // tlpCollectionNoteSummary
            // 
            this.tlpCollectionNoteSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionNoteSummary.ColumnCount = 4;
            this.tlpCollectionNoteSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpCollectionNoteSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tlpCollectionNoteSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpCollectionNoteSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpCollectionNoteSummary.Controls.Add(this.dblReference, 0, 0);
            this.tlpCollectionNoteSummary.Controls.Add(this.lblDeliveryTo, 0, 1);
            this.tlpCollectionNoteSummary.Controls.Add(this.dblDeliveryTo, 1, 1);
            this.tlpCollectionNoteSummary.Controls.Add(this.lblDate, 2, 1);
            this.tlpCollectionNoteSummary.Controls.Add(this.dblDate, 3, 1);
            this.tlpCollectionNoteSummary.Location = new System.Drawing.Point(4, 25);
            this.tlpCollectionNoteSummary.Name = "tlpCollectionNoteSummary";
            this.tlpCollectionNoteSummary.RowCount = 3;
            this.tlpCollectionNoteSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCollectionNoteSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCollectionNoteSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpCollectionNoteSummary.Size = new System.Drawing.Size(528, 66);
            this.tlpCollectionNoteSummary.TabIndex = 3;
            this.tlpCollectionNoteSummary.DoubleClick += new System.EventHandler(this.DoubleClickCommandHandler);
            // 
            // dblReference
            // 
            this.dblReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpCollectionNoteSummary.SetColumnSpan(this.dblReference, 2);
            this.dblReference.Location = new System.Drawing.Point(0, 0);
            this.dblReference.Margin = new System.Windows.Forms.Padding(0);
            this.dblReference.Name = "dblReference";
            this.dblReference.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.dblReference.Properties.Appearance.Options.UseFont = true;
            this.dblReference.Properties.Appearance.Options.UseForeColor = true;
            this.dblReference.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.dblReference.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 245, 241);
            this.dblReference.Properties.Appearance.Options.UseBackColor = true;
            this.dblReference.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblReference.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblReference.Size = new System.Drawing.Size(280, 28);
            this.dblReference.TabIndex = 45;
            this.dblReference.TabStop = false;
            this.dblReference.DoubleClick += new System.EventHandler(this.DoubleClickCommandHandler);
            // 
            // lblDeliveryTo
            // 
            this.lblDeliveryTo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDeliveryTo.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDeliveryTo.Appearance.Options.UseForeColor = true;
            this.lblDeliveryTo.Location = new System.Drawing.Point(31, 29);
            this.lblDeliveryTo.Name = "lblDeliveryTo";
            this.lblDeliveryTo.Size = new System.Drawing.Size(56, 13);
            this.lblDeliveryTo.TabIndex = 42;
            this.lblDeliveryTo.Text = "Delivery to:";
            this.lblDeliveryTo.DoubleClick += new System.EventHandler(this.DoubleClickCommandHandler);
            // 
            // dblDeliveryTo
            // 
            this.dblDeliveryTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblDeliveryTo.Location = new System.Drawing.Point(90, 27);
            this.dblDeliveryTo.Margin = new System.Windows.Forms.Padding(0);
            this.dblDeliveryTo.Name = "dblDeliveryTo";
            this.dblDeliveryTo.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 245, 241);
            this.dblDeliveryTo.Properties.Appearance.Options.UseBackColor = true;
            this.dblDeliveryTo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDeliveryTo.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDeliveryTo.Size = new System.Drawing.Size(190, 18);
            this.dblDeliveryTo.TabIndex = 43;
            this.dblDeliveryTo.TabStop = false;
            this.dblDeliveryTo.DoubleClick += new System.EventHandler(this.DoubleClickCommandHandler);
            // 
            // lblDate
            // 
            this.lblDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDate.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDate.Appearance.Options.UseForeColor = true;
            this.lblDate.Location = new System.Drawing.Point(302, 29);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(95, 13);
            this.lblDate.TabIndex = 54;
            this.lblDate.Text = "Delivery Date/Time:";
            this.lblDate.DoubleClick += new System.EventHandler(this.DoubleClickCommandHandler);
            // 
            // dblDate
            // 
            this.dblDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dblDate.Location = new System.Drawing.Point(400, 27);
            this.dblDate.Margin = new System.Windows.Forms.Padding(0);
            this.dblDate.Name = "dblDate";
            this.dblDate.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(247, 245, 241);
            this.dblDate.Properties.Appearance.Options.UseBackColor = true;
            this.dblDate.Properties.Appearance.Options.UseTextOptions = true;
            this.dblDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDate.Size = new System.Drawing.Size(128, 18);
            this.dblDate.TabIndex = 55;
            this.dblDate.TabStop = false;
            this.dblDate.DoubleClick += new System.EventHandler(this.DoubleClickCommandHandler);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnPrintDeliveryNote,
            this.btnOpenDeliveryNote,
            this.btnDeleteDeliveryNote,
            this.btnEmailDeliveryNote});
            this.barManager1.MaxItemId = 4;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(593, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 94);
            this.barDockControlBottom.Size = new System.Drawing.Size(593, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 94);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(593, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 94);
            // 
            // btnPrintDeliveryNote
            // 
            this.btnPrintDeliveryNote.Caption = "Open";
            this.btnPrintDeliveryNote.Id = 2;
            this.btnPrintDeliveryNote.Name = "btnPrintDeliveryNote";
            // 
            // btnOpenDeliveryNote
            // 
            this.btnOpenDeliveryNote.Caption = "Edit";
            this.btnOpenDeliveryNote.Id = 0;
            this.btnOpenDeliveryNote.Name = "btnOpenDeliveryNote";
            // 
            // btnDeleteDeliveryNote
            // 
            this.btnDeleteDeliveryNote.Caption = "Delete";
            this.btnDeleteDeliveryNote.Id = 1;
            this.btnDeleteDeliveryNote.Name = "btnDeleteDeliveryNote";
            // 
            // btnEmailDeliveryNote
            // 
            this.btnEmailDeliveryNote.Caption = "Email";
            this.btnEmailDeliveryNote.Id = 3;
            this.btnEmailDeliveryNote.Name = "btnEmailDeliveryNote";
            // 
            // mnuTaskContextMenu
            // 
            this.mnuTaskContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenDeliveryNote),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteDeliveryNote),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrintDeliveryNote),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEmailDeliveryNote)});
            this.mnuTaskContextMenu.Manager = this.barManager1;
            this.mnuTaskContextMenu.Name = "mnuTaskContextMenu";
            // 
            // cbmDeliveryNoteSummaryView
            // 
            this.cbmDeliveryNoteSummaryView.BoundType = typeof(DeliveryNoteTaskSummaryViewObject);
            this.cbmDeliveryNoteSummaryView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblReference, typeof(DeliveryNoteTaskSummaryViewObject), "Reference"));
            this.cbmDeliveryNoteSummaryView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblDeliveryTo, typeof(DeliveryNoteTaskSummaryViewObject), "Name"));
            this.cbmDeliveryNoteSummaryView.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(this.dblDate, typeof(DeliveryNoteTaskSummaryViewObject), "DeliveryDate"));
            // 
            // DeliveryNoteSummaryViewTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tlpCollectionNoteSummary);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.LookAndFeel.SkinName = "Blue";
            this.Name = "DeliveryNoteSummaryViewTask";
            this.barManager1.SetPopupContextMenu(this, this.mnuTaskContextMenu);
            this.Size = new System.Drawing.Size(593, 94);
            this.CloseButtonClicked += new System.EventHandler(this.OnCloseButtonClicked);
            this.DoubleClick += new System.EventHandler(this.DoubleClickCommandHandler);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.tlpCollectionNoteSummary, 0);
            this.Controls.SetChildIndex(this.pbTaskComplete, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).EndInit();
            this.tlpCollectionNoteSummary.ResumeLayout(false);
            this.tlpCollectionNoteSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDeliveryTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDeliveryNoteSummaryView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpCollectionNoteSummary;
        private DevExpress.XtraEditors.LabelControl lblDeliveryTo;
        private Controls.WinForms.DataBoundLabel dblDeliveryTo;
        private DevExpress.XtraEditors.LabelControl lblDate;
        private Controls.WinForms.DataBoundLabel dblReference;
        private Controls.WinForms.DataBoundLabel dblDate;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnPrintDeliveryNote;
        private DevExpress.XtraBars.BarButtonItem btnOpenDeliveryNote;
        private DevExpress.XtraBars.BarButtonItem btnDeleteDeliveryNote;
        private FensaFen.UI.WinForms.ControlBindingManager cbmDeliveryNoteSummaryView;
        private DevExpress.XtraBars.PopupMenu mnuTaskContextMenu;
        private DevExpress.XtraBars.BarButtonItem btnEmailDeliveryNote;
    }
}
