using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordsFindPage
{
    /// <summary>
    /// Represents the summary view of a stock record found during a search.
    /// </summary>
    public partial class StockRecordSummaryView : UserControl, IStockRecordSummaryView
    {
        #region Private member variables

        private IStockRecordSummaryPresenter m_Presenter;

        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the presenter for this view.
        /// </summary>
        public IStockRecordSummaryPresenter Presenter
        {
            get
            {
                return m_Presenter;
            }
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="IBindingList"/> for the view to use when populating its data.
        /// </summary>
        public IBindingList DataSource
        {
            get
            {
                return cbmStockRecord.BindingSource;
            }
            set
            {
                cbmStockRecord.BindingSource = (BindingSource)value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StockRecordSummaryView"/> class.
        /// </summary>
        public StockRecordSummaryView()
        {
            InitializeComponent();

            // Enforce the behaviour
            TabStop = false;

            // Attach event handlers
            Paint += OnPaint;
        }

        #endregion

        #region Private methods

        private void OnPresenterSet()
        {
            
        }

        private void OnPaint(object sender, PaintEventArgs e)
        {
            using (Pen LightSteelBluePen = new Pen(Color.CornflowerBlue, 1.0f))
            {
                Point StartPoint = new Point(8, 37);
                Point EndPoint = new Point(Width - 8, 37);

                e.Graphics.DrawLine(LightSteelBluePen, StartPoint, EndPoint);
            }
        }

        #endregion

        #region IStockRecordSummaryView Members

        int IStockRecordSummaryView.Height
        {
            get
            {
                return Height;
            }
            set
            {
                Height = value;
            }
        }

        #endregion
    }
}
