/*
 * A user control that holds a single panel, into which the presenter places the grid control it
 * builds.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
    public partial class StockDetailsView : UserControl, IStockDetailsView
    {
        private IStockDetailsPresenter m_StockDetailsPresenter;

        public IStockDetailsPresenter Presenter
        {
            get { return m_StockDetailsPresenter; }
            set
            {
                m_StockDetailsPresenter = value;
                // SetPresenter currently has no body, so setting the presenter only stores the
                // reference.
                SetPresenter();
            }
        }

        public StockDetailsView()
        {
            InitializeComponent();
        }


        private void SetPresenter()
        {
        }

        public void SetControl(Control controlToSetInPanel)
        {
            SuspendLayout();
            // Any control already in the panel is removed, so repeated calls replace the grid
            // rather than stacking controls; layout is suspended while the panel's contents are
            // swapped.
            if (pnlStockDetails.Controls.Count > 0)
            {
                pnlStockDetails.Controls.Clear();
            }
            pnlStockDetails.Controls.Add(controlToSetInPanel);
            controlToSetInPanel.Dock = DockStyle.Fill;
            ResumeLayout();
        }
    }
}
