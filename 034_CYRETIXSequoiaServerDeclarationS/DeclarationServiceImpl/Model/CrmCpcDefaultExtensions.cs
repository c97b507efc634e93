/*
 * Converts CRM CPC default settings between data record and DTO in both directions, copying
 * matching properties with ValueInjecter. The code property is renamed by hand, since it is Cpc on
 * the data side and CpcCode on the DTO side. A nested supervising office is converted with its own
 * extension when present.
 */
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl.Model
{
    public static class CrmCpcDefaultExtensions
    {
        public static CrmCpcDefaultDto ToDto(this ICrmCpcDefaultData crmCpcDefaultData, ISequoiaEntityLookupService lookupService)
        {
            var dto = new CrmCpcDefaultDto { CpcCode = crmCpcDefaultData.Cpc };
            dto.InjectFrom(crmCpcDefaultData);

            if (crmCpcDefaultData.QuasalixSupervisingOffice != null)
                dto.QuasalixSupervisingOffice = crmCpcDefaultData.QuasalixSupervisingOffice.ToDto(lookupService);

            return dto;
        }

        public static ICrmCpcDefaultData ToData(this CrmCpcDefaultDto crmCpcDefaultDto, ISequoiaEntityLookupService lookupService)
        {
            // ToData creates the concrete CrmCpcDefaultData but works with it only through the
            // interface.
            ICrmCpcDefaultData data = new CrmCpcDefaultData();
            data.InjectFrom(crmCpcDefaultDto);
            data.Cpc = crmCpcDefaultDto.CpcCode;

            // A null office on the DTO leaves the data's office unset.
            if (crmCpcDefaultDto.QuasalixSupervisingOffice != null)
                data.QuasalixSupervisingOffice = crmCpcDefaultDto.QuasalixSupervisingOffice.ToData(lookupService);

            return data;
        }
    }
}
