using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.PopupNotification;
using DevExpress.XtraEditors;
using Microsoft.Practices.Unity;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.JobCosting.TransferBatch {
    /// <summary>
    /// The View for the Transfer Batch.
    /// </summary>
    public partial class TransferBatchView : BaseAsynchronousDataView, ITransferBatchView {
        #region Private Fields

        private ITransferBatchPresenter m_Presenter;

        #endregion

        #region Construction and Finalisation

        /// <summary>
        /// Initializes a new instance of the <see cref="TransferBatchView" /> class.
        /// </summary>
        /// <param name="unityContainer">The unity container.</param>
        public TransferBatchView(IUnityContainer unityContainer) : base(unityContainer) {
            InitializeComponent();

            popupNotificationManager.VerticalOffset = 130;
            popupNotificationManager.HorizontalOffset += SystemInformation.VerticalScrollBarWidth;
        }

        #endregion

        #region ITransferBatch Members

        /// <summary>
        ///
        /// Retrieves all details required to correctly initialise the view.
        ///
        /// This includes things like the initial size of the client area of the view.
        ///
        /// </summary>
        /// <returns>
        /// An implementation of <see cref="IViewInfo"/> containing all details required to correctly initialise the view.
        /// </returns>
        public IViewInfo GetViewInfo() {
            IViewInfo viewInfo = new ViewInfo();

            viewInfo.Add("info://requestedSize", new System.Drawing.Size(1050, 550));
            viewInfo.Add("info://minimumSize", new System.Drawing.Size(1050, 550));
            viewInfo.Add("info://caption", "Transfer Costs/Sales to Accounting System");
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);
            viewInfo.Add("info://viewTypeName", "view://transferToAccountingSystemEditor");

            return viewInfo;
        }

        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <param name="presenter">The presenter.</param>
        public void SetPresenter(ITransferBatchPresenter presenter) {
            m_Presenter = presenter;
            BaseHostPresenter = m_Presenter;

            BarItemClickedCommandBinder.Bind(m_Presenter.TransferData, btnTransferData);
            BarItemClickedCommandBinder.Bind(m_Presenter.ReprocessBatch, btnReprocessTransfer);
            BarItemClickedCommandBinder.Bind(m_Presenter.ReverseBatch, btnReverseTransfer);
        }

        /// <summary>
        /// Sets the data source.
        /// </summary>
        /// <param name="viewObject">The view object.</param>
        public void SetDataSource(TransferBatchViewObject viewObject) {
            txtAccountingSystem.Bind(viewObject, x => x.AccountingSystem);
            txtLocationForTransferFiles.Bind(viewObject, x => x.LocationOfTransferFiles);
            chkTransferCostsData.Bind(viewObject, x => x.TransferCosts);
            chkTransferSalesData.Bind(viewObject, x => x.TransferSales);
            chkRollupCostsByNominalCode.Bind(viewObject, x => x.RollupCostsByNominalCode);
            chkRollupSalesByNominalCode.Bind(viewObject, x => x.RollupSalesByNominalCode);
            dtpFrom.DataBindings.Add(
                Utilities.GetMemberName<DateEdit>(x => x.EditValue),
                viewObject, Utilities.GetMemberName<TransferBatchViewObject>(x => x.DateFrom),
                true, DataSourceUpdateMode.OnPropertyChanged);

            dtpTo.DataBindings.Add(
                Utilities.GetMemberName<DateEdit>(x => x.EditValue),
                viewObject, Utilities.GetMemberName<TransferBatchViewObject>(x => x.DateTo),
                true, DataSourceUpdateMode.OnPropertyChanged);

            txtTotalNetAmountCosts.Bind(viewObject, x => x.TotalNetAmountCosts, new UiBindingOptions { UpdateMode = DataSourceUpdateMode.OnPropertyChanged });
            txtTotalNetAmountSales.Bind(viewObject, x => x.TotalNetAmountSales, new UiBindingOptions { UpdateMode = DataSourceUpdateMode.OnPropertyChanged });
            txtTotalVatCosts.Bind(viewObject, x => x.TotalVatCosts, new UiBindingOptions { UpdateMode = DataSourceUpdateMode.OnPropertyChanged });
            txtTotalVatSales.Bind(viewObject, x => x.TotalVatSales, new UiBindingOptions { UpdateMode = DataSourceUpdateMode.OnPropertyChanged });
            txtTransferTotalCosts.Bind(viewObject, x => x.TransferTotalCosts, new UiBindingOptions { UpdateMode = DataSourceUpdateMode.OnPropertyChanged });
            txtTransferTotalSales.Bind(viewObject, x => x.TransferTotalSales, new UiBindingOptions { UpdateMode = DataSourceUpdateMode.OnPropertyChanged });
            dblReference.Bind(viewObject, x => x.Reference, new UiBindingOptions { UpdateMode = DataSourceUpdateMode.OnPropertyChanged });
            dblStatus.Bind(viewObject, x => x.StatusDescription, new UiBindingOptions { UpdateMode = DataSourceUpdateMode.OnPropertyChanged });
            memTransferInformation.Bind(viewObject, x => x.TransferBatchHistoryDisplay, new UiBindingOptions { UpdateMode = DataSourceUpdateMode.OnPropertyChanged });
        }

        /// <summary>
        /// Sets the grid.
        /// </summary>
        /// <param name="controlToHost">The control to host.</param>
        public void SetGrid(object controlToHost) {
            pnlGrid.SuspendLayout();

            pnlGrid.Controls.Clear();

            Control ctrl = (Control) controlToHost;
            pnlGrid.Controls.Add(ctrl);
            ctrl.Dock = DockStyle.Fill;

            pnlGrid.ResumeLayout();
        }

        /// <summary>
        /// Sets the validation messages.
        /// </summary>
        /// <param name="errors">A <see cref="PopupNotificationMessage" /> list of validation errors to be displayed.</param>
        public void SetValidationMessages(List<PopupNotificationMessage> errors) {
            popupNotificationManager.SetMessages(errors);
        }

        /// <summary>
        /// Shows the validation messages.
        /// </summary>
        /// <param name="show">boolean value to show or hide messages.</param>
        public void ShowValidationMessages(bool show) {
            if (show) {
                popupNotificationManager.Show();
                return;
            }

            popupNotificationManager.Hide();
        }

        /// <summary>
        /// Put the view into readonly mode.
        /// </summary>
        public void SetReadOnlyView() {
            chkTransferCostsData.Enabled = false;
            chkTransferCostsData.Properties.ReadOnly = true;
            chkTransferSalesData.Enabled = false;
            chkTransferSalesData.Properties.ReadOnly = true;
            dtpTo.Properties.ReadOnly = true;
            dtpFrom.Properties.ReadOnly = true;
            btnTransferData.Enabled = false;
        }

        #endregion

        #region INotifyWindowClosing and INotifyWindowClosed Members

        /// <summary>
        /// Hosts the window ref cancel.
        /// </summary>
        /// <param name="cancel">if set to <c>true</c> [cancel].</param>
        public void HostClosing(ref bool cancel) {
            m_Presenter?.HostClosing(ref cancel);
        }

        /// <summary>
        /// Hosts the window closed.
        /// </summary>
        public void HostClosed() {
            BarItemClickedCommandBinder.Unbind(btnTransferData);
            BarItemClickedCommandBinder.Unbind(btnReprocessTransfer);
            BarItemClickedCommandBinder.Unbind(btnReverseTransfer);

            m_Presenter?.HostClosed();
        }

        #endregion

        #region Validation

        /// <summary>
        /// Validates the instance.
        /// </summary>
        /// <returns>true when valid, false otherwise.</returns>
        bool ITransferBatchView.Validate() {
            return base.Validate();
        }

        #endregion
    }
}
