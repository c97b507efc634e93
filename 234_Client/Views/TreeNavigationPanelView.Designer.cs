namespace CYRETIX.Sequoia.Client.Navigation.Views
{
    public partial class TreeNavigationPanelView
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
            this.picBusyImage = new System.Windows.Forms.PictureBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tlvApplicationNavigation = new DevExpress.XtraTreeList.TreeList();
            this.NodeCaption = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.NodeId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.picBusyImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlvApplicationNavigation)).BeginInit();
            this.SuspendLayout();
            // 
            // picBusyImage
            // 
            this.picBusyImage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picBusyImage.Image = global::CYRETIX.Sequoia.Client.Navigation.Properties.Resources.busy;
            this.picBusyImage.Location = new System.Drawing.Point(68, 64);
            this.picBusyImage.Name = "picBusyImage";
            this.picBusyImage.Size = new System.Drawing.Size(64, 64);
            this.picBusyImage.TabIndex = 2;
            this.picBusyImage.TabStop = false;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tlvApplicationNavigation
            // 
            this.tlvApplicationNavigation.Appearance.FocusedCell.BackColor = System.Drawing.Color.LightGray;
            this.tlvApplicationNavigation.Appearance.FocusedCell.Options.UseBackColor = true;
            this.tlvApplicationNavigation.Appearance.FocusedRow.BackColor = System.Drawing.Color.LightGray;
            this.tlvApplicationNavigation.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tlvApplicationNavigation.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tlvApplicationNavigation.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.NodeCaption,
            this.NodeId});
            this.tlvApplicationNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvApplicationNavigation.Location = new System.Drawing.Point(0, 0);
            this.tlvApplicationNavigation.Name = "tlvApplicationNavigation";
            this.tlvApplicationNavigation.OptionsBehavior.AllowIncrementalSearch = true;
            this.tlvApplicationNavigation.OptionsBehavior.Editable = false;
            this.tlvApplicationNavigation.OptionsBehavior.ImmediateEditor = false;
            this.tlvApplicationNavigation.OptionsBehavior.MoveOnEdit = false;
            this.tlvApplicationNavigation.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.tlvApplicationNavigation.OptionsView.ShowColumns = false;
            this.tlvApplicationNavigation.OptionsView.ShowHorzLines = false;
            this.tlvApplicationNavigation.OptionsView.ShowIndicator = false;
            this.tlvApplicationNavigation.OptionsView.ShowVertLines = false;
            this.tlvApplicationNavigation.SelectImageList = this.imageList;
            this.tlvApplicationNavigation.Size = new System.Drawing.Size(204, 433);
            this.tlvApplicationNavigation.TabIndex = 3;
            this.tlvApplicationNavigation.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            // 
            // NodeCaption
            // 
            this.NodeCaption.Caption = "Node Caption";
            this.NodeCaption.FieldName = "NodeCaption";
            this.NodeCaption.MinWidth = 200;
            this.NodeCaption.Name = "NodeCaption";
            this.NodeCaption.OptionsColumn.AllowEdit = false;
            this.NodeCaption.OptionsColumn.AllowMove = false;
            this.NodeCaption.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.NodeCaption.OptionsColumn.AllowSort = false;
            this.NodeCaption.OptionsColumn.ReadOnly = true;
            this.NodeCaption.OptionsColumn.ShowInCustomizationForm = false;
            this.NodeCaption.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            this.NodeCaption.Visible = true;
            this.NodeCaption.VisibleIndex = 0;
            this.NodeCaption.Width = 200;
            // 
            // NodeId
            // 
            this.NodeId.Caption = "Node Id";
            this.NodeId.FieldName = "NodeId";
            this.NodeId.Name = "NodeId";
            // 
            // TreeNavigationPanelView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.picBusyImage);
            this.Controls.Add(this.tlvApplicationNavigation);
            this.Name = "TreeNavigationPanelView";
            this.Size = new System.Drawing.Size(204, 433);
            ((System.ComponentModel.ISupportInitialize)(this.picBusyImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlvApplicationNavigation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picBusyImage;
        private System.Windows.Forms.ImageList imageList;
        private DevExpress.XtraTreeList.TreeList tlvApplicationNavigation;
        private DevExpress.XtraTreeList.Columns.TreeListColumn NodeCaption;
        private DevExpress.XtraTreeList.Columns.TreeListColumn NodeId;

    }
}
