/*
 * Hosts a WPF air waybill editor inside a WinForms panel through an ElementHost and wires the
 * DevExpress toolbar items to commands on the presenter. HostControl must run before any FWB menu
 * or checkbox logic, because those methods read the hosted view's header model. The "send FWB"
 * check item and the header's SendFwbMessage value are kept in sync both ways: header changes
 * update the check item, and user toggles go to the presenter. The presenter's RetryCommand runs
 * once, whichever comes second: the first paint or the call to HostControl.
 */
using System.Linq.Expressions;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.Model;
using CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.View;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraBars;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Export.AirwayBill
{
    public partial class AirwayBillWinformsHostingView : BaseAsynchronousDataView, IAirwayBillWinformsHostingView
    {
        #region fields
        /// <summary>
        /// Set by HostControl and cleared in HostClosed.
        /// </summary>
        private IAirwayBillMvvmView m_HostedView;
        private IAirwayBillPresenter m_Presenter;
        /// <summary>
        /// Set on the first paint; together with m_FirstShownRefreshed it keeps RetryCommand from
        /// running more than once.
        /// </summary>
        private bool m_FirstShown;
        private bool m_FirstShownRefreshed;

        #endregion fields

        #region constructor

        public AirwayBillWinformsHostingView()
        {
            InitializeComponent();
        }

        public AirwayBillWinformsHostingView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }



        #endregion constructor


        public void HostControl(IAirwayBillMvvmView control, IAirwayBillPresenter presenter)
        {
            m_HostedView = control;
            m_Presenter = presenter;

            SuspendLayout();
            // Removes any element that is already hosted, so the new host is the panel's only
            // child.
            pnlHost.Controls.Clear();

            var host = new System.Windows.Forms.Integration.ElementHost();

            host.Child = (System.Windows.UIElement)m_HostedView;
            // Reading Handle creates the ElementHost's window if needed, so the header receives a
            // real window handle.
            m_HostedView.ViewModel.AwbHeader.ParentHandle = host.Handle;

            pnlHost.Controls.Add(host);
            host.Dock = DockStyle.Fill;

            ResumeLayout();

            m_HostedView.ViewModel.AwbHeader.PropertyChanged += OnAwbHeaderPropertyChanged;

            // The check item is synced before the FWB submenu is enabled, so both reflect the same
            // header value.
            SetUiSendFwbMessageCheckBox();
            SetupFwbMenu();
            SetPdfGlyph();

            // If the view was painted before it was hosted, OnPaint found no presenter and skipped
            // the refresh, so the refresh runs here instead.
            if (m_FirstShown && !m_FirstShownRefreshed)
            {
                m_FirstShownRefreshed = true;
                m_Presenter.RetryCommand.Execute(null);
            }

            BarItemClickedCommandBinder.Bind(presenter.PrintCommand, btnPrint);
            BarItemClickedCommandBinder.Bind(presenter.GeneratePdfCommand, btnCreatePdf);
        }

        private void SetPdfGlyph()
        {
            var image = IconReader.GetFileIcon(".pdf", IconReader.IconSize.Large, false ).ToBitmap();
            btnCreatePdf.Glyph = image;
            btnCreatePdf.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        }

        private void SetupFwbMenu()
        {
            // All seven FWB items share one command; each passes its own ShowFwbType value as the
            // parameter.
            BarItemClickedCommandBinder.Bind(m_Presenter.ShowFwbDetailCommand, btnShowShipperFwb, item => ShowFwbType.Shipper);
            BarItemClickedCommandBinder.Bind(m_Presenter.ShowFwbDetailCommand, btnShowConsigneeFwb, item => ShowFwbType.Consignee);
            BarItemClickedCommandBinder.Bind(m_Presenter.ShowFwbDetailCommand, btnShowAccountingInformationFwb, item => ShowFwbType.AccountingInformation);
            BarItemClickedCommandBinder.Bind(m_Presenter.ShowFwbDetailCommand, btnShowAlsoNotifyFwb, item => ShowFwbType.AlsoNotify);
            BarItemClickedCommandBinder.Bind(m_Presenter.ShowFwbDetailCommand, btnShowOtherServiceInformationFwb, item => ShowFwbType.OtherServiceInformation);
            BarItemClickedCommandBinder.Bind(m_Presenter.ShowFwbDetailCommand, btnShowSpecialServiceRequestFwb, item => ShowFwbType.SpecialServiceRequest);
            BarItemClickedCommandBinder.Bind(m_Presenter.ShowFwbDetailCommand, btnShowIssuingCarriersAgentDetail, item => ShowFwbType.IssuingCarrierAgentDetail);
            BarItemClickedCommandBinder.Bind(m_Presenter.DeleteCommand, btnDelete);
            BarItemClickedCommandBinder.Bind(m_Presenter.SaveCommand, btnSaveAndClose);
            BarItemClickedCommandBinder.Bind(m_Presenter.OpenBarcodeLabelCommand, btnBarcodeLabel);
            BarItemClickedCommandBinder.Bind(m_Presenter.OpenConsignmentSecurityDeclarationCommand, btnConsignmentSecurityDeclaration);

            ShowFwbMenu();
        }

        #region events

        private void OnAwbHeaderPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Property names come from member expressions, so a renamed model property still
            // matches here.
            if (e.PropertyName == Utilities.GetMemberName<AwbHeaderModel>(x => x.SendFwbMessage))
            {
                SetUiSendFwbMessageCheckBox();
                ShowFwbMenu();
            }
            else if (e.PropertyName == Utilities.GetMemberName<AwbHeaderModel>(x => x.CanSendFwb))
            {
                // Sender is assumed to be the header model this view subscribed to.
                barChkSendFwb.Enabled = ((AwbHeaderModel)sender).CanSendFwb;
            }
        }

        private void ShowFwbMenu()
        {
            barFwbData.Enabled = m_HostedView.ViewModel.AwbHeader.SendFwbMessage;
        }

        private void SetUiSendFwbMessageCheckBox()
        {
            // Detaching the handler while Checked is set keeps a model-driven change from being
            // sent back to the presenter as if the user had toggled it.
            barChkSendFwb.CheckedChanged -= OnBarChkSendFwbCheckedChanged;
            barChkSendFwb.Checked = m_HostedView.ViewModel.AwbHeader.SendFwbMessage;
            barChkSendFwb.CheckedChanged += OnBarChkSendFwbCheckedChanged;
        }

        /// <summary>
        /// After the presenter updates, the header's PropertyChanged event resyncs the check item
        /// and the FWB submenu.
        /// </summary>
        private void OnBarChkSendFwbCheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (m_Presenter != null)
            {
                m_Presenter.UpdateSendFwbStatus(barChkSendFwb.Checked);
            }
        }

        /// <summary>
        /// The presenter can set cancel to stop the close; with no presenter, cancel stays as the
        /// caller passed it.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if( m_Presenter != null){
                m_Presenter.HostClosing(ref cancel);
            }
        }

        public void HostClosed()
        {
            if (m_Presenter != null)
            {
                m_Presenter.HostClosed();
            }
            m_HostedView = null;
        }

        #endregion events

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Only the first paint continues past this point.
            if( m_FirstShown ){ return; }
            m_FirstShown = true;

            // A null presenter means HostControl has not run yet; it will do the refresh itself,
            // because m_FirstShown is now true.
            if (!m_FirstShownRefreshed && m_Presenter != null)
            {
                m_FirstShownRefreshed = true;
                m_Presenter.RetryCommand.Execute(null);
            }
        }
    }
}
