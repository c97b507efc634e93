namespace CYRETIX.Sequoia.Client.Job
{
    partial class TasksControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TasksControl));
            this.itcTasks = new CYRETIX.Sequoia.Controls.Winforms.ItemsContainer(this.components);
            this.bmTasks = new DevExpress.XtraBars.BarManager(this.components);
            this.pomAddTasks = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bsiNewItem = new DevExpress.XtraBars.BarSubItem();
            this.bbiRemoveIncompleteTasks = new DevExpress.XtraBars.BarButtonItem();
            this.barTasks = new DevExpress.XtraBars.Bar();
            this.bsiTasks = new DevExpress.XtraBars.BarStaticItem();
            this.bsiAddTasks = new DevExpress.XtraBars.BarSubItem();
            this.bbtnRemoveTasks = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.bbiShipmentTask = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCustomsActionTask = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAddInventoryTask = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.bmTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pomAddTasks)).BeginInit();
            this.SuspendLayout();
            // 
            // itcTasks
            // 
            this.itcTasks.Appearance.BackColor = System.Drawing.Color.White;
            this.itcTasks.Appearance.Options.UseBackColor = true;
            this.itcTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itcTasks.FireScrollEventOnMouseWheel = true;
            this.itcTasks.Location = new System.Drawing.Point(0, 26);
            this.itcTasks.MinimumSize = new System.Drawing.Size(600, 300);
            this.itcTasks.Name = "itcTasks";
            this.bmTasks.SetPopupContextMenu(this.itcTasks, this.pomAddTasks);
            this.itcTasks.Size = new System.Drawing.Size(616, 321);
            this.itcTasks.TabIndex = 0;
            // 
            // bmTasks
            // 
            this.bmTasks.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barTasks});
            this.bmTasks.DockControls.Add(this.barDockControlTop);
            this.bmTasks.DockControls.Add(this.barDockControlBottom);
            this.bmTasks.DockControls.Add(this.barDockControlLeft);
            this.bmTasks.DockControls.Add(this.barDockControlRight);
            this.bmTasks.Form = this;
            this.bmTasks.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bsiTasks,
            this.barButtonItem1,
            this.bsiNewItem,
            this.bbiShipmentTask,
            this.bbiCustomsActionTask,
            this.bbiAddInventoryTask,
            this.bbiRemoveIncompleteTasks,
            this.bsiAddTasks,
            this.bbtnRemoveTasks});
            this.bmTasks.MaxItemId = 9;
            this.bmTasks.QueryShowPopupMenu += new DevExpress.XtraBars.QueryShowPopupMenuEventHandler(this.TasksQueryShowPopupMenu);
            // 
            // pomAddTasks
            // 
            this.pomAddTasks.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiNewItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRemoveIncompleteTasks)});
            this.pomAddTasks.Manager = this.bmTasks;
            this.pomAddTasks.Name = "pomAddTasks";
            // 
            // bsiNewItem
            // 
            this.bsiNewItem.Caption = "New";
            this.bsiNewItem.Glyph = global::CYRETIX.Sequoia.Client.Job.Properties.Resources.jobAddImage;
            this.bsiNewItem.Id = 2;
            this.bsiNewItem.Name = "bsiNewItem";
            this.bsiNewItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // bbiRemoveIncompleteTasks
            // 
            this.bbiRemoveIncompleteTasks.Caption = "Remove Tasks not yet started";
            this.bbiRemoveIncompleteTasks.Glyph = ((System.Drawing.Image)(resources.GetObject("bbiRemoveIncompleteTasks.Glyph")));
            this.bbiRemoveIncompleteTasks.Id = 6;
            this.bbiRemoveIncompleteTasks.Name = "bbiRemoveIncompleteTasks";
            this.bbiRemoveIncompleteTasks.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbiRemoveIncompleteTasks.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RemoveIncompleteTasksItemClick);
            // 
            // barTasks
            // 
            this.barTasks.BarName = "Main menu";
            this.barTasks.DockCol = 0;
            this.barTasks.DockRow = 0;
            this.barTasks.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barTasks.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiTasks),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiAddTasks),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnRemoveTasks)});
            this.barTasks.OptionsBar.AllowQuickCustomization = false;
            this.barTasks.OptionsBar.DrawDragBorder = false;
            this.barTasks.OptionsBar.RotateWhenVertical = false;
            this.barTasks.OptionsBar.UseWholeRow = true;
            this.barTasks.Text = "Tasks";
            // 
            // bsiTasks
            // 
            this.bsiTasks.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.bsiTasks.Appearance.Options.UseFont = true;
            this.bsiTasks.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bsiTasks.Caption = "Tasks:";
            this.bsiTasks.Id = 0;
            this.bsiTasks.Name = "bsiTasks";
            this.bsiTasks.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bsiAddTasks
            // 
            this.bsiAddTasks.Caption = "New";
            this.bsiAddTasks.Glyph = global::CYRETIX.Sequoia.Client.Job.Properties.Resources.jobAddImage;
            this.bsiAddTasks.Id = 7;
            this.bsiAddTasks.Name = "bsiAddTasks";
            this.bsiAddTasks.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // bbtnRemoveTasks
            // 
            this.bbtnRemoveTasks.Caption = "Remove Tasks not yet started";
            this.bbtnRemoveTasks.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnRemoveTasks.Glyph")));
            this.bbtnRemoveTasks.Id = 8;
            this.bbtnRemoveTasks.Name = "bbtnRemoveTasks";
            this.bbtnRemoveTasks.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.bbtnRemoveTasks.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RemoveIncompleteTasksItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(616, 26);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 347);
            this.barDockControlBottom.Size = new System.Drawing.Size(616, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 26);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 321);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(616, 26);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 321);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 1;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // bbiShipmentTask
            // 
            this.bbiShipmentTask.Caption = "Shipment Task";
            this.bbiShipmentTask.Id = 3;
            this.bbiShipmentTask.Name = "bbiShipmentTask";
            this.bbiShipmentTask.Tag = "ShipmentTask";
            this.bbiShipmentTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AddNewTaskItemClick);
            // 
            // bbiCustomsActionTask
            // 
            this.bbiCustomsActionTask.Caption = "Customs Action Task";
            this.bbiCustomsActionTask.Id = 4;
            this.bbiCustomsActionTask.Name = "bbiCustomsActionTask";
            this.bbiCustomsActionTask.Tag = "CustomsActionTask";
            this.bbiCustomsActionTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AddNewTaskItemClick);
            // 
            // bbiAddInventoryTask
            // 
            this.bbiAddInventoryTask.Caption = "Inventory Task";
            this.bbiAddInventoryTask.Id = 5;
            this.bbiAddInventoryTask.Name = "bbiAddInventoryTask";
            this.bbiAddInventoryTask.Tag = "InventoryTask";
            this.bbiAddInventoryTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AddNewTaskItemClick);
            // 
            // TasksControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.itcTasks);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "TasksControl";
            this.Size = new System.Drawing.Size(616, 347);
            ((System.ComponentModel.ISupportInitialize)(this.bmTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pomAddTasks)).EndInit();
            this.ResumeLayout(false);
        }

        private CYRETIX.Sequoia.Controls.Winforms.ItemsContainer itcTasks;
        private DevExpress.XtraBars.BarManager bmTasks;
        private DevExpress.XtraBars.Bar barTasks;
        private DevExpress.XtraBars.BarStaticItem bsiTasks;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarSubItem bsiNewItem;
        private DevExpress.XtraBars.BarButtonItem bbiShipmentTask;
        private DevExpress.XtraBars.BarButtonItem bbiCustomsActionTask;
        private DevExpress.XtraBars.BarButtonItem bbiAddInventoryTask;
        private DevExpress.XtraBars.BarButtonItem bbiRemoveIncompleteTasks;
        private DevExpress.XtraBars.PopupMenu pomAddTasks;
        private DevExpress.XtraBars.BarSubItem bsiAddTasks;
        private DevExpress.XtraBars.BarButtonItem bbtnRemoveTasks;
    }
}
