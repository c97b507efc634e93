using System.ComponentModel;
using System.Windows.Forms;

using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.BusinessObjectModel;

using FensaFen.UI.WinForms;
using FensaFen.UI;
using CYRETIX.Sequoia.Client.WorksheetShared.DataConverters;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.WorksheetShared.WorksheetMainPage {
    /// <summary>
    /// Main view for the "summary" region, which gives a summary description of the currently selected worksheet.
    /// </summary>
    public partial class WorksheetSummaryView : UserControl, IWorksheetSummaryView {

        #region instance fields
        IWorksheetMainSummaryPresenter m_Presenter;
        #endregion

        #region Public Properties 
        /// <summary>
        /// Gets or sets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        public IWorksheetMainSummaryPresenter Presenter {
            get { return m_Presenter; }
            set {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        /// <value>The data source.</value>
        public IBindingList DataSource {
            get { return cbmWorksheets.BindingSource; }
            set { cbmWorksheets.BindingSource = (BindingSource)value; }
        }

        #endregion

        #region Constructors 
        /// <summary>
        /// Initializes a new instance of the <see cref="WorksheetSummaryView"/> class.
        /// </summary>
        public WorksheetSummaryView() {
            InitializeComponent();
            TabStop = false;
        }
        #endregion

        #region Responsibilities - OnPresenterSet
        /// <summary>
        /// Called when the presenter gets set.
        /// </summary>
        void OnPresenterSet() {
            AddDataConverters();
        }

        void AddDataConverters() {
            AddBindingDescriptor(pbStatus, CYRETIX.Common.Utilities.GetMemberName((WorksheetListViewObject x) => x.Self), new DataConverters.StatusIconDataConverter() { Editability = FensaFen.UI.Editability.ReadOnly });
            AddBindingDescriptor(txtFinalised, CYRETIX.Common.Utilities.GetMemberName((WorksheetListViewObject x) => x.Self), new DataConverters.WorksheetStatusDataConverter() { Editability = FensaFen.UI.Editability.ReadOnly });
            AddBindingDescriptor(dblCustomer, CYRETIX.Common.Utilities.GetMemberName((WorksheetListViewObject x) => x.Self), new DataConverters.CustomerDataConverter<WorksheetListViewObject>() { Editability = FensaFen.UI.Editability.ReadOnly });
            AddBindingDescriptor(dblShipment, CYRETIX.Common.Utilities.GetMemberName((WorksheetListViewObject x) => x.Self), new DataConverters.WorksheetShipmentDetailDataConverter() { Editability = FensaFen.UI.Editability.ReadOnly });
        }

        void AddBindingDescriptor(Control controlToBind, string propertyPath, IDataConverter dataConverter) {
            cbmWorksheets.Descriptors.Add(new ControlBindingDescriptor(controlToBind, typeof(WorksheetListViewObject), propertyPath, dataConverter));
        }
 
        #endregion

        #region IWorksheetSummaryView Members

        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        /// <value>The height.</value>
        int IWorksheetSummaryView.Height {
            get {
                return Height;
            }
            set {
                Height = value;
            }
        }

        /// <summary>
        /// Called when the host is closed; releases the bindings.
        /// </summary>
        public void HostClosed() {

            if (cbmWorksheets != null) {

                if (cbmWorksheets.BindingSource != null) {
                    cbmWorksheets.BindingSource.Clear();
                    cbmWorksheets.BindingSource.Dispose();
                    cbmWorksheets.BindingSource = null;
                }

                cbmWorksheets.Descriptors.Clear();
                cbmWorksheets.Dispose();
            }
        }

        #endregion
    }
}
