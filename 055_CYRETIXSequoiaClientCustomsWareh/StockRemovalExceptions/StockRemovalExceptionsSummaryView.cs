using System.ComponentModel;
using CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel;
using System.Windows.Forms;
using System.Drawing;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalExceptions
{
    public partial class StockRemovalExceptionsSummaryView : UserControl, IStockRemovalExceptionsSummaryView
    {

        #region Properties (3)

        /// <summary>
        /// Gets or sets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        public IStockRemovalExceptionsSummaryPresenter Presenter { get; set; }

        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        /// <value>The data source.</value>
        public IBindingList DataSource
        {
            get { return cbmStockRemovalExceptions.BindingSource; }
            set { cbmStockRemovalExceptions.BindingSource = (BindingSource) value; }
        }

        /// <summary>
        /// Gets or sets the height of the view.
        /// </summary>
        /// <value>The height.</value>
        int IStockRemovalExceptionsSummaryView.Height
        {
            get { return Height; }
            set { Height = value; }
        }

        #endregion Properties

        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the <see cref="StockRemovalExceptionsSummaryView"/> class.
        /// </summary>
        public StockRemovalExceptionsSummaryView()
        {
            InitializeComponent();
            TabStop = false;
            Paint += OnPaint;
        }

        #endregion Constructors

        #region Methods (1)

        private void OnPaint(object sender, PaintEventArgs e)
        {
            using (Pen cornFlowerBluePen = new Pen(Color.CornflowerBlue))
            {
                //start point from bottom left of the rectangle
                Point startPoint = new Point(8, 37);

                //end point from bottom right of the rectangle
                Point endPoint = new Point(Width - 8, 37);

                //Draw the line
                e.Graphics.DrawLine(cornFlowerBluePen, startPoint, endPoint);
            }
        }

        #endregion Methods
    }
}
