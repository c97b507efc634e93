using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.MovementPages
{
    /// <summary>
    /// Defines the view for viewing the movement details.
    /// </summary>
    public partial class MovementDetailsPageView : UserControl, IMovementDetailsPageView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MovementDetailsPageView"/> class.
        /// </summary>
        public MovementDetailsPageView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the view to display the Goods Details List.
        /// </summary>
        /// <param name="controlToSet">The user control.</param>
        public void SetGoodsDetailsListView(object controlToSet)
        {
            var userControl = (Control) controlToSet;

            pnlGoodsDetails.Controls.Clear();

            pnlGoodsDetails.Controls.Add(userControl);

            userControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Hides the goods details grid and adjusts the Task grid.
        /// </summary>
        public void HideGoodsDetailsGrid()
        {
            tableLayoutPanel1.Controls.Remove(pnlGoodsDetails);

            tableLayoutPanel1.SetRow(pnlTasks, 0);

            tableLayoutPanel1.SetRowSpan(pnlTasks, 3);
        }

        /// <summary>
        /// Adds the task list panel to the detail page.
        /// </summary>
        /// <param name="controlToAdd">The control to add.</param>
        public void AddTaskControlHostPanel(object controlToAdd)
        {
            pnlTasks.Controls.Clear();

            Control userControl = (Control)controlToAdd;

            pnlTasks.Controls.Add(userControl);

            userControl.Dock = DockStyle.Fill;
        }
    }
}
