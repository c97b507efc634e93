/*
 * Summary panel user control for the awaiting-action list. It draws a separator line and exposes
 * its height to the presenter through an explicit interface member. Setting Presenter or
 * DataSource stores the value and then calls the matching hook.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Domain;


namespace CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceAwaitingActionList
{
    public partial class SalesInvoiceAwaitingActionListSummaryView : UserControl, ISalesInvoiceAwaitingActionListSummaryView
    {
        private ISalesInvoiceAwaitingActionListSummaryPresenter m_Presenter;
        private IBindingList m_DataSource;

        public ISalesInvoiceAwaitingActionListSummaryPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        public IBindingList DataSource
        {
            get { return m_DataSource; }
            set
            {
                m_DataSource = value;
                BindControls();
            }
        }

        private void OnPresenterSet()
        {


        }

        private void BindControls()
        {

        }

        public SalesInvoiceAwaitingActionListSummaryView()
        {
            InitializeComponent();
            TabStop = false;
            Paint += OnPaint;
        }

        /// <summary>
        /// Draws a one-pixel line at y = 37, inset 8 pixels from each side. For a control 250
        /// pixels wide the line runs from x = 8 to x = 242.
        /// </summary>
        private void OnPaint(object sender, PaintEventArgs e)
        {
            using (Pen linePen = new Pen(Color.CornflowerBlue, 1))
            {
                Point start = new Point(8, 37);
                Point endpoint = new Point(Width - 8, 37);
                e.Graphics.DrawLine(linePen, start, endpoint);
            }
        }

        /// <summary>
        /// Maps the interface's Height onto Control.Height, so the presenter's saved value resizes
        /// this control.
        /// </summary>
        int ISalesInvoiceAwaitingActionListSummaryView.Height
        {
            get { return this.Height; }
            set { this.Height = value; }
        }
    }
}
