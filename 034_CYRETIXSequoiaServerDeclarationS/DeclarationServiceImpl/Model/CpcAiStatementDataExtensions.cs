/*
 * Turns a CPC AI statement data record into its DTO. ValueInjecter copies the properties whose
 * names and types match. The statement id and the CPC code text are then set by hand, and the code
 * is fetched through the entity lookup service by its Guid.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl.Model
{
    public static class CpcAiStatementDataExtensions
    {
        public static CpcAiStatementDto ToDto(this ICpcAiStatementData cpcAiStatementData, ISequoiaEntityLookupService lookupService)
        {
            var dto = new CpcAiStatementDto();
            dto.InjectFrom(cpcAiStatementData);
            dto.CpcAiStatementId = cpcAiStatementData.CpcAiStatementCodeId;
            dto.CpcCode = GetCpcCode(lookupService, cpcAiStatementData.CpcCodeId);
            return dto;
        }

        private static string GetCpcCode(ISequoiaEntityLookupService lookupService, Guid cpcCodeId)
        {
            var foundEntities = lookupService.Lookup(typeof (Common.Domain.Entities.Lookup.ICpcCodeLookup), new SequoiaQuery(string.Format("Id = '{0}'", cpcCodeId))).ToArray();
            // An unknown id gives an empty result, and the DTO's CpcCode is then left null.
            if (!foundEntities.Any())
                return null;
            var first = foundEntities.Cast<Common.Domain.Entities.Lookup.ICpcCodeLookup>().First();
            return first.Code;
        }
    }
}
