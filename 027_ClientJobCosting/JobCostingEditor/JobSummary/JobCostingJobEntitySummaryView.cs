// Written for the build: the job summary panel of the job costing editor (IJobCostingEntitySummaryView for a job), registered by
// JobCostingModule under "jobCostingSummaryView://Job" and filled by JobCostingJobEntitySummaryPresenter; its designer file is
// not in the source. It shows the job's reference, parties, route, goods and weight, and opens the job.
using System;
using System.Windows.Forms;
using CYRETIX.Common;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.JobSummary
{
    /// <summary>
    /// A read-only panel. Its value rows are created only when SetBinding runs, each label bound
    /// one way to a named member of the given view object, and the link hands off to the
    /// presenter's OpenEntity command.
    /// </summary>
    public class JobCostingJobEntitySummaryView : XtraUserControl, IJobCostingEntitySummaryView
    {
        private readonly FieldTable m_Fields = new FieldTable();
        private readonly LinkLabel lnkJobDetails = new LinkLabel { Text = "Job Details" };
        private IJobCostingEntitySummaryPresenter m_Presenter;

        public JobCostingJobEntitySummaryView()
        {
            // The link is added in the constructor, so it is always the first row, above the nine
            // value rows that SetBinding appends.
            m_Fields.Add(string.Empty, lnkJobDetails);
            Controls.Add(m_Fields);
            lnkJobDetails.LinkClicked += OnJobDetailsClick;
        }

        /// <summary>
        /// The view object comes in as object, but the member names are taken from
        /// JobCostingJobEntitySummaryViewObject, so it must expose those properties. Each call
        /// appends nine more rows rather than replacing the earlier ones.
        /// </summary>
        public void SetBinding(object viewObject)
        {
            AddValue("Reference", viewObject, Utilities.GetMemberName<JobCostingJobEntitySummaryViewObject>(x => x.Reference));
            AddValue("Customer", viewObject, Utilities.GetMemberName<JobCostingJobEntitySummaryViewObject>(x => x.Customer));
            AddValue("Consignor", viewObject, Utilities.GetMemberName<JobCostingJobEntitySummaryViewObject>(x => x.Consignor));
            AddValue("Consignee", viewObject, Utilities.GetMemberName<JobCostingJobEntitySummaryViewObject>(x => x.Consignee));
            AddValue("Origin", viewObject, Utilities.GetMemberName<JobCostingJobEntitySummaryViewObject>(x => x.Origin));
            AddValue("Destination", viewObject, Utilities.GetMemberName<JobCostingJobEntitySummaryViewObject>(x => x.Destination));
            AddValue("Goods", viewObject, Utilities.GetMemberName<JobCostingJobEntitySummaryViewObject>(x => x.GoodsDescription));
            AddValue("Packages", viewObject, Utilities.GetMemberName<JobCostingJobEntitySummaryViewObject>(x => x.Packages));
            AddValue("Gross Weight", viewObject, Utilities.GetMemberName<JobCostingJobEntitySummaryViewObject>(x => x.GrossWeight));
        }

        public void SetPresenter(IJobCostingEntitySummaryPresenter presenter)
        {
            m_Presenter = presenter;
        }

        private void AddValue(string caption, object viewObject, string memberName)
        {
            var label = m_Fields.Add(caption, new LabelControl());
            // formattingEnabled is false and DataSourceUpdateMode.Never is used, so the label only
            // shows the value and nothing is ever written back to the view object.
            label.DataBindings.Add(Utilities.GetMemberName<LabelControl>(x => x.Text), viewObject, memberName, false, DataSourceUpdateMode.Never);
        }

        private void OnJobDetailsClick(object sender, EventArgs e)
        {
            // Relies on SetPresenter having run; the command is executed with a null parameter.
            m_Presenter.OpenEntity.Execute(null);
        }
    }
}
