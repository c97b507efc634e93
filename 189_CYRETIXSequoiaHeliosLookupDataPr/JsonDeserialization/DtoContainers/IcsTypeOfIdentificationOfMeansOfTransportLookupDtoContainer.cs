/*
 * Receives a deserialized lookup response whose list holds entries of the local intermediate class
 * below, not a contracts DTO, under the member IcsTypeOfIdentificationOfMeansOfTransports.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
    public class IcsTypeOfIdentificationOfMeansOfTransportLookupDtoContainer
    {
        public int StatusCode { get; set; }
        public IList<IcsTypeOfIdentificationOfMeansOfTransportIntermediate> IcsTypeOfIdentificationOfMeansOfTransports { get; set; }
    }

    /// <summary>
    /// Flat entry shape the serializer fills directly: an id, an integer code, a description and a
    /// ValidFrom date.
    /// </summary>
    public class IcsTypeOfIdentificationOfMeansOfTransportIntermediate
    {
        public Guid IcsTypeOfIdentificationOfMeansOfTransportLookupId { get; set; }
        public int Code { get; set; }
        public string Description { get; set; }
        public DateTime ValidFrom { get; set; }
    }
}
