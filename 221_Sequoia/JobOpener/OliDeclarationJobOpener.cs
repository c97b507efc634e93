/*
 * Opens or creates the job for an offline import list item. OpenJob passes the item to
 * OpenJobFromOliDeclaration, which loads its Declaration through this opener's own persistence
 * controller. It then opens the linked job, or, when no job is linked and creation is authorised,
 * creates one linked to that declaration. Dispose releases the controller.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Job;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobOpener
{
    class OliDeclarationJobOpener : BaseJobOpener, IJobOpener, IDisposable
    {
        #region Dependency Injection Constructor Method

        public OliDeclarationJobOpener(
            IPersistenceControllerService persistenceControllerService,
            IUnityContainer unityContainer,
            Microsoft.Practices.Composite.Regions.IRegionManager regionManager,
            IAuthorisationService authorisationService,
            IFormRestorationController formRestorationController
            )
            : base(unityContainer, regionManager, authorisationService, formRestorationController)
        {
            // Created per opener; GetDeclarationFromListItem fetches through it until Dispose
            // releases it.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
        }

        #region Implementation of IJobOpener

        /// <summary>
        /// Attempt to open the job based on the OLI declaration supplied.
        /// </summary>
        /// <param name="linkedObject">The OLI declaration to use to retrieve a job for.</param>
        public void OpenJob(object linkedObject)
        {
            // The as cast yields null for other types; OliDeclarationOpenJobProvider only routes
            // IOfflineImportListItem objects here.
            OpenJobFromOliDeclaration(linkedObject as IOfflineImportListItem);
        }

        #endregion

        protected IPersistenceController PersistenceController { get; private set; }

        #endregion

        #region Deterministic Finalization Implementation

        /// <summary>
        /// Releases the controller created in the constructor, so call it only after OpenJob has
        /// finished.
        /// </summary>
        public void Dispose()
        {
            ((IDisposable)PersistenceController).Dispose();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Open a job based on the OLI Declaration passed in.
        /// </summary>
        /// <param name="listOfflineImport">An OLI Declaration.</param>
        private void OpenJobFromOliDeclaration(IOfflineImportListItem listOfflineImport)
        {
            Declaration declaration = GetDeclarationFromListItem(listOfflineImport);

            // IsBusinessObjectNull on declaration.JobHeader decides the branch: true leads to job
            // creation, and false leads to opening the linked job.
            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration.JobHeader))
            {
                // No job has previously been linked to this declaration.
                if(AuthorisationService.IsAuthorised("action://jobs/jobModule/createJob", listOfflineImport))
                {
                    // Runs only if the createJob action is authorised for this list item; if not,
                    // the method returns without creating or opening anything. The job type is
                    // derived from the declaration.
                    CreateNewJobLinkedToBusinessObject(declaration, DetermineJobTypeFromDeclaration(declaration));
                }
            }
            else
            {
                // A job has previously been linked to this declaration.
                OpenExistingJob(declaration.JobHeader, GetOpenJobActionKey(declaration.JobHeader));
            }
        }

        private Declaration GetDeclarationFromListItem(IOfflineImportListItem listOfflineEntry)
        {
            // Wraps the item's DeclarationID in a single-key PrimaryKeyList and returns the first
            // fetched Declaration.
            return PersistenceController.FetchEntities<Declaration>(new PrimaryKeyList(new PrimaryKey(typeof(Declaration), listOfflineEntry.DeclarationID)))[0];
        } 

        #endregion
    }
}
