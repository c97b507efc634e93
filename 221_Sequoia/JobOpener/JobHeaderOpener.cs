/*
 * Opens an existing job from a JobHeader. OpenJob casts the linked object and passes it, with the
 * action key from GetOpenJobActionKey, to the inherited OpenExistingJob. The constructor creates a
 * persistence controller that this opener owns, and Dispose releases it, so a caller should
 * dispose the opener once it is done with it.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Job;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobOpener
{
    class JobHeaderOpener : BaseJobOpener, IJobOpener, IDisposable
    {
        #region Dependency Injection Constructor Method

        public JobHeaderOpener(
            IPersistenceControllerService persistenceControllerService,
            IUnityContainer unityContainer,
            Microsoft.Practices.Composite.Regions.IRegionManager regionManager,
            IAuthorisationService authorisationService,
            IFormRestorationController formRestorationController
            )
            : base(unityContainer, regionManager, authorisationService, formRestorationController)
        {
            // Each opener gets its own controller from the service rather than sharing one, and
            // only Dispose releases it.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
        }

        #region Implementation of IJobOpener

        /// <summary>
        /// A job has been supplied so attempt to open the existing job.
        /// </summary>
        /// <param name="linkedObject">The Job header to search on.</param>
        public void OpenJob(object linkedObject)
        {
            // The as cast yields null for anything but a JobHeader; through JobHeaderOpenProvider
            // only JobHeader objects arrive here.
            OpenExistingJob(linkedObject as JobHeader, GetOpenJobActionKey(linkedObject as JobHeader));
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
    }
}
