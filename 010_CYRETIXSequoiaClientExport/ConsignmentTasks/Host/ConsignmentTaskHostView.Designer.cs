using System.ComponentModel;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Export.ConsignmentTasks.Host
{
    partial class ConsignmentTaskHostView 
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.bmTasks = new DevExpress.XtraBars.BarManager(this.components);
            this.barTasks = new DevExpress.XtraBars.Bar();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.xscActionTasks = new DevExpress.XtraEditors.XtraScrollableControl();
            this.btnNew = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.bmTasks)).BeginInit();
            this.SuspendLayout();
            // 
            // bmTasks
            // 
            this.bmTasks.AllowCustomization = false;
            this.bmTasks.AllowQuickCustomization = false;
            this.bmTasks.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barTasks});
            this.bmTasks.DockControls.Add(this.barDockControlTop);
            this.bmTasks.DockControls.Add(this.barDockControlBottom);
            this.bmTasks.DockControls.Add(this.barDockControlLeft);
            this.bmTasks.DockControls.Add(this.barDockControlRight);
            this.bmTasks.Form = this;
            this.bmTasks.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barStaticItem1,
            this.btnNew});
            this.bmTasks.MaxItemId = 4;
            // 
            // barTasks
            // 
            this.barTasks.BarName = "Main menu";
            this.barTasks.DockCol = 0;
            this.barTasks.DockRow = 0;
            this.barTasks.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barTasks.FloatSize = new System.Drawing.Size(167, 31);
            this.barTasks.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNew)});
            this.barTasks.OptionsBar.AllowQuickCustomization = false;
            this.barTasks.OptionsBar.DisableClose = true;
            this.barTasks.OptionsBar.DisableCustomization = true;
            this.barTasks.OptionsBar.DrawDragBorder = false;
            this.barTasks.OptionsBar.RotateWhenVertical = false;
            this.barTasks.OptionsBar.UseWholeRow = true;
            this.barTasks.Text = "Tasks";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.barStaticItem1.Appearance.Options.UseFont = true;
            this.barStaticItem1.Caption = "ICS2 ENS Declaration";
            this.barStaticItem1.Id = 0;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1112, 31);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 518);
            this.barDockControlBottom.Size = new System.Drawing.Size(1112, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 487);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1112, 31);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 487);
            // 
            // xscActionTasks
            // 
            this.xscActionTasks.Appearance.BackColor = System.Drawing.Color.White;
            this.xscActionTasks.Appearance.BorderColor = System.Drawing.Color.Black;
            this.xscActionTasks.Appearance.Options.UseBackColor = true;
            this.xscActionTasks.Appearance.Options.UseBorderColor = true;
            this.xscActionTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xscActionTasks.FireScrollEventOnMouseWheel = true;
            this.xscActionTasks.Location = new System.Drawing.Point(0, 31);
            this.xscActionTasks.Name = "xscActionTasks";
            this.xscActionTasks.Size = new System.Drawing.Size(1112, 487);
            this.xscActionTasks.TabIndex = 4;
            // 
            // btnNew
            // 
            this.btnNew.Caption = "New";
            this.btnNew.Glyph = global::CYRETIX.Sequoia.Client.Export.Properties.Resources.exportAddImage;
            this.btnNew.Id = 3;
            this.btnNew.Name = "btnNew";
            this.btnNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // ConsignmentTaskHostView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xscActionTasks);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ConsignmentTaskHostView";
            this.Size = new System.Drawing.Size(1112, 518);
            ((System.ComponentModel.ISupportInitialize)(this.bmTasks)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private BarManager bmTasks;
        private Bar barTasks;
        private BarStaticItem barStaticItem1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private XtraScrollableControl xscActionTasks;
        private BarButtonItem btnNew;
    }
}
