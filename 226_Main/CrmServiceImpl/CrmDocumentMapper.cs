namespace CYRETIX.Sequoia.CrmService.CrmServiceImpl
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.CrmService.Model;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

    using Omu.ValueInjecter;

    /// <summary>
    /// Includes methods for mapping ICrmDocumentData to CrmDocumentDto
    /// </summary>
    internal class CrmDocumentMapper
    {
        /// <summary>
        /// m_LookupServerService
        /// </summary>
        private readonly ISequoiaEntityLookupServerService m_LookupServerService;

        /// <summary>
        /// m_LookupService
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// m_DataProvider
        /// </summary>
        private readonly ICrmDataProvider m_DataProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="CrmDocumentMapper"/> class.
        /// </summary>
        /// <param name="lookupServerService">
        /// The look up server service.
        /// </param>
        /// <param name="lookupService">
        /// The lookup service.
        /// </param>
        /// <param name="crmDataProvider">
        /// The crm data provider.
        /// </param>
        public CrmDocumentMapper(ISequoiaEntityLookupServerService lookupServerService, ISequoiaEntityLookupService lookupService, ICrmDataProvider crmDataProvider)
        {
            this.m_LookupServerService = lookupServerService;
            this.m_LookupService = lookupService;
            this.m_DataProvider = crmDataProvider;
        }

        /// <summary>
        /// Maps the CRM document.
        /// </summary>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <returns>
        /// CRM document
        /// </returns>
        internal CrmDocumentDto MapCrmDocument(ICrmDocumentData data)
        {
            // return if cannot find record data
            if (data == null)
            {
                return null;
            }

            CrmDocumentDto directEntryDocument = new CrmDocumentDto();

            // map all matching properties
            directEntryDocument.InjectFrom(data);

            // convert to decimal
            if (data.Quantity.HasValue)
            {
                directEntryDocument.Quantity = Convert.ToDecimal(data.Quantity.Value);
            }

            // replace AccountId with Account Object
            this.MapAccount(directEntryDocument, data);

            // replace DocumentCodeId with DocumentCode Object
            this.MapDocumentCode(directEntryDocument, data);

            // replace DocumentStatusId with DocumentStatus Object
            this.MapDocumentStatus(directEntryDocument, data);

            return directEntryDocument;
        }

        /// <summary>
        /// Maps the account.
        /// </summary>
        /// <param name="dto">
        /// The dto.
        /// </param>
        /// <param name="data">
        /// The data.
        /// </param>
        private void MapAccount(CrmDocumentDto dto, ICrmDocumentData data)
        {
            // find account by id
            IAccountData account = this.m_DataProvider.GetAccount(data.AccountId);

            // map account if account is found
            if (account != null)
            {
                dto.Account = account.ToDto(this.m_LookupServerService);
            }
        }

        /// <summary>
        /// Maps the document code.
        /// </summary>
        /// <param name="dto">
        /// The dto.
        /// </param>
        /// <param name="data">
        /// The data.
        /// </param>
        private void MapDocumentCode(CrmDocumentDto dto, ICrmDocumentData data)
        {
            // filter condition for searching record in DocumentCode
            string filter = string.Format(" [Id] = '{0}'", data.DocumentCodeId);

            // search for record in DocumentCode
            IEnumerable<ISequoiaEntity> entities = this.m_LookupService.Lookup(typeof(IDocumentCodeLookup), new SequoiaQuery(filter));

            // convert to list
            IEnumerable<ISequoiaEntity> list = entities as IList<ISequoiaEntity> ?? entities.ToList();

            // check if query return record
            if (list.Any())
            {
                IDocumentCodeLookup docCode = list.Cast<IDocumentCodeLookup>().First();

                // convert DocumentCode to dto
                dto.DocumentCodeLookup = DocumentCodeLookupDtoMapper.ToDto(docCode);
            }
        }

        /// <summary>
        /// Maps the document status.
        /// </summary>
        /// <param name="dto">
        /// The dto.
        /// </param>
        /// <param name="data">
        /// The data.
        /// </param>
        private void MapDocumentStatus(CrmDocumentDto dto, ICrmDocumentData data)
        {
            // return if DocumentStatusId is not set
            if (!data.DocumentStatusId.HasValue)
            {
                return;
            }

            // filter condition for searching record in DocumentStatus
            string filter = string.Format(" [Id] = '{0}'", data.DocumentStatusId.Value);

            // search for record in DocumentStatus
            IEnumerable<ISequoiaEntity> entities = this.m_LookupService.Lookup(typeof(IDocumentStatusLookup), new SequoiaQuery(filter));

            // convert to list
            IEnumerable<ISequoiaEntity> list = entities as IList<ISequoiaEntity> ?? entities.ToList();

            // check if query return record
            if (list.Any())
            {
                IDocumentStatusLookup docCode = list.Cast<IDocumentStatusLookup>().First();

                // convert DocumentStatus to dto
                dto.DocumentStatusLookup = DocumentStatusLookupDtoMapper.ToDto(docCode);
            }
        }
    }
}
