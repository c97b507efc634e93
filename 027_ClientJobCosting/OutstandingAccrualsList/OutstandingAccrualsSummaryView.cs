/*
 * A white summary panel that shows an Outstanding Accruals heading above a thin painted divider.
 * It holds the presenter and binding list handed to it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.JobCosting.OutstandingAccrualsList
{
    public partial class OutstandingAccrualsSummaryView : UserControl, IOutstandingAccrualsSummaryView
    {
        private IOutstandingAccrualsSummaryPresenter m_Presenter;
        private IBindingList m_DataSource;

        public OutstandingAccrualsSummaryView()
        {
            InitializeComponent();
            // Taking the panel out of the tab order lets keyboard focus pass over it.
            TabStop = false;
            Paint += OnPaint;
        }

        public IOutstandingAccrualsSummaryPresenter Presenter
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
        
        private void OnPaint(object sender, PaintEventArgs e)
        {
            // The using block disposes the pen after each paint.
            using (Pen p = new Pen(Color.CornflowerBlue, 1))
            {
                // At y 37 the line sits just under the heading, which starts at y 8 and is 29
                // high. At the designer width of 945 it runs from x 8 to 937, leaving an 8 pixel
                // margin on each side.
                Point p1 = new Point(8, 37);
                Point p2 = new Point(Width - 8, 37);
                e.Graphics.DrawLine(p, p1, p2);
            }
        }
    }
}
