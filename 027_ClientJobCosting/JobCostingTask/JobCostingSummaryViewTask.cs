// Written for the build: the job costing task's summary view on the job editor (IJobCostingSummaryViewTask), registered by
// JobCostingModule and shown by JobCostingTaskPresenter once the job has a job costing record; its designer file is not in the
// source. It shows the record's status and sales invoice numbers and opens the record.
using System;
using System.Windows.Forms;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingTask
{
    public class JobCostingSummaryViewTask : JobTaskViewBase, IJobCostingSummaryViewTask
    {
        private readonly LabelControl lblStatus = new LabelControl();
        private readonly LabelControl lblSalesInvoiceNumbers = new LabelControl();
        private readonly SimpleButton btnOpenJobCosting = new SimpleButton { Text = "Open" };
        private IJobCostingTaskPresenter m_Presenter;

        public JobCostingSummaryViewTask()
        {
            Title = "Job Costing";
            var fields = new FieldTable();
            fields.Add("Status", lblStatus);
            fields.Add("Sales Invoices", lblSalesInvoiceNumbers);
            fields.Add(string.Empty, btnOpenJobCosting);
            Controls.Add(fields);
            CloseButtonClicked += OnCloseButtonClick;
        }

        public void SetDataSource(object dataSource)
        {
            lblStatus.DataBindings.Clear();
            lblSalesInvoiceNumbers.DataBindings.Clear();
            lblStatus.DataBindings.Add("Text", dataSource, "JobCostingStatus", false, DataSourceUpdateMode.Never);
            lblSalesInvoiceNumbers.DataBindings.Add("Text", dataSource, "SalesInvoiceNumbers", false, DataSourceUpdateMode.Never);
        }

        public void SetPresenter(IJobCostingTaskPresenter presenter)
        {
            m_Presenter = presenter;
            SimpleButtonClickCommandBinder.Bind(m_Presenter.OpenJobCostingRecord, btnOpenJobCosting);
        }

        private void OnCloseButtonClick(object sender, EventArgs e)
        {
            m_Presenter?.RemoveTaskCommand.Execute(null);
        }
    }
}
