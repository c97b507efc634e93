using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Composite.WinForms;

namespace CYRETIX.Sequoia.Client.Job.MaintainInventoryTask
{
    /// <summary>
    /// Task for linking this Job to Inventory
    /// </summary>
    public partial class MaintainInventoryLinkTask : JobTaskViewBase, IMaintainInventoryLinkTask
    {
        #region Properties
        public IMaintainInventoryPresenter Presenter { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public MaintainInventoryLinkTask()
        {
            InitializeComponent();

            IsComplete = false;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Event fired when the user clicks on the close button
        /// </summary>
        void MaintainInventoryTaskViewCloseButtonClicked(object sender, EventArgs e)
        {
            Presenter.DeleteTaskCommand.Execute(null);
        }

        /// <summary>
        /// Event fired when the user clicks on the Link to inventory button
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">Arguments associated with the event</param>
        private void LinkToInventoryClick(object sender, EventArgs e)
        {
            Presenter.LinkToInventoryCommand.Execute(null);
        }

        #endregion

        #region IMaintainInventoryViewBase Implementation
        public void TearDown()
        {
        }


        #endregion


    }
}
