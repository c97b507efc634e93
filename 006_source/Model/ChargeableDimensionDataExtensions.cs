/*
 * Turns one chargeable dimension data row into its DTO. It copies same-named properties, sets the
 * id by hand, then fills the package kind from a lookup by the row's package kind id.
 */
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.JobService.Model
{
    /// <summary>
    /// Extension methods to map chargeable dimension data to DTO objects
    /// </summary>
    public static class ChargeableDimensionsExtensions
    {
        public static ChargeableDimensionDto ToDto(this IChargeableDimensionData data, ISequoiaEntityLookupService lookupService)
        {
            var result = new ChargeableDimensionDto();

            result.InjectFrom(data);
            result.Id = data.ChargeableDimensionId;

            // The lookup runs with whatever PackageKindId holds, with no check for a null or empty
            // id like the one in ChargeableVolumeExtensions.
            var packageKind = lookupService.GetSingleLookup<IPackageKindLookup>(
                string.Format("Id = '{0}'", data.PackageKindId));

            result.PackageKind = PackageKindLookupDtoMapper.ToDto(packageKind);

            return result;
        }
    }
}
