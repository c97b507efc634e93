/*
 * Opens or creates the job for an offline entry list item. OpenJob hands the item to
 * OpenJobFromOleDeclaration, which loads its Declaration through a persistence controller owned by
 * this opener. It then opens the job already linked to that declaration, or, if none is linked and
 * job creation is authorised, creates one linked to it. Dispose releases the controller.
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
    class OleDeclarationJobOpener : BaseJobOpener, IJobOpener, IDisposable
    {
        #region Dependency Injection Constructor Method

        public OleDeclarationJobOpener(
            IPersistenceControllerService persistenceControllerService,
            IUnityContainer unityContainer,
            Microsoft.Practices.Composite.Regions.IRegionManager regionManager,
            IAuthorisationService authorisationService,
            IFormRestorationController formRestorationController
            )
            : base(unityContainer, regionManager, authorisationService, formRestorationController)
        {
            // The controller is created per opener, and GetDeclarationFromListItem fetches through
            // it.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
        }

        #region Implementation of IJobOpener

        /// <summary>
        /// Attempt to open the job based on the OLE declaration supplied.
        /// </summary>
        /// <param name="linkedObject">The OleDeclaration to use to retrieve a job for.</param>
        public void OpenJob(object linkedObject)
        {
            // The as cast yields null for other types; OleDeclarationOpenJobProvider only routes
            // IOfflineEntryListItem objects here.
            OpenJobFromOleDeclaration(linkedObject as IOfflineEntryListItem);
        }

        #endregion

        protected IPersistenceController PersistenceController { get; private set; } 

        #endregion

        #region Deterministic Finalization Implementation

        public void Dispose()
        {
            ((IDisposable)PersistenceController).Dispose();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Open a job based on the OLE Declaration passed in.
        /// </summary>
        /// <param name="offlineEntry">An OLE Declaration.</param>
        private void OpenJobFromOleDeclaration(IOfflineEntryListItem offlineEntry)
        {
            Declaration declaration = GetDeclarationFromListItem(offlineEntry);

            // IsBusinessObjectNull on declaration.JobHeader decides the branch: a true result
            // takes the create path, otherwise the existing linked job is opened.
            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration.JobHeader))
            {
                // No job has previously been linked to this declaration.
                if (AuthorisationService.IsAuthorised("action://jobs/jobModule/createJob", offlineEntry))
                {
                    // Reached only when the createJob action is authorised for this list item;
                    // otherwise the method returns having neither created nor opened a job. The
                    // job type is taken from the declaration itself.
                    CreateNewJobLinkedToBusinessObject(declaration, DetermineJobTypeFromDeclaration(declaration));
                }
            }
            else
            {
                // A job has previously been linked to this declaration.
                OpenExistingJob(declaration.JobHeader, GetOpenJobActionKey(declaration.JobHeader));
            }
        }

        private Declaration GetDeclarationFromListItem(IOfflineEntryListItem offlineEntry)
        {
            // Builds a one-key PrimaryKeyList from the item's DeclarationID and takes the first
            // entity of the fetch result.
            return PersistenceController.FetchEntities<Declaration>(new PrimaryKeyList(new PrimaryKey(typeof(Declaration), offlineEntry.DeclarationID)))[0];
        }

        #endregion
    }
}
