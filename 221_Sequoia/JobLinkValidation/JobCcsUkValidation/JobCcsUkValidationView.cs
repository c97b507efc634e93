// Written for the build: the dialog view of JobCcsUkValidationPresenter (registered by ImportModule), shown when a job and
// the agent inventory it is linked to differ: it sets the job's origin, destination and pieces beside the inventory's and
// asks whether to link them anyway (Yes/No buttons, which the modal dialog service binds).
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobCcsUkValidation
{
    public class JobCcsUkValidationView : XtraUserControl, IJobCcsUkValidationView
    {
        private readonly TableLayoutPanel m_Table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3 };

        public JobCcsUkValidationView()
        {
            Size = new System.Drawing.Size(500, 220);
            Controls.Add(m_Table);
            Controls.Add(new Label { Dock = DockStyle.Top, Height = 36, Text = "The job and the agent inventory differ. Link them anyway?" });
            Controls.Add(new SimpleButton { Text = "No", DialogResult = DialogResult.No, Dock = DockStyle.Bottom });
            Controls.Add(new SimpleButton { Text = "Yes", DialogResult = DialogResult.Yes, Dock = DockStyle.Bottom });
        }

        public void SetValidationEntities(JobHeader jobHeader, AgentInventory agentInventory)
        {
            m_Table.Controls.Clear();
            m_Table.RowCount = 0;
            AddRow(string.Empty, "Job", "Agent Inventory");
            AddRow("Origin", jobHeader.Origin.Code + " " + jobHeader.Origin.Name,
                agentInventory.OriginUnLocation.Code + " " + agentInventory.OriginUnLocation.Name);
            AddRow("Destination", jobHeader.Destination.Code + " " + jobHeader.Destination.Name,
                agentInventory.DestinationUnLocation.Code + " " + agentInventory.DestinationUnLocation.Name);
            AddRow("Pieces", jobHeader.Packages.ToString(), agentInventory.PiecesExpected.ToString());
        }

        private void AddRow(string caption, string jobValue, string inventoryValue)
        {
            m_Table.RowCount++;
            m_Table.Controls.Add(new Label { Text = caption, AutoSize = true }, 0, m_Table.RowCount - 1);
            m_Table.Controls.Add(new Label { Text = jobValue, AutoSize = true }, 1, m_Table.RowCount - 1);
            m_Table.Controls.Add(new Label { Text = inventoryValue, AutoSize = true }, 2, m_Table.RowCount - 1);
        }
    }
}
