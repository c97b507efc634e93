/*
 * Shows a job task panel titled "Delivery" with a delivery note's reference, recipient name and
 * delivery date. SetDataSource wraps the given object in a BindingSource that the designer's
 * binding manager maps onto the three labels. SetPresenter binds the four context-menu items to
 * the presenter's open, delete, print and email commands. Double-clicking the panel or its labels
 * opens the note and the close button removes the task, both through the presenter, so
 * SetPresenter must run first.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.Transportation.DeliveryNoteTask {
    /// <summary>
    /// A view of for the delivery note summary view.
    /// </summary>
    public partial class DeliveryNoteSummaryViewTask : JobTaskViewBase, IDeliveryNoteSummaryViewTask
    {
        private IDeliveryNoteTaskPresenter m_Presenter;
        private BindingSource m_BindingSource;

        public DeliveryNoteSummaryViewTask() {
            this.InitializeComponent();
            base.Title = "Delivery";

            imlCompletedTaskImageList.Images.Add(Infrastructure.Properties.Resources.TaskNotComplete);
            imlCompletedTaskImageList.Images.Add(Infrastructure.Properties.Resources.TaskComplete);
        }

        /// <summary>
        /// An empty data member binds the labels to the data source itself rather than to one of
        /// its list properties.
        /// </summary>
        public void SetDataSource(object dataSource) {
            // Record a binding source   
            m_BindingSource = new BindingSource(dataSource, string.Empty);
            cbmDeliveryNoteSummaryView.BindingSource = m_BindingSource;
        }

        public void SetPresenter(IDeliveryNoteTaskPresenter presenter) {
            m_Presenter = presenter;

            BarItemClickedCommandBinder.Bind(m_Presenter.OpenDeliveryNoteCommand, btnOpenDeliveryNote);
            BarItemClickedCommandBinder.Bind(m_Presenter.DeleteDeliveryNoteCommand, btnDeleteDeliveryNote);
            BarItemClickedCommandBinder.Bind(m_Presenter.PrintDeliveryNoteCommand, btnPrintDeliveryNote);
            BarItemClickedCommandBinder.Bind(m_Presenter.EmailDeliveryNoteCommand, btnEmailDeliveryNote);
        }

        private void OnCloseButtonClicked(object sender, EventArgs e) {
            m_Presenter.RemoveTaskCommand.Execute(null);
        }

        private void DoubleClickCommandHandler(object sender, EventArgs e)
        {
            m_Presenter.OpenDeliveryNoteCommand.Execute(null);
        }
    }
}
