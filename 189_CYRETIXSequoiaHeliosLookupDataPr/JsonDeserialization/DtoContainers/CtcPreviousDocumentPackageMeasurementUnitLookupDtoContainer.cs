/*
 * Receives a deserialized lookup response: an integer status code and the measurement unit
 * entries, read from the member named PreviousDocumentPackageMeasurementUnits, whatever the class
 * name says.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class CtcPreviousDocumentMeasurementUnitLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<CtcPreviousDocumentMeasurementUnitLookupDto> PreviousDocumentPackageMeasurementUnits { get; set; }
    }
}
