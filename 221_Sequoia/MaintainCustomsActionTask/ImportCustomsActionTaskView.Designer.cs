using Resources = CYRETIX.Sequoia.Client.Job.Properties.Resources;

namespace CYRETIX.Sequoia.Client.Job.MaintainCustomsActionTask
{
    partial class ImportCustomsActionTaskView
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


        private DevExpress.XtraBars.BarManager bmBarManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu mnuDeclarationMenu;
        private DevExpress.XtraBars.BarButtonItem btnNewDeclaraction;
        private DevExpress.XtraBars.BarButtonItem btnLinkToExisting;
        private DevExpress.XtraBars.PopupMenu mnuRemovalMenu;
        private DevExpress.XtraBars.BarButtonItem btnTranshipmentRemoval;
        private DevExpress.XtraBars.BarButtonItem btnInterAirportRemoval;
        private DevExpress.XtraBars.PopupMenu mnuTaskContextMenu;
        private DevExpress.XtraBars.BarButtonItem btnRemoveTask;

        private DevExpress.XtraEditors.DropDownButton btnRemovalDropDown;
        private DevExpress.XtraEditors.DropDownButton btnNewDeclarationDropDown;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mnuDeclarationMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnNewDeclaraction = new DevExpress.XtraBars.BarButtonItem();
            this.btnLinkToExisting = new DevExpress.XtraBars.BarButtonItem();
            this.bmBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnTranshipmentRemoval = new DevExpress.XtraBars.BarButtonItem();
            this.btnInterAirportRemoval = new DevExpress.XtraBars.BarButtonItem();
            this.btnRemoveTask = new DevExpress.XtraBars.BarButtonItem();
            this.mnuTaskContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mnuRemovalMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnNewDeclarationDropDown = new DevExpress.XtraEditors.DropDownButton();
            this.btnRemovalDropDown = new DevExpress.XtraEditors.DropDownButton();

            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.mnuDeclarationMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuRemovalMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // pbTaskComplete
            // 
            this.pbTaskComplete.Location = new System.Drawing.Point(554, 23);
            // 
            // mnuDeclarationMenu
            // 
            this.mnuDeclarationMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNewDeclaraction),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLinkToExisting)});
            this.mnuDeclarationMenu.Manager = this.bmBarManager;
            this.mnuDeclarationMenu.Name = "mnuDeclarationMenu";
            // 
            // btnNewDeclaraction
            // 
            this.btnNewDeclaraction.Caption = "Declaration...";
            this.btnNewDeclaraction.Id = 0;
            this.btnNewDeclaraction.Name = "btnNewDeclaraction";
            // 
            // btnLinkToExisting
            // 
            this.btnLinkToExisting.Caption = Resources.ContextMenuLinkExistingDeclarationCaption;
            this.btnLinkToExisting.Id = 1;
            this.btnLinkToExisting.Name = "btnLinkToExisting";
            // 
            // bmBarManager
            // 
            this.bmBarManager.DockControls.Add(this.barDockControlTop);
            this.bmBarManager.DockControls.Add(this.barDockControlBottom);
            this.bmBarManager.DockControls.Add(this.barDockControlLeft);
            this.bmBarManager.DockControls.Add(this.barDockControlRight);
            this.bmBarManager.Form = this;
            this.bmBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnNewDeclaraction,
            this.btnLinkToExisting,
            this.btnTranshipmentRemoval,
            this.btnInterAirportRemoval,
            this.btnRemoveTask});
            this.bmBarManager.MaxItemId = 5;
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
            // btnTranshipmentRemoval
            // 
            this.btnTranshipmentRemoval.Caption = "Transhipment Removal...";
            this.btnTranshipmentRemoval.Id = 2;
            this.btnTranshipmentRemoval.Name = "btnTranshipmentRemoval";
            // 
            // btnInterAirportRemoval
            // 
            this.btnInterAirportRemoval.Caption = "Inter Airport Removal...";
            this.btnInterAirportRemoval.Id = 3;
            this.btnInterAirportRemoval.Name = "btnInterAirportRemoval";
            // 
            // btnRemoveTask
            // 
            this.btnRemoveTask.Caption = "Remove Task";
            this.btnRemoveTask.Id = 4;
            this.btnRemoveTask.Name = "btnRemoveTask";
            // 
            // mnuTaskContextMenu
            // 
            this.mnuTaskContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRemoveTask)});
            this.mnuTaskContextMenu.Manager = this.bmBarManager;
            this.mnuTaskContextMenu.Name = "mnuTaskContextMenu";
            // 
            // mnuRemovalMenu
            // 
            this.mnuRemovalMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTranshipmentRemoval),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnInterAirportRemoval)});
            this.mnuRemovalMenu.Manager = this.bmBarManager;
            this.mnuRemovalMenu.Name = "mnuRemovalMenu";
            // 
            // btnNewDeclarationDropDown
            // 
            this.btnNewDeclarationDropDown.AllowDrop = true;
            this.btnNewDeclarationDropDown.DropDownControl = this.mnuDeclarationMenu;
            this.btnNewDeclarationDropDown.Image = global::CYRETIX.Sequoia.Client.Job.Properties.Resources.jobDeclarationTaskImage;
            this.btnNewDeclarationDropDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnNewDeclarationDropDown.Location = new System.Drawing.Point(16, 23);
            this.btnNewDeclarationDropDown.Name = "btnNewDeclarationDropDown";
            this.btnNewDeclarationDropDown.Size = new System.Drawing.Size(145, 50);
            this.btnNewDeclarationDropDown.TabIndex = 4;
            this.btnNewDeclarationDropDown.Text = "Declaration";
            this.btnNewDeclarationDropDown.Click += new System.EventHandler(this.NewDeclarationDropDownClick);
            // 
            // btnRemovalDropDown
            // 
            this.btnRemovalDropDown.DropDownControl = this.mnuRemovalMenu;
            this.btnRemovalDropDown.Image = global::CYRETIX.Sequoia.Client.Job.Properties.Resources.jobRemovalTaskImage;
            this.btnRemovalDropDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnRemovalDropDown.Location = new System.Drawing.Point(167, 23);
            this.btnRemovalDropDown.Name = "btnRemovalDropDown";
            this.btnRemovalDropDown.Size = new System.Drawing.Size(145, 50);
            this.btnRemovalDropDown.TabIndex = 5;
            this.btnRemovalDropDown.Text = "Removal";
            this.btnRemovalDropDown.Click += new System.EventHandler(this.OnBtnRemovalDropDownClick);
            // 
            // AirImportCustomsActionTaskView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnRemovalDropDown);
            this.Controls.Add(this.btnNewDeclarationDropDown);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.LookAndFeel.SkinName = "Blue";
            this.Name = "AirImportCustomsActionTaskView";
            this.bmBarManager.SetPopupContextMenu(this, this.mnuTaskContextMenu);
            this.Size = new System.Drawing.Size(609, 77);
            this.CloseButtonClicked += new System.EventHandler(this.OnCloseButtonClicked);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.btnNewDeclarationDropDown, 0);
            this.Controls.SetChildIndex(this.btnRemovalDropDown, 0);
            this.Controls.SetChildIndex(this.pbTaskComplete, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuDeclarationMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuTaskContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuRemovalMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
