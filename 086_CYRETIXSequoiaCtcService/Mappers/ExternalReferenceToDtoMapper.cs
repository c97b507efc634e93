/*
 * Extension method that turns a list of external references into CTC movement DTOs. It copies each
 * item's Code and Reference into a new DTO and keeps the input order.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.CtcService.Model.HeliosContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;

namespace CYRETIX.Sequoia.CtcService.Mappers
{
    public static class ExternalReferenceToDtoMapper
    {
        public static List<CtcMovementExternalReferenceDto> ToDtoList(this List<ExternalReference> fromList)
        {
            // A null input gives an empty list, so the result is never null.
            if(fromList == null)
            {
                return new List<CtcMovementExternalReferenceDto>();
            }

            var ctcMovementExternalReferenceDtos = new List<CtcMovementExternalReferenceDto>();
            foreach(var externalReference in fromList)
            {
                var ctcMovementExternalReferenceDto = new CtcMovementExternalReferenceDto();
                ctcMovementExternalReferenceDto.Code = externalReference.Code;
                ctcMovementExternalReferenceDto.Reference = externalReference.Reference;
                ctcMovementExternalReferenceDtos.Add(ctcMovementExternalReferenceDto);
            }

            return ctcMovementExternalReferenceDtos;
        }
    }
}
