/*
 * Builds a CPC detail DTO from its data record and the records nested under it. After
 * ValueInjecter copies the matching properties, the CPC code is resolved into a lookup DTO. Each
 * measure, AI statement and excluded payment method is then passed to its own ToDto extension with
 * the same lookup service and appended to the matching list on the DTO.
 */
using System.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl.Model
{
    public static class CpcDetailDataExtensions
    {
        public static CpcDetailDto ToDto(this ICpcDetailData cpcDetailData, ISequoiaEntityLookupService lookupService)
        {
            var dto = new CpcDetailDto();
            dto.InjectFrom(cpcDetailData);

            dto.CpcCode = GetLookup<CpcCodeLookupDto, Common.Domain.Entities.Lookup.ICpcCodeLookup>(lookupService, cpcDetailData.CpcCodeId);

            // A null child collection on the data is skipped, so the DTO's list stays as the DTO
            // was built; an empty collection adds nothing.
            if (cpcDetailData.CpcMeasures != null)
                foreach (var cpcMeasure in cpcDetailData.CpcMeasures)
                    dto.CpcMeasures.Add(cpcMeasure.ToDto(lookupService));

            if (cpcDetailData.CpcAiStatements != null)
                foreach (var cpcAiStatement in cpcDetailData.CpcAiStatements)
                    dto.CpcAiStatements.Add(cpcAiStatement.ToDto(lookupService));

            if (cpcDetailData.ExcludedMethodOfPayments != null)
                foreach (var excludedMethodOfPayment in cpcDetailData.ExcludedMethodOfPayments)
                    dto.ExcludedMethodOfPayments.Add(excludedMethodOfPayment.ToDto(lookupService));

            return dto;
        }

        private static TReturnType GetLookup<TReturnType, TSequoiaEntityType>(ISequoiaEntityLookupService lookupService, System.Guid primaryKey) where TSequoiaEntityType : ISequoiaEntity
        {
            // The lookup is filtered with an Id equality query on the Guid's string form; ToArray
            // materializes the results so that Any and Cast/First work on the same array.
            var foundEntities = lookupService.Lookup(typeof(TSequoiaEntityType), new SequoiaQuery(string.Format("Id = '{0}'", primaryKey))).ToArray();
            if (!foundEntities.Any())
                return default(TReturnType);
            var domain = foundEntities.Cast<TSequoiaEntityType>().First();
            // The double cast through object lets this generic method hand back the converter's
            // result as TReturnType; if the result is not a TReturnType, the cast throws.
            return (TReturnType)(object)DomainToDtoConverter.GetDtoFromDomain(domain);
        }
    }
}
