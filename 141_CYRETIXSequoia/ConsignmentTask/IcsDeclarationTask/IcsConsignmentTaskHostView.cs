/*
 * A WinForms user control that frames a consignment task. It has a captioned group header and,
 * below it, a panel where the presenter places whichever task view applies. SetHostedControl swaps
 * the panel's content for the given control and docks that control to fill the panel. The rest of
 * the class is layout built in InitializeComponent and the standard disposal of the components
 * container.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Ics.ConsignmentTask.IcsDeclarationTask
{
    public class IcsConsignmentTaskHostView : UserControl, IIcsConsignmentTaskHostView
    {
        private System.ComponentModel.IContainer components;

        public IcsConsignmentTaskHostView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The argument must be a Control, otherwise the cast throws InvalidCastException. Clearing
        /// first keeps at most one hosted control in the panel, and Controls.Clear removes the
        /// previous control without disposing it.
        /// </summary>
        public void SetHostedControl(object controlToHost)
        {
            pnlTask.Controls.Clear();
            Control control = ((Control)controlToHost);
            pnlTask.Controls.Add(control);
            control.Dock = DockStyle.Fill;    
        }


        public void HostClosed()
        {
        }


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
            this.bmTasks = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.pnlTask = new System.Windows.Forms.Panel();
            this.grcTask = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.bmTasks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcTask)).BeginInit();
            this.SuspendLayout();
            // 
            // bmTasks
            // 
            this.bmTasks.AllowCustomization = false;
            this.bmTasks.AllowQuickCustomization = false;
            this.bmTasks.DockControls.Add(this.barDockControlTop);
            this.bmTasks.DockControls.Add(this.barDockControlBottom);
            this.bmTasks.DockControls.Add(this.barDockControlLeft);
            this.bmTasks.DockControls.Add(this.barDockControlRight);
            this.bmTasks.Form = this;
            this.bmTasks.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barStaticItem1});
            this.bmTasks.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(824, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 79);
            this.barDockControlBottom.Size = new System.Drawing.Size(824, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 79);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(824, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 79);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.barStaticItem1.Appearance.Options.UseFont = true;
            this.barStaticItem1.Caption = "Safety && Security (ICS2)";
            this.barStaticItem1.Id = 0;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // pnlTask
            // 
            this.pnlTask.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTask.Location = new System.Drawing.Point(0, 21);
            this.pnlTask.Name = "pnlTask";
            this.pnlTask.Size = new System.Drawing.Size(824, 59);
            this.pnlTask.TabIndex = 9;
            // 
            // grcTask
            // 
            this.grcTask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grcTask.Location = new System.Drawing.Point(0, 0);
            this.grcTask.Name = "grcTask";
            this.grcTask.Size = new System.Drawing.Size(824, 22);
            this.grcTask.TabIndex = 1;
            this.grcTask.Text = "Safety && Security (ICS2)";
            // 
            // IcsConsignmentTaskHostView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.grcTask);
            this.Controls.Add(this.pnlTask);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "IcsConsignmentTaskHostView";
            this.Size = new System.Drawing.Size(824, 79);
            ((System.ComponentModel.ISupportInitialize)(this.bmTasks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcTask)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraBars.BarManager bmTasks;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.Panel pnlTask;
        private DevExpress.XtraEditors.GroupControl grcTask;
    }

}
