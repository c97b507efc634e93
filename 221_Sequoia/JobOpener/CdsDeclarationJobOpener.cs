/*
 * Decides what happens when a user opens a CDS declaration from a link. If the entity-linking
 * service already ties the declaration to a job, an OpenJobByIdEvent carrying that job's
 * identifier is published. Otherwise the declaration is loaded and, when the user is authorised to
 * create jobs for it, the job creation dialog is shown with the declaration and a job type derived
 * from its border transport mode and its import or export declaration type. Service clients are
 * created through the factory on first use and then cached, while the authorisation service and
 * event aggregator are resolved from the Unity container on every access.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Job;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobOpener
{
    internal class CdsDeclarationJobOpener : IJobOpener
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IUnityContainer m_UnityContainer;

        /// <summary>
        /// Created on first access and reused for the lifetime of this opener.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingService
        {
            get
            {
                return m_EntityLinkingServiceClient ??
                       (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>());
            }
        }

        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;

        private ICdsDeclarationServiceClient CdsDeclarationService
        {
            get
            {
                return m_CdsDeclarationServiceClient ??
                     (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>());
            }
        }

        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

        /// <summary>
        /// Resolved from the container on each access rather than cached.
        /// </summary>
        private IAuthorisationService AuthorisationService
        {
            get { return m_UnityContainer.Resolve<IAuthorisationService>(); }
        }

        private IEventAggregator EventAggregator
        {
            get { return m_UnityContainer.Resolve<IEventAggregator>(); }
        }

        public CdsDeclarationJobOpener(IServiceClientFactory serviceClientFactory, IUnityContainer unityContainer)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// Ignores anything that is not an entity identifier with EntityType "ICdsDeclaration", so
        /// null or other objects make the call do nothing.
        /// </summary>
        public void OpenJob(object linkedObject)
        {
            var cdsDeclarationIdentifier = linkedObject as IEntityIdentifier;

            if (cdsDeclarationIdentifier == null)
            {
                return;
            }

            if (cdsDeclarationIdentifier.EntityType != "ICdsDeclaration")
            {
                return;
            }

            // A null result means no job is linked yet and leads to the creation path below; a
            // non-null identifier is published unchanged.
            var jobIdentifier = EntityLinkingService.GetJobLinkedToCdsDeclaration(cdsDeclarationIdentifier);
            if (jobIdentifier == null)
            {
                // Declaration is not yet tied to a job
                var cdsDeclaration = CdsDeclarationService.GetDeclaration(cdsDeclarationIdentifier);

                // When the user lacks the create-job permission for this declaration, nothing is
                // shown and the method just returns.
                if (AuthorisationService.IsAuthorised("action://jobs/jobModule/createJob", cdsDeclaration))
                {
                    // Create a new job with a reference to the CDS Declaration
                    var jobCreationHostPresenter = m_UnityContainer.Resolve<JobCreation.IJobCreationHostPresenter>();
                    // If the container yields no creation presenter, the dialog is skipped.
                    if (jobCreationHostPresenter == null)
                    {
                        return;
                    }
                    jobCreationHostPresenter.ShowDialog(GetJobTypeFromCdsDeclaration(cdsDeclaration),
                                                        cdsDeclaration);
                }
            }
            else
            {
                // Pull up Job with job details entity
                EventAggregator.GetEvent<OpenJobByIdEvent>().Publish(jobIdentifier);
            }
        }

        /// <summary>
        /// Returns NotSet when the declaration has no border transport mode or the mode is not one
        /// of the three handled below.
        /// </summary>
        private TypeOfJob GetJobTypeFromCdsDeclaration(ICdsDeclaration cdsDeclaration)
        {
            var borderTransportMode = cdsDeclaration.BorderTransportMode;
            if (!borderTransportMode.HasValue)
            {
                return TypeOfJob.NotSet;
            }

            // The import flag picks the Import or Export variant in each case, e.g. mode 4 gives
            // ImportAir on an import declaration and ExportAir otherwise.
            var isImport = CdsDeclarationTypeFunctions.IsDeclarationImportType(cdsDeclaration.InternalDeclarationType.Id);

            if (borderTransportMode.HasValue)
            {
                switch (borderTransportMode.GetValueOrDefault())
                {
                    // Mode 3 maps to road, 4 to air and 1 to sea; any other value falls through to
                    // NotSet.
                    case 3:
                        return isImport ? TypeOfJob.ImportRoad : TypeOfJob.ExportRoad;
                    case 4:
                        return isImport ? TypeOfJob.ImportAir : TypeOfJob.ExportAir;
                    case 1:
                        return isImport ? TypeOfJob.ImportSea : TypeOfJob.ExportSea;
                }
            }

            return TypeOfJob.NotSet;
        }

        /// <summary>
        /// Holds nothing that needs releasing.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
