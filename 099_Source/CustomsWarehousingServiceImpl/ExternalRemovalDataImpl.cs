// Written for the build: the external removal data logic that the service's SaveExternalRemovalData and
// DeleteExternalRemovalData operations create (CustomsWarehousingServiceImpl.ExternalRemovalDataImpl; no file held it),
// written from its callers: it stores an imported removal file's header and rows through the customs warehousing data
// provider, and deletes one by marking its header deleted.
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods;
using CYRETIX.Sequoia.DataProvider.Contracts;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    internal class ExternalRemovalDataImpl
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ICustomsWarehousingDataProvider m_CustomsWarehousingDataProvider;
        private readonly ICredential m_Credential;
        private readonly ISequoiaEntityLookupService m_LookupService;

        public ExternalRemovalDataImpl(ICustomsWarehousingDataProvider customsWarehousingDataProvider, ICredential credential, ISequoiaEntityLookupService lookupService)
        {
            m_CustomsWarehousingDataProvider = customsWarehousingDataProvider;
            m_Credential = credential;
            m_LookupService = lookupService;
        }

        /// <summary>Creates the header and rows of an external removal file, or updates them when the header is stored already.</summary>
        internal IExternalRemovalHeader SaveExternalRemovalData(IExternalRemovalHeader externalRemovalHeader)
        {
            var headerData = externalRemovalHeader.ToData();
            if (m_CustomsWarehousingDataProvider.GetExternalRemovalHeaderData(headerData.ExternalRemovalHeaderId) == null)
            {
                Logger.Debug(x => x.Message("Creating External Removal Data for Header ID [{0}]", headerData.ExternalRemovalHeaderId));
                headerData.CreatedBy = m_Credential.UserId;
                headerData.CreatedOn = DateTime.Now;
                var created = m_CustomsWarehousingDataProvider.CreateExternalRemovalData(headerData);
                externalRemovalHeader.Id = created.ExternalRemovalHeaderId;
                return externalRemovalHeader;
            }

            Logger.Debug(x => x.Message("Updating External Removal Data for Header ID [{0}]", headerData.ExternalRemovalHeaderId));
            m_CustomsWarehousingDataProvider.UpdateExternalRemovalHeaderData(headerData);
            foreach (var rowData in headerData.ExternalRemovalRows)
            {
                rowData.ModifiedBy = m_Credential.UserId;
                rowData.ModifiedOn = DateTime.Now;
                m_CustomsWarehousingDataProvider.UpdateExternalRemovalRowData(rowData);
            }

            return externalRemovalHeader;
        }

        /// <summary>Marks the header of an external removal file deleted.</summary>
        internal void DeleteExternalRemovalData(Guid externalRemovalHeaderId)
        {
            var headerData = m_CustomsWarehousingDataProvider.GetExternalRemovalHeaderData(externalRemovalHeaderId);
            if (headerData == null)
            {
                Logger.Warn(x => x.Message("No External Removal Data found for Header ID [{0}]", externalRemovalHeaderId));
                return;
            }

            headerData.IsDeleted = true;
            m_CustomsWarehousingDataProvider.UpdateExternalRemovalHeaderData(headerData);
        }
    }
}
