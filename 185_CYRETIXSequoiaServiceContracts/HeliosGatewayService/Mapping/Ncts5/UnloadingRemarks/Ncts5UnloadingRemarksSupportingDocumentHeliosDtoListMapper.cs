/*
 * Converts lists of unloading-remarks supporting documents between the domain interface and the
 * Helios DTO, in either direction. Each element is delegated to the single-document mapper, and
 * order and count are preserved. A null or empty list returns null rather than an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.UnloadingRemarks;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.UnloadingRemarks
{
    /// <summary>
    /// Helper mapper class that maps a list of <see cref="ICtcUnloadingRemarksSupportingDocument" />
    /// to a list of <see cref="Ncts5UnloadingRemarksSupportingDocumentHeliosDto" />
    /// </summary>
    public static class Ncts5UnloadingRemarksSupportingDocumentHeliosDtoListMapper
    {
        public static List<Ncts5UnloadingRemarksSupportingDocumentHeliosDto> ToHeliosContract(this List<ICtcUnloadingRemarksSupportingDocument> domainList)
        {
            // Both null and zero-length input return null. A list of zero documents maps to null.
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var heliosDtoList = new List<Ncts5UnloadingRemarksSupportingDocumentHeliosDto>();
            foreach (var domainObject in domainList)
            {
                // A null document maps to a null entry, so an input of [doc, null, doc] yields
                // three entries with the middle one null.
                heliosDtoList.Add(domainObject.ToHeliosContract());
            }

            return heliosDtoList;
        }

        public static List<ICtcUnloadingRemarksSupportingDocument> ToDomain(this List<Ncts5UnloadingRemarksSupportingDocumentHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var ctcUnloadingRemarksSupportingDocumentList = new List<ICtcUnloadingRemarksSupportingDocument>();
            foreach (var publicDto in publicDtoList)
            {
                // Each document is built by the same provider. The provider is not consulted when
                // the list is null or empty.
                ctcUnloadingRemarksSupportingDocumentList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return ctcUnloadingRemarksSupportingDocumentList;
        }
    }
}
