using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.PanelHost;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation
{
    /// <summary>
    /// Generic Trading conditions view
    /// </summary>
    public partial class TradingConditionsView : UserControl, IMmcHostedView
    {
        private readonly ITradingConditionsPresenter m_Presenter;

        /// <summary>
        /// Gets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        public IMmcHostedPresenter Presenter
        {
            get { return m_Presenter; }
        }

        /// <summary>
        /// Gets or sets the trading conditions.
        /// </summary>
        /// <value>The trading conditions.</value>
        public string TradingConditions
        {
            get { return rtfTradingConditions.RtfText; }
            set { rtfTradingConditions.RtfText = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TradingConditionsView" /> class.
        /// </summary>
        /// <param name="tradingConditionsPresenter">The trading conditions presenter.</param>
        public TradingConditionsView(ITradingConditionsPresenter tradingConditionsPresenter)
        {
            InitializeComponent();

            m_Presenter = tradingConditionsPresenter;
        }

        /// <summary>
        /// Sets the description.
        /// </summary>
        /// <param name="description">The description.</param>
        public void SetDescription(string description)
        {
            lblTradingConditions.Text = description;
        }
    }
}
