namespace CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView
{
    partial class ExpandableListControllerView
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
            this.pnlGridHostingPanel = new System.Windows.Forms.Panel();
            this.pnlFooterPanel = new SkinnedPanel();
            this.btnToggleExpansion = new DevExpress.XtraEditors.SimpleButton();
            this.txtItemCounterFooter = new DevExpress.XtraEditors.TextEdit();
            this.lblCaption = new DevExpress.XtraEditors.LabelControl();
            this.pnlHeaderPanel = new SkinnedPanel();
            this.txtItemCounterHeader = new DevExpress.XtraEditors.TextEdit();
            this.btnAddItem = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveItem = new DevExpress.XtraEditors.SimpleButton();
            this.btnHeaderExpand = new DevExpress.XtraEditors.SimpleButton();
            this.lblInnerCaption = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFooterPanel)).BeginInit();
            this.pnlFooterPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCounterFooter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeaderPanel)).BeginInit();
            this.pnlHeaderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCounterHeader.Properties)).BeginInit();
            this.SuspendLayout();

            this.pnlGridHostingPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlGridHostingPanel.Location = new System.Drawing.Point(0, 26);
            this.pnlGridHostingPanel.Name = "pnlGridHostingPanel";
            this.pnlGridHostingPanel.Size = new System.Drawing.Size(403, 110);
            this.pnlGridHostingPanel.TabIndex = 1;

            this.pnlFooterPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlFooterPanel.Controls.Add(this.btnToggleExpansion);
            this.pnlFooterPanel.Controls.Add(this.txtItemCounterFooter);
            this.pnlFooterPanel.Controls.Add(this.lblCaption);
            this.pnlFooterPanel.ElementState = DevExpress.Utils.Drawing.ObjectState.Normal;
            this.pnlFooterPanel.Location = new System.Drawing.Point(-1, 135);
            this.pnlFooterPanel.Name = "pnlFooterPanel";
            this.pnlFooterPanel.Size = new System.Drawing.Size(404, 29);
            this.pnlFooterPanel.TabIndex = 2;

            this.btnToggleExpansion.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnToggleExpansion.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnToggleExpansion.Appearance.Options.UseBackColor = true;
            this.btnToggleExpansion.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnToggleExpansion.Image = global::CYRETIX.Sequoia.Controls.WinForms.Properties.Resources.Expand;
            this.btnToggleExpansion.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnToggleExpansion.Location = new System.Drawing.Point(379, 4);
            this.btnToggleExpansion.Name = "btnToggleExpansion";
            this.btnToggleExpansion.Size = new System.Drawing.Size(20, 20);
            this.btnToggleExpansion.TabIndex = 2;
            this.btnToggleExpansion.Click += new System.EventHandler(this.ToggleExpansion);
            this.btnToggleExpansion.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);

            this.txtItemCounterFooter.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.txtItemCounterFooter.Location = new System.Drawing.Point(334, 4);
            this.txtItemCounterFooter.Name = "txtItemCounterFooter";
            this.txtItemCounterFooter.Properties.ReadOnly = true;
            this.txtItemCounterFooter.Size = new System.Drawing.Size(41, 20);
            this.txtItemCounterFooter.TabIndex = 1;
            this.txtItemCounterFooter.TabStop = false;

            this.lblCaption.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCaption.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCaption.Location = new System.Drawing.Point(5, 8);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(76, 13);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "Label Caption";

            this.pnlHeaderPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlHeaderPanel.Controls.Add(this.txtItemCounterHeader);
            this.pnlHeaderPanel.Controls.Add(this.btnAddItem);
            this.pnlHeaderPanel.Controls.Add(this.btnRemoveItem);
            this.pnlHeaderPanel.Controls.Add(this.btnHeaderExpand);
            this.pnlHeaderPanel.Controls.Add(this.lblInnerCaption);
            this.pnlHeaderPanel.ElementState = DevExpress.Utils.Drawing.ObjectState.Normal;
            this.pnlHeaderPanel.Location = new System.Drawing.Point(-1, -1);
            this.pnlHeaderPanel.Name = "pnlHeaderPanel";
            this.pnlHeaderPanel.Size = new System.Drawing.Size(404, 29);
            this.pnlHeaderPanel.TabIndex = 0;
            this.pnlHeaderPanel.TabStop = true;

            this.txtItemCounterHeader.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.txtItemCounterHeader.Location = new System.Drawing.Point(336, 4);
            this.txtItemCounterHeader.Name = "txtItemCounterHeader";
            this.txtItemCounterHeader.Properties.ReadOnly = true;
            this.txtItemCounterHeader.Size = new System.Drawing.Size(41, 20);
            this.txtItemCounterHeader.TabIndex = 3;
            this.txtItemCounterHeader.TabStop = false;

            this.btnAddItem.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnAddItem.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnAddItem.Appearance.Options.UseBackColor = true;
            this.btnAddItem.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnAddItem.Image = global::CYRETIX.Sequoia.Controls.WinForms.Properties.Resources.AddPlus;
            this.btnAddItem.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAddItem.Location = new System.Drawing.Point(292, 4);
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.Size = new System.Drawing.Size(20, 20);
            this.btnAddItem.TabIndex = 1;
            this.btnAddItem.TabStop = false;

            this.btnRemoveItem.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnRemoveItem.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnRemoveItem.Appearance.Options.UseBackColor = true;
            this.btnRemoveItem.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnRemoveItem.Image = global::CYRETIX.Sequoia.Controls.WinForms.Properties.Resources.clear;
            this.btnRemoveItem.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRemoveItem.Location = new System.Drawing.Point(315, 4);
            this.btnRemoveItem.Name = "btnRemoveItem";
            this.btnRemoveItem.Size = new System.Drawing.Size(20, 20);
            this.btnRemoveItem.TabIndex = 2;
            this.btnRemoveItem.TabStop = false;

            this.btnHeaderExpand.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnHeaderExpand.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnHeaderExpand.Appearance.Options.UseBackColor = true;
            this.btnHeaderExpand.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnHeaderExpand.Image = global::CYRETIX.Sequoia.Controls.WinForms.Properties.Resources.Collapse;
            this.btnHeaderExpand.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnHeaderExpand.Location = new System.Drawing.Point(379, 4);
            this.btnHeaderExpand.Name = "btnHeaderExpand";
            this.btnHeaderExpand.Size = new System.Drawing.Size(20, 20);
            this.btnHeaderExpand.TabIndex = 3;
            this.btnHeaderExpand.TabStop = false;
            this.btnHeaderExpand.Click += new System.EventHandler(this.ToggleExpansion);

            this.lblInnerCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblInnerCaption.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblInnerCaption.Location = new System.Drawing.Point(5, 8);
            this.lblInnerCaption.Name = "lblInnerCaption";
            this.lblInnerCaption.Size = new System.Drawing.Size(76, 13);
            this.lblInnerCaption.TabIndex = 0;
            this.lblInnerCaption.Text = "Label Caption";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlFooterPanel);
            this.Controls.Add(this.pnlGridHostingPanel);
            this.Controls.Add(this.pnlHeaderPanel);
            this.DoubleBuffered = true;
            this.Name = "ExpandableListControllerView";
            this.Size = new System.Drawing.Size(403, 163);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.pnlFooterPanel)).EndInit();
            this.pnlFooterPanel.ResumeLayout(false);
            this.pnlFooterPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCounterFooter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeaderPanel)).EndInit();
            this.pnlHeaderPanel.ResumeLayout(false);
            this.pnlHeaderPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtItemCounterHeader.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlGridHostingPanel;
        private SkinnedPanel pnlFooterPanel;
        private DevExpress.XtraEditors.TextEdit txtItemCounterFooter;
        private DevExpress.XtraEditors.LabelControl lblCaption;
        private DevExpress.XtraEditors.SimpleButton btnToggleExpansion;
        private SkinnedPanel pnlHeaderPanel;
        private DevExpress.XtraEditors.SimpleButton btnAddItem;
        private DevExpress.XtraEditors.SimpleButton btnRemoveItem;
        private DevExpress.XtraEditors.SimpleButton btnHeaderExpand;
        private DevExpress.XtraEditors.LabelControl lblInnerCaption;
        private DevExpress.XtraEditors.TextEdit txtItemCounterHeader;
    }
}
