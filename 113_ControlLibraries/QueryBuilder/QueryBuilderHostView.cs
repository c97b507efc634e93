/*
 * Hosts a vertical stack of query-line controls and resizes itself to fit them. Callers add or
 * remove controls through the stack panel, then call ResizeControlToFitContent or ForceRefresh.
 * Each later change of this control's size is copied onto the panel by the Resize handler, so the
 * panel tracks the host.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Size = System.Drawing.Size;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder
{
    public class QueryBuilderHostView : XtraUserControl, IQueryBuilderHostView
    {
        private IContainer components;
        private StackPanel flpQueryLayout;

        public INonPublicQueryBuilderPresenter Presenter { get; private set; }

        public QueryBuilderHostView()
        {
            InitializeComponent();
            // InitializeComponent sets Size before it subscribes to Resize, so this call is what
            // first copies 550 by 34 onto the 486-wide panel.
            QueryBuilderHostViewResize(this, new EventArgs());
        }

        #region IQueryBuilderHostView Members



        public void SetPresenter(INonPublicQueryBuilderPresenter presenter)
        {
            Presenter = presenter;
        }

        public void AddControlToBottomOfStack(Control controlToAddToBottomOfStack)
        {
            flpQueryLayout.AddControlToBottomOfStack(controlToAddToBottomOfStack);
        }

        public void RemoveControlFromStack(Control controlToRemove)
        {
            flpQueryLayout.RemoveControlFromStack(controlToRemove);
        }

        public void ForceRefresh(int width)
        {
            // Setting Width raises Resize when the value changes. The panel width is also set
            // directly here, then the panel is redrawn and the height is refitted.
            Width = width;
            flpQueryLayout.Width = Width;
            flpQueryLayout.Refresh();
            ResizeControlToFitContent();
        }

        #endregion


        private void QueryBuilderHostViewResize(object sender, EventArgs e)
        {
            flpQueryLayout.Size = Size;
        }

        /// <summary>
        /// Resizes the control to fit content dynamically.
        /// </summary>
        public void ResizeControlToFitContent()
        {
            // Height is 5 plus the sum of the child heights: three 24-high lines give 5 + 72 = 77.
            // Width only grows, to the widest child, and never shrinks here.
            int currentHeight = 5;  
            
            foreach (Control control in flpQueryLayout.Controls)
            {
                currentHeight += control.Height;
                Width = Math.Max(Width, control.Width);
            }

            // Setting Size raises Resize, which copies the new size onto the panel.
            Size = new Size(Width, currentHeight);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            flpQueryLayout = new StackPanel();
            SuspendLayout();
            //
            // flpQueryLayout
            //
            flpQueryLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flpQueryLayout.BackColor = Color.White;
            flpQueryLayout.CustomPadding = 0;
            flpQueryLayout.FlowDirection = FlowDirection.TopDown;
            flpQueryLayout.Location = new Point(0, 0);
            flpQueryLayout.Name = "flpQueryLayout";
            flpQueryLayout.Size = new Size(486, 34);
            flpQueryLayout.TabIndex = 0;
            flpQueryLayout.WrapContents = false;
            //
            // QueryBuilderHostView
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(flpQueryLayout);
            DoubleBuffered = true;
            MinimumSize = new Size(550, 34);
            Name = "QueryBuilderHostView";
            Size = new Size(550, 34);
            Resize += new EventHandler(QueryBuilderHostViewResize);
            ResumeLayout(false);
        }
    }
}
