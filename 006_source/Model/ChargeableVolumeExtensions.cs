/*
 * Converts a job's chargeable volume between data-provider rows, domain entities and DTOs. The
 * data-to-DTO and data-to-domain paths copy same-named properties and set the id and the parent
 * job reference. They then resolve the volume code and volume conversion ids by scanning the
 * provider's full lists, and map each dimension, resolving its package kind through the lookup
 * service. ToData goes the other way and flattens each referenced entity to its id. The
 * single-argument ToDto copies properties and the parent only, with no lookups.
 */
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Impl.Events;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.JobService.Model
{
    /// <summary>
    /// Extension methods to map chargeable volume data to domain entities and DTO objects
    /// </summary>
    public static class ChargeableVolumeExtensions
    {
        public static ChargeableVolumeDto ToDto(this IChargeableVolumeData data, ISequoiaEntityLookupService lookupService, IJobDataProvider dataProvider)
        {
            var result = new ChargeableVolumeDto();
            result.InjectFrom(data);
            result.Id = data.ChargeableVolumeId;
            // The parent points at the owning job header and is typed by the IJobHeader interface
            // name.
            result.Parent = new EntityIdentifierDto { EntityId = data.JobHeaderId, EntityType = typeof(IJobHeader).Name };
            
            // Fetches every volume code and takes the first one with a matching id. If none
            // matches, no volume code is assigned here.
            var volumeCodeData =
                dataProvider.GetVolumeCodes().FirstOrDefault(x=>x.VolumeCodeId == data.VolumeCodeId);

            if (volumeCodeData != null)
            {
                result.VolumeCode = new VolumeCodeDto
                    {
                        Code = volumeCodeData.Code,
                        ConversionFactor = volumeCodeData.ConversionFactor,
                        Id = volumeCodeData.VolumeCodeId,
                        Description = volumeCodeData.Description
                    };
            }

            // The same pattern applies to the conversion: a miss leaves VolumeConversion
            // unassigned rather than failing.
            var volumeConversionData =
               dataProvider.GetVolumeConversions().FirstOrDefault(x => x.VolumeConversionId == data.VolumeConversionId);

            if (volumeConversionData != null)
            {
                result.VolumeConversion = new VolumeConversionDto
                    {
                        Id = volumeConversionData.VolumeConversionId,
                        Amount = volumeConversionData.Amount
                    };
            }

            // Relies on data.Dimensions being non-null and on result.Dimensions already existing,
            // since nothing here creates that list.
            foreach (var chargeableDimensionData in data.Dimensions)
            {
                result.Dimensions.Add(MapChargeableDimensionData(chargeableDimensionData, lookupService));
            }

            return result;
        }

        /// <summary>
        /// A package kind is looked up only when the id is present and not Guid.Empty. A null or
        /// empty id leaves PackageKind unassigned here.
        /// </summary>
        private static ChargeableDimensionDto MapChargeableDimensionData(IChargeableDimensionData chargeableDimensionData, ISequoiaEntityLookupService lookupService)
        {
            var result = new ChargeableDimensionDto();

            result.InjectFrom(chargeableDimensionData);
            result.Id = chargeableDimensionData.ChargeableDimensionId;

            if (chargeableDimensionData.PackageKindId != null)
            {
                if (chargeableDimensionData.PackageKindId.Value != Guid.Empty)
                {
                    // The filter is a string built from the id, in the form Id = '<guid>'. A
                    // lookup miss gives null, which is kept as null instead of being passed to the
                    // mapper.
                    var packageKind = lookupService.GetSingleLookup<IPackageKindLookup>(
                        string.Format("Id = '{0}'", chargeableDimensionData.PackageKindId));
                    result.PackageKind = packageKind != null ? PackageKindLookupDtoMapper.ToDto(packageKind) : null;
                }
            }

            return result;
        }

        /// <summary>
        /// Mirrors the data-to-DTO ToDto step for step, but builds the domain types
        /// ChargeableVolume, VolumeCode, VolumeConversion and ChargeableDimension.
        /// </summary>
        public static IChargeableVolume ToDomain(this IChargeableVolumeData data, ISequoiaEntityLookupService lookupService, IJobDataProvider dataProvider)
        {
            var result = new ChargeableVolume();
            result.InjectFrom(data);
            result.Id = data.ChargeableVolumeId;
            result.Parent = new EntityIdentifier { Id = data.JobHeaderId, EntityType = typeof(IJobHeader).Name };
            var volumeCodeData =
                dataProvider.GetVolumeCodes().FirstOrDefault(x => x.VolumeCodeId == data.VolumeCodeId);

            if (volumeCodeData != null)
            {
                result.VolumeCode = new VolumeCode
                    {
                        Code = volumeCodeData.Code,
                        ConversionFactor = volumeCodeData.ConversionFactor,
                        Id=volumeCodeData.VolumeCodeId,
                        Description = volumeCodeData.Description
                    };
            }

            var volumeConversionData =
               dataProvider.GetVolumeConversions().FirstOrDefault(x => x.VolumeConversionId == data.VolumeConversionId);

            if (volumeConversionData != null)
            {
                result.VolumeConversion = new VolumeConversion
                    {
                        Id = volumeConversionData.VolumeConversionId,
                        Amount = volumeConversionData.Amount
                    };
            }

            foreach (var chargeableDimensionData in data.Dimensions)
            {
                result.Dimensions.Add(MapChargeableDimension(chargeableDimensionData, lookupService));
            }

            return result;
        }

        /// <summary>
        /// Applies the same null and empty id guard as the DTO path, but stores the lookup result
        /// as returned, with no DTO mapping.
        /// </summary>
        private static IChargeableDimension MapChargeableDimension(IChargeableDimensionData chargeableDimensionData, ISequoiaEntityLookupService lookupService)
        {
            var result = new ChargeableDimension();

            result.InjectFrom(chargeableDimensionData);
            result.Id = chargeableDimensionData.ChargeableDimensionId;

            if (chargeableDimensionData.PackageKindId != null)
            {
                if (chargeableDimensionData.PackageKindId.Value != Guid.Empty)
                {
                    result.PackageKind = lookupService.GetSingleLookup<IPackageKindLookup>(
                        string.Format("Id = '{0}'", chargeableDimensionData.PackageKindId));
                }
            }
            return result;
        }

        public static IChargeableVolumeData ToData(this IChargeableVolume domain)
        {
            var result = new ChargeableVolumeData();
            result.InjectFrom(domain);
            result.ChargeableVolumeId = domain.Id;
            result.JobHeaderId = domain.Parent.Id;
            // A fresh list is assigned because ChargeableVolumeData does not create one.
            result.Dimensions = new List<IChargeableDimensionData>();

            foreach (var x in domain.Dimensions)
            {
                IChargeableDimensionData data = new ChargeableDimensionsData();
                data.InjectFrom(x);
                data.ChargeableDimensionId = x.Id;
                // A missing package kind becomes a null id, which MapChargeableDimension treats
                // like Guid.Empty by skipping the lookup.
                data.PackageKindId = x.PackageKind != null ? x.PackageKind.Id : (Guid?)null;
                result.Dimensions.Add(data);
            }

            result.VolumeCodeId = domain.VolumeCode != null ? domain.VolumeCode.Id : Guid.Empty;
            result.VolumeConversionId = domain.VolumeConversion != null ? domain.VolumeConversion.Id : Guid.Empty;
            return result;
        }

        /// <summary>
        /// To the dto.
        /// </summary>
        public static ChargeableVolumeDto ToDto(this IChargeableVolumeData data)
        {
            // Unlike the other ToDto, this one does not set Id from ChargeableVolumeId and does
            // not resolve the volume code, conversion or dimensions. Only what InjectFrom matches
            // by name is copied.
            var result = new ChargeableVolumeDto();
            result.InjectFrom(data);
            result.Parent = new EntityIdentifierDto { EntityId = data.JobHeaderId, EntityType = typeof(IJobHeader).Name };
            return result;
        }
    }
}
