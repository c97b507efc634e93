namespace CYRETIX.Sequoia.Server.Installer.Tasks.MessageQueueingTask
{
    partial class MessageQueueingTaskView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageQueueingTaskView));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            this.lblServer = new System.Windows.Forms.Label();
            this.messageQueueGridDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnUpdateQueues = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixSimpleButton();
            this.grdMessageQueues = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Queue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ActionRequired = new DevExpress.XtraGrid.Columns.GridColumn();
            this.beServer = new CYRETIX.Sequoia.Server.Installer.Controls.CyretixButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.messageQueueGridDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMessageQueues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beServer.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblServer
            // 
            this.lblServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblServer.AutoSize = true;
            this.lblServer.Location = new System.Drawing.Point(44, 474);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(41, 13);
            this.lblServer.TabIndex = 1;
            this.lblServer.Text = "Server:";
            this.lblServer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // messageQueueGridDataBindingSource
            // 
            this.messageQueueGridDataBindingSource.DataSource = typeof(CYRETIX.Sequoia.Server.Installer.Tasks.MessageQueueingTask.MessageQueueGridData);
            // 
            // btnUpdateQueues
            // 
            this.btnUpdateQueues.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUpdateQueues.Image = global::CYRETIX.Sequoia.Server.Installer.Properties.Resources.Execute;
            this.btnUpdateQueues.Location = new System.Drawing.Point(3, 505);
            this.btnUpdateQueues.Margin = new System.Windows.Forms.Padding(0);
            this.btnUpdateQueues.Name = "btnUpdateQueues";
            this.btnUpdateQueues.Size = new System.Drawing.Size(138, 52);
            this.btnUpdateQueues.TabIndex = 3;
            this.btnUpdateQueues.Text = "Update Queues";
            this.btnUpdateQueues.Click += new System.EventHandler(this.OnUpdateQueuesClick);
            // 
            // grdMessageQueues
            // 
            this.grdMessageQueues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdMessageQueues.DataSource = this.messageQueueGridDataBindingSource;
            this.grdMessageQueues.Location = new System.Drawing.Point(0, 0);
            this.grdMessageQueues.MainView = this.gridView1;
            this.grdMessageQueues.Name = "grdMessageQueues";
            this.grdMessageQueues.Size = new System.Drawing.Size(630, 453);
            this.grdMessageQueues.TabIndex = 0;
            this.grdMessageQueues.TabStop = false;
            this.grdMessageQueues.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Queue,
            this.ActionRequired});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView1.GridControl = this.grdMessageQueues;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AutoSelectAllInEditor = false;
            this.gridView1.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsDetail.AllowZoomDetail = false;
            this.gridView1.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView1.OptionsFilter.AllowFilterEditor = false;
            this.gridView1.OptionsFilter.AllowMRUFilterList = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView1.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView1.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowHorzLines = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.OptionsView.ShowPreviewLines = false;
            this.gridView1.OptionsView.ShowVertLines = false;
            // 
            // Queue
            // 
            this.Queue.Caption = "Queue Name";
            this.Queue.FieldName = "MessageQueue";
            this.Queue.Name = "Queue";
            this.Queue.Visible = true;
            this.Queue.VisibleIndex = 0;
            this.Queue.Width = 445;
            // 
            // ActionRequired
            // 
            this.ActionRequired.Caption = "Action Required";
            this.ActionRequired.FieldName = "DisplayAction";
            this.ActionRequired.Name = "ActionRequired";
            this.ActionRequired.Visible = true;
            this.ActionRequired.VisibleIndex = 1;
            this.ActionRequired.Width = 175;
            // 
            // beServer
            // 
            this.beServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.beServer.Location = new System.Drawing.Point(86, 471);
            this.beServer.Name = "beServer";
            this.beServer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("beServer.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, "", null, null, true)});
            this.beServer.Size = new System.Drawing.Size(520, 22);
            this.beServer.TabIndex = 2;
            this.beServer.ButtonClick += OnRefreshClick;

            // 
            // MessageQueueingTaskView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.beServer);
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.btnUpdateQueues);
            this.Controls.Add(this.grdMessageQueues);
            this.Name = "MessageQueueingTaskView";
            this.Size = new System.Drawing.Size(630, 561);
            ((System.ComponentModel.ISupportInitialize)(this.messageQueueGridDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMessageQueues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beServer.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Controls.CyretixSimpleButton btnUpdateQueues;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.BindingSource messageQueueGridDataBindingSource;
        private DevExpress.XtraGrid.GridControl grdMessageQueues;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn Queue;
        private DevExpress.XtraGrid.Columns.GridColumn ActionRequired;
        private Controls.CyretixButtonEdit beServer;
    }
}
