using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmAccountAiStatementList
{
    public partial class AccountSpecificAiStatementListView
    {
        private IContainer components;

        private Panel pnlListView;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            pnlListView = new Panel();
            SuspendLayout();
            // 
            // pnlListView
            // 
            pnlListView.Dock = DockStyle.Fill;
            pnlListView.Location = new Point(0, 0);
            pnlListView.Name = "pnlListView";
            pnlListView.Size = new Size(627, 352);
            pnlListView.TabIndex = 1;
            // 
            // AccountSpecificAiStatementListView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pnlListView);
            Name = "AccountSpecificAiStatementListView";
            Size = new Size(627, 352);
            ResumeLayout(false);
        }
    }
}
