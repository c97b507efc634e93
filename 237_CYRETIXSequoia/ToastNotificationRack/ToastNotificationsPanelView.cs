/*
 * Panel view that stacks toast notification views vertically in a scrollable area under a top
 * toolbar with a Clear all button. It keeps its own ordered list of toast items at the indexes the
 * presenter passes, and adds or removes each view's control in the scroll area. After every change
 * and on every resize it recomputes each control's position and width. Controls sit 2 pixels
 * apart, each as tall as its view's TrueHeight and shifted by the current scroll value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.ToastNotifications.Properties;
using CYRETIX.Sequoia.Client.ToastNotifications.ToastNotification;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.ToastNotifications.ToastNotificationRack
{
    public class ToastNotificationsPanelView : CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views.BaseAsynchronousDataView, IToastNotificationsPanelView
    {
        /// <summary>
        /// Pairs a toast view with the index it was inserted at. Placement on screen follows list
        /// order.
        /// </summary>
        private class ToastItem
        {
            public int Position { get; set; }
            public IToastNotificationView View { get; set; }

            public ToastItem(int position,
                             IToastNotificationView view)
            {
                Position = position;
                View = view;
            }
        }
        private System.ComponentModel.IContainer components;
        private Label lblNoNotifications;
        private readonly List<ToastItem> m_ActiveNotifications = new List<ToastItem>();
        private BarManager barManager1;
        private Bar bar1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem btnClearAll;
        private XtraScrollableControl xtraScrollableControl1;


        public ToastNotificationsPanelView(IUnityContainer unityContainer
                                           )
            : base (unityContainer)
        {
            InitializeComponent();
            TabStop = false;
            xtraScrollableControl1.HorizontalScroll.Visible = false;
        }

        public void SetPresenter(IToastNotificationsPanelPresenter toastNotificationsPanelPresenter)
        {
            BaseHostPresenter = toastNotificationsPanelPresenter;
            // Clicking Clear all executes the presenter's ClearAllToastNotificationCommand.
            BarItemClickedCommandBinder.Bind(toastNotificationsPanelPresenter.ClearAllToastNotificationCommand,btnClearAll);
        }

        public void SetCaption(string caption)
        {
            Text = caption;
        }

        public void AddToastNotificationToPanel(IToastNotificationView toastNotificationView, int index)
        {
            if (toastNotificationView == null)
            {
                return;
            }
            var item = new ToastItem(index, toastNotificationView);
            // List.Insert throws ArgumentOutOfRangeException if index is greater than the current
            // count. The presenter passes indexes taken from its own list, which has the same
            // length.
            m_ActiveNotifications.Insert(index,item);
            // Every toast view must be a Control, or this cast throws.
            var ctrl = (Control)item.View;
            xtraScrollableControl1.Controls.Add(ctrl);
            RepositionControls();
        }

        public void RemoveToastNotificationFromPanel(IToastNotificationView view)
        {
            if (view == null)
            {
                return;
            }
            // Views are matched by reference. A view that is not in the list is skipped, but the
            // remaining controls are still repositioned.
            var itemToRemove = m_ActiveNotifications.FirstOrDefault(x=>x.View==view);
            if (itemToRemove != null)
            {
                m_ActiveNotifications.Remove(itemToRemove);
                xtraScrollableControl1.Controls.Remove((Control)itemToRemove.View);
            }

            RepositionControls();
        }

        /// <summary>
        /// These explicit interface members forward the presenter's layout suspend and resume calls
        /// to the Control methods of the same name.
        /// </summary>
        void IToastNotificationsPanelView.SuspendLayout()
        {
            SuspendLayout();
        }

        void IToastNotificationsPanelView.ResumeLayout()
        {
            ResumeLayout();
        }

        private void OnResize(object sender, EventArgs e)
        {
            // The scroll area fills the whole control below a 26-pixel strip at the top, then its
            // contents are laid out again for the new width.
            xtraScrollableControl1.Location = new Point(0, 26);
            xtraScrollableControl1.Size = new Size(Width, Height-26);
            RepositionControls();
        }

        private void RepositionControls()
        {
            // Control width depends on whether the vertical scroll bar is showing. When it is, the
            // scroll bar width is subtracted and the right margin drops from 4 to 3. Example: a
            // scroll area 538 wide with no scroll bar gives each control a width of 538 - 4 = 534.
            var isVerticalScrollVisible = xtraScrollableControl1.VerticalScroll.Visible;
            int rightMarginPaddingWithoutVerticalScroll = 4;
            int xOffset = 0;

            if (isVerticalScrollVisible)
            {
                xOffset -= SystemInformation.VerticalScrollBarWidth;
                rightMarginPaddingWithoutVerticalScroll = 3;
            }

            var top= 0;
            foreach (var x in m_ActiveNotifications)
            {
                var ctrl = (Control)x.View;
                // Top is shifted up by the current scroll value, so the stack stays aligned with
                // the scrolled content.
                ctrl.Top = top - xtraScrollableControl1.VerticalScroll.Value;
                ctrl.Left = 2;
                ctrl.Width = xtraScrollableControl1.Width+xOffset - rightMarginPaddingWithoutVerticalScroll;
                ctrl.Height = x.View.TrueHeight;
                top += ctrl.Height + 2;
            }

            // Laying out can make the vertical scroll bar appear or disappear, which changes the
            // usable width. The method therefore runs again each time the bar's visibility flips.
            if (isVerticalScrollVisible!=xtraScrollableControl1.VerticalScroll.Visible)
            {
                
                RepositionControls();
            }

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
            this.components = new System.ComponentModel.Container();
            this.lblNoNotifications = new System.Windows.Forms.Label();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnClearAll = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNoNotifications
            // 
            this.lblNoNotifications.AutoSize = true;
            this.lblNoNotifications.Location = new System.Drawing.Point(2, 26);
            this.lblNoNotifications.MinimumSize = new System.Drawing.Size(200, 26);
            this.lblNoNotifications.Name = "lblNoNotifications";
            this.lblNoNotifications.Size = new System.Drawing.Size(200, 26);
            this.lblNoNotifications.TabIndex = 3;
            this.lblNoNotifications.Text = "No Notifications";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnClearAll});
            this.barManager1.MaxItemId = 3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnClearAll)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.RotateWhenVertical = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // btnClearAll
            // 
            this.btnClearAll.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.btnClearAll.Caption = "Clear all";
            this.btnClearAll.Id = 2;
            this.btnClearAll.Name = "btnClearAll";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(538, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 473);
            this.barDockControlBottom.Size = new System.Drawing.Size(538, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 444);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(538, 29);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 444);
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 26);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(538, 424);
            this.xtraScrollableControl1.TabIndex = 9;
            // 
            // ToastNotificationsPanelView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Controls.Add(this.lblNoNotifications);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Name = "ToastNotificationsPanelView";
            this.Size = new System.Drawing.Size(538, 473);
            this.Resize += new System.EventHandler(this.OnResize);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
