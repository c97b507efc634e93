/*
 * Lets a user choose jobs for a shipment and attaches them to it. LookupAndLink resolves a named
 * lookup presenter from the Unity container, gives it the shipment and the IDs of the jobs already
 * on it, and shows it modally. It then loads each chosen job by ID through the caller's
 * persistence controller and runs CanAssignShipment on every job before it changes any. Linking is
 * all-or-nothing: a single failure shows the validation results and returns an empty list.
 * Otherwise every job gets the shipment, and the method returns those jobs.
 */
namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Shipment;
    using Microsoft.Practices.Unity;

    public class LinkShipmentToJobManager : ILinkShipmentToJobManager {
        #region Fields
        /// <summary>
        /// The presenter and the modal dialog service are resolved from this container on each call
        /// rather than injected.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;
        #endregion

        #region Properties
        protected ILookupDialogService LookupDialogService { get; set; }
        protected IValidationDialogService ValidationDialogService { get; set; }
        #endregion

        public LinkShipmentToJobManager(ILookupDialogService lookupDialogService, IValidationDialogService validationDialogService, IUnityContainer unityContainer) {
            this.m_UnityContainer = unityContainer;
            this.LookupDialogService = lookupDialogService;
            this.ValidationDialogService = validationDialogService;
        }

        /// <summary>
        /// Returns an empty list when the shipment is null, the dialog is cancelled, nothing is
        /// selected or any job fails validation, so an empty result means nothing was linked.
        /// </summary>
        public IList<JobHeader> LookupAndLink(Shipment shipment, IPersistenceController persistenceController) {
            var linkedJobs = new List<JobHeader>();
            if (shipment.IsBusinessObjectNull()) {
                return linkedJobs;
            }
            IList<JobHeader> jobHeaders = ((ShipmentDataRow) shipment).JobHeaders;

            //Call a lookup dialog
            IUnassignedJobSearchPresenter jobLookupPresenter = m_UnityContainer.Resolve<IUnassignedJobSearchPresenter>("lookupDialog://unassignedJobLookupPresenter");
            jobLookupPresenter.SetupPresenter(shipment, jobHeaders.Select(x => x.JobHeaderID).ToList());
            object selectedJobs;
            if (m_UnityContainer.Resolve<IModalDialogService>().ShowDialog(jobLookupPresenter, out selectedJobs).Equals(MessageDialogResult.Cancel)) {
                return linkedJobs;
            }
            // The dialog hands back its result as an object, expected here to be a list of job
            // header IDs.
            var selectedHeadIds = (List<Guid>) selectedJobs;
            if (selectedJobs == null || !selectedHeadIds.ToList().Any()) {
                return linkedJobs;
            }

            //add the selected jobs to our linked jobs
            linkedJobs.AddRange(selectedHeadIds.Select(headerId => persistenceController.FetchEntities<JobHeader>(RdbLibrary.JobHeaderQueries.GetJobHeaderById(headerId)).FirstOrDefault()));

            //We need to check if there are validation errors and present errors before we proceed
            foreach (var linkedJob in linkedJobs) {
                // Every job is checked before any job is modified. For example, if three jobs are
                // selected and the second fails, the failures are shown and none of the three is
                // linked.
                var failResults = linkedJob.CanAssignShipment(shipment).ToList();
                if (failResults.Any()) {
                    //Notify user and link nothing
                    ValidationDialogService.CheckAndNotify(failResults);
                    return new List<JobHeader>();
                }
            }
            foreach (var linkedJob in linkedJobs) {
                // Clearing this flag together with setting Shipment means a linked job no longer
                // carries a pending-disassociation mark.
                linkedJob.IsPendingDisassociation = false;
                linkedJob.Shipment = shipment;
            }
            return linkedJobs;
        }
    }
}
