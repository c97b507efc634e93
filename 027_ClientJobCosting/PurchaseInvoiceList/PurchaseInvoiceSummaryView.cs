/*
 * A summary user control that draws a separator line and exposes its height through the view
 * interface, so the presenter can restore and save it. Setting Presenter or DataSource stores the
 * value and then calls the matching hook.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Domain;


namespace CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceList
{
    public partial class PurchaseInvoiceSummaryView : UserControl, IPurchaseInvoiceSummaryView
    {
        private IPurchaseInvoiceSummaryPresenter m_Presenter;
        private IBindingList m_DataSource;

        public IPurchaseInvoiceSummaryPresenter Presenter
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

        public PurchaseInvoiceSummaryView()
        {
            InitializeComponent();
            TabStop = false;
            Paint += OnPaint;
        }


        private void OnPresenterSet()
        {


        }

        private void BindControls()
        {

        }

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
        /// Explicit interface member mapped onto Control.Height, so the presenter's writes resize
        /// the control.
        /// </summary>
        int IPurchaseInvoiceSummaryView.Height
        {
            get { return this.Height; }
            set { this.Height = value; }
        }
    }
}
