/*
 * Builds a WinForms binding source for a job task view from an ICS declaration business object.
 * The service client is obtained once, in the constructor. Each request then reloads the
 * declaration from local storage by its local reference number, wraps it in a read-only view
 * object, and binds that object as the only row.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;

namespace CYRETIX.Sequoia.Client.Ics.Job
{
    public class IcsDeclarationJobBindingSourceProvider : IIcsDeclarationJobBindingSourceProvider
    {
        private readonly IIcsDeclarationServiceClient m_IcsDeclarationServiceClient;

        public IcsDeclarationJobBindingSourceProvider(IServiceClientFactory serviceClientFactory)
        {
            m_IcsDeclarationServiceClient = serviceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>();
        }

        public BindingSource GetBindingSource(IcsDeclaration cdsDeclarationBusinessObject)
        {
            // Only the local reference number is taken from the business object; the declaration
            // itself is read again from local storage by that key.
            var cdsDeclaration = m_IcsDeclarationServiceClient.GetLocallyStoredIcsDeclaration(cdsDeclarationBusinessObject.LocalReferenceNumber);
            var viewObject = new IcsDeclarationJobTaskViewObject(cdsDeclaration);

            // A one-element list gives list-bound controls exactly one row, and each call builds a
            // new BindingSource.
            var bindingSource = new BindingSource { DataSource = new List<IcsDeclarationJobTaskViewObject> { viewObject } };

            return bindingSource;
        }
    }

    public class IcsDeclarationJobTaskViewObject
    {
        public IIcsDeclaration WrappedEntity { get; }

        public string LocalReferenceNumber => WrappedEntity.LocalReferenceNumber;

        public string MovementReferenceNumber => WrappedEntity.MovementReferenceNumber;

        /// <summary>
        /// Reading this requires StatusDateTimeUtc to hold a value. The text is the status
        /// description, then " on ", then the time in the current culture's short date and time
        /// pattern ("g").
        /// </summary>
        public string Status => $"{WrappedEntity.DeclarationStatusDescription} on {WrappedEntity.StatusDateTimeUtc.Value:g}";

        public IcsDeclarationJobTaskViewObject(IIcsDeclaration cdsDeclaration)
        {
            WrappedEntity = cdsDeclaration;
        }
    }
}
