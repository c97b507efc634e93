using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using CYRETIX.Sequoia.Controls.WinForms;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Export.Properties;
using Resources = CYRETIX.Sequoia.Client.Export.Properties.Resources;

namespace CYRETIX.Sequoia.Client.Export.DepGoodsInTask
{
    partial class DepGoodsInActionTaskView
    {
        private System.ComponentModel.IContainer components;
        private SimpleButton btnGoodsIn;
        private BarManager bmBarManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem btnRemoveTask;
        private PopupMenu mnuTaskContextMenu;
        private BarButtonItem btnBarGoodsIn;
        private TableLayoutPanel tlpDeclarationSummary;
        private LabelControl lblLocation;
        private DataBoundLabel dblLocation;
        private LabelControl lblUcr;
        private DataBoundLabel dblUcr;
        private ControlBindingManager cbmDepheader;
        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (this.components != null) )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DepGoodsInActionTaskView));
            this.btnGoodsIn = new DevExpress.XtraEditors.SimpleButton();
            this.bmBarManager = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnRemoveTask = new DevExpress.XtraBars.BarButtonItem();
            this.btnBarGoodsIn = new DevExpress.XtraBars.BarButtonItem();
            this.mnuTaskContextMenu = new DevExpress.XtraBars.PopupMenu();
            this.tlpDeclarationSummary = new System.Windows.Forms.TableLayoutPanel();
            this.lblLocation = new DevExpress.XtraEditors.LabelControl();
            this.dblLocation = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblUcr = new DevExpress.XtraEditors.LabelControl();
            this.dblUcr = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.cbmDepheader = new FensaFen.UI.WinForms.ControlBindingManager();
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).BeginInit();
            this.tlpDeclarationSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblUcr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDepheader)).BeginInit();
            this.SuspendLayout();
            // 
            // pbTaskComplete
            // 
            this.pbTaskComplete.Location = new System.Drawing.Point(554, 23);
            this.imlCompletedTaskImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlCompletedTaskImageList.ImageStream")));
            this.imlCompletedTaskImageList.Images.SetKeyName(0, "");
            this.imlCompletedTaskImageList.Images.SetKeyName(1, "");
            // 
            // btnGoodsIn
            // 
            this.btnGoodsIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGoodsIn.Image = global::CYRETIX.Sequoia.Client.Export.Properties.Resources.DEPTask;
            this.btnGoodsIn.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnGoodsIn.Location = new System.Drawing.Point(389, 22);
            this.btnGoodsIn.Name = "btnGoodsIn";
            this.btnGoodsIn.Size = new System.Drawing.Size(145, 50);
            this.btnGoodsIn.TabIndex = 4;
            this.btnGoodsIn.Text = "Goods In";
            this.btnGoodsIn.Click += new System.EventHandler(this.ArriveGoodsInClick);
            // 
            // bmBarManager
            // 
            this.bmBarManager.DockControls.Add(this.barDockControlTop);
            this.bmBarManager.DockControls.Add(this.barDockControlBottom);
            this.bmBarManager.DockControls.Add(this.barDockControlLeft);
            this.bmBarManager.DockControls.Add(this.barDockControlRight);
            this.bmBarManager.Form = this;
            this.bmBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnRemoveTask,
            this.btnBarGoodsIn});
            this.bmBarManager.MaxItemId = 6;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(609, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 77);
            this.barDockControlBottom.Size = new System.Drawing.Size(609, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 77);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(609, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 77);
            // 
            // btnRemoveTask
            // 
            this.btnRemoveTask.Caption = "Remove Task";
            this.btnRemoveTask.Id = 4;
            this.btnRemoveTask.Name = "btnRemoveTask";
            // 
            // btnBarGoodsIn
            // 
            this.btnBarGoodsIn.Caption = "Goods In";
            this.btnBarGoodsIn.Id = 5;
            this.btnBarGoodsIn.Name = "btnBarGoodsIn";
            // 
            // mnuTaskContextMenu
            // 
            this.mnuTaskContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRemoveTask),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBarGoodsIn)});
            this.mnuTaskContextMenu.Manager = this.bmBarManager;
            this.mnuTaskContextMenu.Name = "mnuTaskContextMenu";
            // 
            // tlpDeclarationSummary
            // 
            this.tlpDeclarationSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationSummary.ColumnCount = 2;
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.Controls.Add(this.lblLocation, 0, 1);
            this.tlpDeclarationSummary.Controls.Add(this.dblLocation, 1, 1);
            this.tlpDeclarationSummary.Controls.Add(this.lblUcr, 0, 0);
            this.tlpDeclarationSummary.Controls.Add(this.dblUcr, 1, 0);
            this.tlpDeclarationSummary.Location = new System.Drawing.Point(12, 28);
            this.tlpDeclarationSummary.Name = "tlpDeclarationSummary";
            this.tlpDeclarationSummary.RowCount = 2;
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.Size = new System.Drawing.Size(340, 44);
            this.tlpDeclarationSummary.TabIndex = 9;
            // 
            // lblLocation
            // 
            this.lblLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblLocation.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblLocation.Appearance.Options.UseForeColor = true;
            this.lblLocation.Location = new System.Drawing.Point(43, 25);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(44, 13);
            this.lblLocation.TabIndex = 42;
            this.lblLocation.Text = "Location:";
            // 
            // dblLocation
            // 
            this.dblLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblLocation.Location = new System.Drawing.Point(90, 23);
            this.dblLocation.Margin = new System.Windows.Forms.Padding(0);
            this.dblLocation.Name = "dblLocation";
            this.dblLocation.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.dblLocation.Properties.Appearance.Options.UseBackColor = true;
            this.dblLocation.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblLocation.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblLocation.Size = new System.Drawing.Size(250, 18);
            this.dblLocation.TabIndex = 43;
            this.dblLocation.TabStop = false;
            // 
            // lblUcr
            // 
            this.lblUcr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblUcr.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblUcr.Appearance.Options.UseForeColor = true;
            this.lblUcr.Location = new System.Drawing.Point(62, 3);
            this.lblUcr.Name = "lblUcr";
            this.lblUcr.Size = new System.Drawing.Size(25, 13);
            this.lblUcr.TabIndex = 54;
            this.lblUcr.Text = "UCR:";
            // 
            // dblUcr
            // 
            this.dblUcr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dblUcr.Location = new System.Drawing.Point(90, 1);
            this.dblUcr.Margin = new System.Windows.Forms.Padding(0);
            this.dblUcr.Name = "dblUcr";
            this.dblUcr.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.dblUcr.Properties.Appearance.Options.UseBackColor = true;
            this.dblUcr.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblUcr.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblUcr.Size = new System.Drawing.Size(250, 18);
            this.dblUcr.TabIndex = 55;
            this.dblUcr.TabStop = false;
            // 
            // cbmDepheader
            // 
            this.cbmDepheader.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.DepHeader);
            // 
            // DepGoodsInActionTaskView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tlpDeclarationSummary);
            this.Controls.Add(this.btnGoodsIn);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.LookAndFeel.SkinName = "Blue";
            this.Name = "DepGoodsInActionTaskView";
            this.bmBarManager.SetPopupContextMenu(this, this.mnuTaskContextMenu);
            this.Size = new System.Drawing.Size(609, 77);
            this.CloseButtonClicked += new System.EventHandler(this.OnCloseButtonClicked);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.pbTaskComplete, 0);
            this.Controls.SetChildIndex(this.btnGoodsIn, 0);
            this.Controls.SetChildIndex(this.tlpDeclarationSummary, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).EndInit();
            this.tlpDeclarationSummary.ResumeLayout(false);
            this.tlpDeclarationSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblUcr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbmDepheader)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
