/*
 * Shows one incomplete stock item read-only. The binding manager set up in InitializeComponent
 * links the stock number, duty status, references, site and creation date to
 * IncompleteStockItemViewObject properties, and the rows arrive through DataSource. The presenter
 * is only stored, and setting it calls an empty hook.
 */
using FensaFen.UI.WinForms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.IncompleteStockDetails
{
    public partial class IncompleteStockDetailsSummaryView : UserControl, IIncompleteStockDetailsSummaryView
    {
        private IIncompleteStockDetailsSummaryPresenter m_Presenter;

        public IIncompleteStockDetailsSummaryPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                // Runs after the field is assigned, so the hook sees the new presenter.
                OnPresenterSet();
            }
        }

        public IBindingList DataSource
        {
            get { return cbmIncompleteStockDetails.BindingSource; }
            // The setter casts, so the value must be a BindingSource; any other IBindingList
            // throws InvalidCastException.
            set { cbmIncompleteStockDetails.BindingSource = (BindingSource)value; }
        }

        /// <summary>
        /// Explicit implementation that forwards to the control's own Height, so callers holding
        /// the interface can resize the view.
        /// </summary>
        int IIncompleteStockDetailsSummaryView.Height
        {
            get { return Height; }
            set { Height = value; }
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public IncompleteStockDetailsSummaryView()
        {
            InitializeComponent();
            TabStop = false;
            Paint += OnPaint;

        }

        private void OnPresenterSet()
        {
        }

        private void OnPaint(object sender, PaintEventArgs e)
        {
            using (var vPen = new Pen(Color.CornflowerBlue, 1))
            {
                // y=37 falls just below the two headline boxes, which start at y=3 and are 33
                // pixels tall (3+33=36); the line is inset 8 pixels from each side.
                Point vPoint1 = new Point(8, 37);
                Point vPoint2 = new Point(this.Width - 8, 37);
                e.Graphics.DrawLine(vPen, vPoint1, vPoint2);
            }
        }

        /// <summary>
        /// Standard Dispose - thanks windows forms designer!
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
