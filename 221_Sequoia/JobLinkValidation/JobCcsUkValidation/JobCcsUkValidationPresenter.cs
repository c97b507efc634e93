using System.Reflection;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Composite.Regions;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobCcsUkValidation
{
    /// <summary>
    /// A concrete implementation of the presenter used to present the details of changes
    /// as part of a CCS UK job to job link.
    /// </summary>
    public class JobCcsUkValidationPresenter : IJobCcsUkValidationPresenter, IModalDialogPresenter
    {
        #region Instance Data

        private readonly IJobCcsUkValidationView m_JobCcsUkValidationView;

        #endregion Instance Data

        #region Implementation of IModalDialogPresenter
        

        /// <summary>
        /// Gets the view for this presenter.
        /// </summary>
        /// <value>The view.</value>
        public object View { get { return m_JobCcsUkValidationView; } }

        /// <summary>
        /// Gets or sets the region manager used to get regions.
        /// </summary>
        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// Gets or sets the accept command.
        /// </summary>
        /// <value>The accept command.</value>
        /// <remarks>The reason for allowing this property to be publically settable is that it is 
        /// supplied by the client using this presenter and not the presenter itself.</remarks>
        public ICommand AcceptCommand { get; set; }

        /// <summary>
        /// Gets or sets the cancel command.
        /// </summary>
        /// <value>The cancel command.</value>
        /// <remarks>The reason for allowing this property to be publically settable is that it is 
        /// supplied by the client using this presenter and not the presenter itself.</remarks>
        public ICommand CancelCommand { get; set; }

        /// <summary>
        /// Gets the modal dialog service, allowing the client to make use of it...
        /// </summary>
        /// <value>The modal dialog service.</value>
        public IModalDialogService ModalDialogService { get; private set; }

        public object GetDialogOutput()
        {
            return null;
        }

        #endregion Implementation of IModalDialogPresenter

        #region Constructor and Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="JobCcsUkValidationPresenter"/> class.
        /// </summary>
        /// <param name="modalDialogService">The modal dialog service.</param>
        /// <param name="jobCcsUkValidationView">The job CCS UK validation view.</param>
        public JobCcsUkValidationPresenter(IModalDialogService modalDialogService, IJobCcsUkValidationView jobCcsUkValidationView)
        {
            ModalDialogService = modalDialogService;
            m_JobCcsUkValidationView = jobCcsUkValidationView;
        }

        #endregion Constructor and Destructor

        #region Implementation of IJobCcsUkValidationPresenter

        /// <summary>
        /// Validates the job CCS uk link.
        /// </summary>
        /// <param name="jobHeader">The job header.</param>
        /// <param name="agentInventory">The agent inventory.</param>
        public bool ValidateJobCcsUkLink(JobHeader jobHeader, AgentInventory agentInventory)
        {
            Check.ArgumentNotNull(jobHeader, MethodBase.GetCurrentMethod().GetParameters()[0].Name);
            Check.ArgumentNotNull(agentInventory, MethodBase.GetCurrentMethod().GetParameters()[1].Name);

            //check for any differences between the job header and the agent inventory
            //we already have the reference, so no point checking on the CARRIER_REFERENCE
            if (!HasDifferences(jobHeader, agentInventory))
            {
                return true;
            }

            m_JobCcsUkValidationView.SetValidationEntities(jobHeader, agentInventory);
            object discard;
            return ModalDialogService.ShowDialog(this, out discard) == MessageDialogResult.Yes;
        }

        #endregion

        #region Private Methods

        private static bool HasDifferences(JobHeader jobHeader, AgentInventory agentInventory)
        {
            if (jobHeader.Origin.Name != agentInventory.OriginUnLocation.Name)
            {
                return true;
            }

            if (jobHeader.Origin.Code != agentInventory.OriginUnLocation.Code)
            {
                return true;
            }

            if (jobHeader.Destination.Name != agentInventory.DestinationUnLocation.Name)
            {
                return true;
            }

            if (jobHeader.Destination.Code != agentInventory.DestinationUnLocation.Code)
            {
                return true;
            }

            //Just compare on PIECES_EXPECTED, as that should be the only relevant attribute on the 
            //AGENT_INVENTORY table.
            return jobHeader.Packages.HasValue && !jobHeader.Packages.Equals(agentInventory.PiecesExpected);
        }

        #endregion
    }
}
