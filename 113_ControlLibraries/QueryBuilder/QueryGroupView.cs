/*
 * A WinForms user control that stacks query line controls vertically inside a colour panel and
 * keeps its own height matched to the number of stacked controls. SetPresenter stores the
 * presenter and sets a starting height and a minimum size. After that, every add or remove through
 * the stack recalculates the height from the control count. ForceRefresh does the same resize,
 * then re-docks and repaints both inner panels.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder
{
    /// <summary>
    /// Query Group Control containing a number of lines joined together with operators
    /// This Query Group will use a Stack Panel with a custom Padding.
    /// </summary>
    public class QueryGroupView : DevExpress.XtraEditors.XtraUserControl, IQueryGroupView
    {
        private const int InnerControlPadding = 2;
        private const int MinimumLineWidth = 550;

        private System.ComponentModel.IContainer components = null;
        private StackPanel flpQueryLayout;
        private DevExpress.XtraEditors.PanelControl pnlColourProvider;

        /// <summary>
        /// Each row in the stack takes the shared query line height plus two pixels of padding.
        /// </summary>
        private readonly int m_LineHeight = QueryBuilderConstants.QueryLineHeight + InnerControlPadding;

        public IQueryGroupPresenter Presenter { get; private set; }

        public QueryGroupView()
        {
            InitializeComponent();

            // InitializeComponent has already set the stack panel's margin to zero, so this works
            // out to a custom padding of 10.
            flpQueryLayout.CustomPadding = 10 - (flpQueryLayout.Margin.Right + flpQueryLayout.Margin.Left);
        }

        public void SetPresenter(IQueryGroupPresenter presenter, int minimumNumberOfLines, int minimumHeightToSetQueryLineViewControlsTo)
        {
            Presenter = presenter;

            // The starting height is two pixels of padding above and below, plus one row height
            // per expected line. For example, 3 lines give 4 + 3 × (QueryLineHeight + 2).
            base.Height = (2 * InnerControlPadding) + ( minimumNumberOfLines * m_LineHeight);
            this.MinimumSize = new Size(MinimumLineWidth, minimumHeightToSetQueryLineViewControlsTo);

        }

        public void AddControlToBottomOfStack(Control controlToAddToBottomOfStack)
        {
            flpQueryLayout.AddControlToBottomOfStack(controlToAddToBottomOfStack);
            ResizeControl();
        }

        public void RemoveControlFromStack(Control controlToRemove)
        {
            flpQueryLayout.RemoveControlFromStack(controlToRemove);
            ResizeControl();
        }

        private void ResizeControl()
        {

            // This counts every control in the stack panel. A cancel control added by the group
            // presenter therefore takes a row of height just like a query line.
            base.Size = new System.Drawing.Size(base.Width, (2*InnerControlPadding) + flpQueryLayout.Controls.Count * m_LineHeight);
        }
        

        public void TearDown()
        {
            Presenter = null;
        }

        public void ForceRefresh()
        {
            ResizeControl();

            // Docking is set to fill again before each repaint, so both panels cover the resized
            // control.
            pnlColourProvider.Dock = DockStyle.Fill;
            pnlColourProvider.Refresh();

            flpQueryLayout.Dock = DockStyle.Fill;
            flpQueryLayout.Refresh();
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
            this.flpQueryLayout = new StackPanel();
            this.pnlColourProvider = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlColourProvider)).BeginInit();
            this.pnlColourProvider.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpQueryLayout
            // 
            this.flpQueryLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpQueryLayout.Location = new System.Drawing.Point(2, 2);
            this.flpQueryLayout.Margin = new System.Windows.Forms.Padding(0);
            this.flpQueryLayout.Name = "flpQueryLayout";
            this.flpQueryLayout.Size = new System.Drawing.Size(479, 350);
            this.flpQueryLayout.TabIndex = 0;
            // 
            // pnlColourProvider
            // 
            this.pnlColourProvider.Controls.Add(this.flpQueryLayout);
            this.pnlColourProvider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlColourProvider.Location = new System.Drawing.Point(0, 0);
            this.pnlColourProvider.Name = "pnlColourProvider";
            this.pnlColourProvider.Size = new System.Drawing.Size(483, 354);
            this.pnlColourProvider.TabIndex = 1;
            // 
            // QueryGroupView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlColourProvider);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Name = "QueryGroupView";
            this.Size = new System.Drawing.Size(483, 354);
            ((System.ComponentModel.ISupportInitialize)(this.pnlColourProvider)).EndInit();
            this.pnlColourProvider.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
