/*
 * Builds a one-row WinForms binding source that shows a safety and security declaration on a
 * business job. It fetches the locally stored copy of the declaration by its local reference
 * number through the CDS service client. It then looks up the status description by the stored
 * status code and appends the status time when one is set. The reference numbers and the status
 * text are wrapped in a small entity, and a view object forwards its read-only properties to that
 * entity for binding.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Job
{
    /// <summary>
    /// Responsible for providing Safety and Security Declaration data for a business job.
    /// </summary>
    public class SafetyAndSecurityDeclarationJobBindingSourceProvider : ISafetyAndSecurityDeclarationJobBindingSourceProvider
    {
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

        public SafetyAndSecurityDeclarationJobBindingSourceProvider(IServiceClientFactory serviceClientFactory)
        {
            // The client is resolved once here and reused for every later GetBindingSource call.
            m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
        }

        public BindingSource GetBindingSource(SafetyAndSecurityDeclaration safetyAndSecurityDeclaration, ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            var localReferenceNumber = safetyAndSecurityDeclaration.LocalReferenceNumber;
            // Fetch the declaration based off of its local reference number (we are assuming that every declaration has one)
            var locallyStoredSafetyAndSecurityDeclaration = m_CdsDeclarationServiceClient.GetLocallyStoredSafetyAndSecurityDeclaration(localReferenceNumber);
            // fetch the status description (again, assuming a status description does exist)
            var statusLookup = sequoiaEntityLookupService.GetSingleLookup<ISafetyAndSecurityDeclarationStatusLookup>("Code = {0}", locallyStoredSafetyAndSecurityDeclaration.StatusCode);
            // Status becomes the lookup description followed by " on " and the status time in the
            // current culture's general short pattern "g". With no status time, it is the
            // description alone.
            var status = string.Empty;
            if (locallyStoredSafetyAndSecurityDeclaration.StatusDateTime != null)
            {
                status = statusLookup.Description + " on " + locallyStoredSafetyAndSecurityDeclaration.StatusDateTime.Value.ToString("g");
            }
            else
            {
                status = statusLookup.Description;
            }

            // Both reference numbers are taken from the stored copy, not from the declaration that
            // was passed in.
            var entity = new ViewObjectedWrapppedEntity(locallyStoredSafetyAndSecurityDeclaration.LocalReferenceNumber, locallyStoredSafetyAndSecurityDeclaration.MovementReferenceNumber, status);
            // The data source is a list that holds exactly one view object, so a bound grid shows
            // a single row.
            return new BindingSource
            {
                DataSource = new List<SafetyAndSecurityDeclarationJobTaskViewObject>
                {
                    new SafetyAndSecurityDeclarationJobTaskViewObject(entity)
                }
            };
        }
    }

    /// <summary>
    /// Temporarily hold some details in this wrapper entity so the exposed view object
    /// can show real (derived property) types.
    /// </summary>
    internal class ViewObjectedWrapppedEntity
    {
        /// <summary>
        /// Each of the three values has a private setter and is set only by the constructor.
        /// </summary>
        public string LocalReferenceNumber { get; private set; }
        public string MovementReferenceNumber { get; private set; }
        public string Status { get; private set; }

        public ViewObjectedWrapppedEntity(string localReferenceNumber, string movementReferenceNumber, string status)
        {
            LocalReferenceNumber = localReferenceNumber;
            MovementReferenceNumber = movementReferenceNumber;
            Status = status;
        }
    }

    internal class SafetyAndSecurityDeclarationJobTaskViewObject
    {
        /// <summary>
        /// The setter is public, so the wrapped entity can be swapped after construction.
        /// </summary>
        public ViewObjectedWrapppedEntity WrappedEntity { get; set; }

        /// <summary>
        /// Each property reads through WrappedEntity at access time, so a swapped entity shows on
        /// the next read.
        /// </summary>
        public string MovementReferenceNumber
        {
            get { return WrappedEntity.MovementReferenceNumber; }
        }

        public string LocalReferenceNumber
        {
            get { return WrappedEntity.LocalReferenceNumber; }
        }

        public string Status
        {
            get { return WrappedEntity.Status; }
        }

        public SafetyAndSecurityDeclarationJobTaskViewObject(ViewObjectedWrapppedEntity wrapppedEntity)
        {
            WrappedEntity = wrapppedEntity;
        }
    }
}
