using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Ncts.DataConverters;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using FensaFen.Persistence;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.Ncts.NctsMovementMainPage
{
    public partial class NctsMovementMainSummaryView : UserControl, INctsMovementMainSummaryView
    {
        #region Fields

        private INctsMovementMainSummaryPresenter m_Presenter;

        #endregion

        #region Properties

        #region INctsMovementMainSummaryView Members

        /// <summary>
        /// Gets or sets the Presenter.
        /// </summary>
        /// <value>The Presenter</value>
        public INctsMovementMainSummaryPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        /// <summary>
        /// Gets or sets the data source of the summary view.
        /// </summary>
        /// <value>The data source.</value>
        public IBindingList DataSource
        {
            get { return cbmMovementSummary.BindingSource; }
            set { cbmMovementSummary.BindingSource = (BindingSource) value; }
        }

        #endregion

        #endregion

        #region Events

        /// <summary>
        /// Hosts the closed.
        /// </summary>
        public void HostClosed()
        {
            if (cbmMovementSummary != null)
            {
                if (cbmMovementSummary.BindingSource != null)
                {
                    cbmMovementSummary.BindingSource.Clear();
                    cbmMovementSummary.BindingSource.Dispose();
                    cbmMovementSummary.BindingSource = null;
                }

                cbmMovementSummary.Descriptors.Clear();
                cbmMovementSummary.Dispose();
            }
        }

        #endregion

        #region methods

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="NctsMovementMainSummaryView"/> class.
        /// </summary>
        public NctsMovementMainSummaryView()
        {
            InitializeComponent();
            TabStop = false;
        }

        #endregion

        #region private

        private void OnPresenterSet()
        {
            AddDataConverters();
        }

        /// <summary>
        /// Adds the data converters.
        /// </summary>
        private void AddDataConverters()
        {
            AddBindingDescriptor(txtConsignee,
                                 Utilities.GetMemberName<NctsListViewObject>(x => x.Self),
                                 new MovementConsigneeDataConverter { Editability = Editability.ReadOnly });

            AddBindingDescriptor(txtConsignor,
                Utilities.GetMemberName<NctsListViewObject>(x => x.Self),
                new MovementConsignorDataConverter { Editability = Editability.ReadOnly });

            AddBindingDescriptor(txtExportCountry,
                                 Utilities.GetMemberName<NctsListViewObject>(x => x.Self),
                                 new MovementDispatchCountryDataConverter { Editability = Editability.ReadOnly });
            
            AddBindingDescriptor(txtDestination,
                                 Utilities.GetMemberName<NctsListViewObject>(x => x.Self),
                                 new MovementDestinationCountryDataConverter { Editability = Editability.ReadOnly });
            
            AddBindingDescriptor(txtTransportMode,
                                 Utilities.GetMemberName<NctsListViewObject>(x => x.Self),
                                 new MovementTransportModeDataConverter{ Editability = Editability.ReadOnly });
        }

        /// <summary>
        /// Adds the binding descriptor.
        /// </summary>
        /// <param name="controlToBind">The control to bind.</param>
        /// <param name="propertyPath">The property path.</param>
        /// <param name="dataConverter">The data converter.</param>
        private void AddBindingDescriptor(Control controlToBind, string propertyPath, IDataConverter dataConverter)
        {
            cbmMovementSummary.Descriptors.Add(new ControlBindingDescriptor(controlToBind,
                                                                            typeof (NctsListViewObject),
                                                                            propertyPath,
                                                                            dataConverter));
        }

        /// <summary>
        /// Handles the Paint event of the NctsMovementMainSummaryView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
        private void OnPaint(object sender, PaintEventArgs e)
        {
            // horizontal line
            using (var p = new Pen(Color.CornflowerBlue, 1))
            {
                var Start = new Point(8, 37);
                var End = new Point(Width - 8, 37);
                e.Graphics.DrawLine(p, Start, End);
            }
        }

        #endregion

        #endregion

        #region Interface implementations

        #region INctsMovementMainSummaryView Members

        /// <summary>
        /// Gets or sets the height of the view.
        /// </summary>
        /// <value>The height of the view.</value>
        int INctsMovementMainSummaryView.Height
        {
            get { return Height; }
            set { Height = value; }
        }

        #endregion

        #endregion
    }
}
