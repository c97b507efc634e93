namespace CYRETIX.Sequoia.CrmService.CrmServiceImpl
{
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
    /// Includes methods for mapping ICrmAiStatementData to CrmAiStatementDto
    /// </summary>
    internal class CrmAiStatementMapper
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
        /// Initializes a new instance of the <see cref="CrmAiStatementMapper"/> class.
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
        public CrmAiStatementMapper(ISequoiaEntityLookupServerService lookupServerService, ISequoiaEntityLookupService lookupService, ICrmDataProvider crmDataProvider)
        {
            this.m_LookupServerService = lookupServerService;
            this.m_LookupService = lookupService;
            this.m_DataProvider = crmDataProvider;
        }

        /// <summary>
        /// Maps the CRM AI statement.
        /// </summary>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <returns>
        /// CRM AI statement
        /// </returns>
        internal CrmAiStatementDto MapCrmAiStatement(ICrmAiStatementData data)
        {
            // return if cannot find record data
            if (data == null)
            {
                return null;
            }

            CrmAiStatementDto directEntryDocument = new CrmAiStatementDto();

            // map all matching properties
            directEntryDocument.InjectFrom(data);

            // replace AccountId with Account Object
            this.MapAccount(directEntryDocument, data);

            // replace AiStatementCodeId with AiStatementCode Object
            this.MapAiStatementCode(directEntryDocument, data);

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
        private void MapAccount(CrmAiStatementDto dto, ICrmAiStatementData data)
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
        /// Maps the AI statement code.
        /// </summary>
        /// <param name="dto">
        /// The dto.
        /// </param>
        /// <param name="data">
        /// The data.
        /// </param>
        private void MapAiStatementCode(CrmAiStatementDto dto, ICrmAiStatementData data)
        {
            // filter condition for searching record in AiStatementCode
            string filter = string.Format("[Id] = '{0}'", data.AiStatementCodeId);

            // search for record in AiStatementCode
            IEnumerable<ISequoiaEntity> entities = this.m_LookupService.Lookup(typeof(IAiStatementCodeLookup), new SequoiaQuery(filter));

            // convert to list
            IEnumerable<ISequoiaEntity> list = entities as IList<ISequoiaEntity> ?? entities.ToList();

            // check if query return record
            if (list.Any())
            {
                IAiStatementCodeLookup docCode = list.Cast<IAiStatementCodeLookup>().First();

                // convert AiStatementCode to dto
                dto.AiStatementCodeLookup = AiStatementCodeLookupDtoMapper.ToDto(docCode);
            }
        }
    }
}
