/*
 * Holds barcode label print settings for the data provider. The status link is a nullable id,
 * which BarcodeLabelExtensions turns into a status DTO only when it has a value.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.TransportationService.Model
{
    public class BarcodeLabelData : IBarcodeLabelData
    {
        public Guid BarcodeLabelId { get; set; }
        public Guid? BarcodeLabelStatusId { get; set; }
        public string AdditionalInformation { get; set; }
        public int NumberOfCopies { get; set; }
        public int NumberOfLabels { get; set; }
        public BarcodeLabelType LabelType { get; set; }
        public int StartPosition { get; set; }
    }
}
