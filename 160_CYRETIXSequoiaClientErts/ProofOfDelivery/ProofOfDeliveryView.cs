/*
 * Shows one delivery record and its proof-of-delivery details in read-only fields, with a
 * presenter supplying the data, the grid and the close action. SetPresenter wires the Close button
 * to the presenter's command, SetBinding ties each text box and the reference label to a view
 * object, and HostGrid places a supplied control in the grid panel. HostClosed undoes the button
 * binding and passes the close on to the presenter.
 */
using System.Windows.Forms;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using System.Drawing;

namespace CYRETIX.Sequoia.Client.Erts.ProofOfDelivery
{
    public partial class ProofOfDeliveryView : UserControl, 
        IQuanebexProofOfDeliveryView, INotifyWindowClosed, IViewInfoProvider
    {
        private IQuanebexProofOfDeliveryPresenter m_Presenter;

        public ProofOfDeliveryView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a fresh key/value set each call, asking for a fixed 820x461 requested and minimum
        /// size, no minimise or maximise box, and a taskbar entry.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            IViewInfo viewInfo = new ViewInfo();
            viewInfo.Add("info://viewTypeName", "view://proofOfDeliveryView/");
            viewInfo.Add("info://caption", "Proof of Delivery");
            viewInfo.Add("info://requestedSize", new Size(820, 461));
            viewInfo.Add("info://minimumSize", new Size(820, 461));
            viewInfo.Add("info://showMinimiseBox", false);
            viewInfo.Add("info://showMaximiseBox", false);
            viewInfo.Add("info://showInTaskBar", true);
            return viewInfo;
        }

        /// <summary>
        /// Clearing the panel first keeps at most one hosted grid. The cast throws
        /// InvalidCastException if the argument is not a Control. Fill docking makes the grid
        /// follow the panel's anchored resizing.
        /// </summary>
        public void HostGrid(object controlToHost)
        {
            SuspendLayout();
            pnlGrid.Controls.Clear();
            var c = (Control)controlToHost;
            pnlGrid.Controls.Add(c);
            c.Dock = DockStyle.Fill;
            ResumeLayout();
        }
        
        public void SetPresenter(IQuanebexProofOfDeliveryPresenter presenter)
        {
            // Kept so HostClosed can notify the presenter later.
            m_Presenter = presenter;
            BarItemClickedCommandBinder.Bind(presenter.CloseCommand, btnClose);
        }

        public void SetBinding(QuanebexDeliveryViewObject viewObject)
        {
            // Each Bind call links one control to the view object property chosen by its lambda.
            txtDeliveredBy.Bind(viewObject, o => o.DeliveredBy);
            txtDeliveredOn.Bind(viewObject, o => o.DeliveredOn);
            lblReference.Bind(viewObject, o => o.DeliveryReference);

            txtPodCompany.Bind(viewObject, o => o.Company);
            txtPodVehicle.Bind(viewObject, o => o.VehicleRegistration);
            txtPodName.Bind(viewObject, o => o.DriverName);
            txtPodCollectionNote.Bind(viewObject, o => o.CollectionNoteReference);
            txtIdType.Bind(viewObject, o => o.IdentityReferenceType);
            txtPodIdentification.Bind(viewObject, o => o.IdentityReference);

        }

        public void HostClosed()
        {
            BarItemClickedCommandBinder.Unbind(btnClose);
            // Covers a close that happens before SetPresenter was called.
            if (m_Presenter != null)
                m_Presenter.HostClosed();
        }
    }
}
