/*
 * Holds a previous document listed under one goods item, with that document's own goods item
 * number and its packaging and quantity details.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Reports.CtcTad
{
    [Serializable]
    public class CtcDeclarationHouseItemPreviousDocumentReportData
    {
        public int? SequenceNumber { get; set; }
        public string Type { get; set; }
        public string ReferenceNumber { get; set; }
        public int? GoodsItemNumber { get; set; }
        public string TypeOfPackages { get; set; }
        public int? NumberOfPackages { get; set; }
        public string MeasurementUnitAndQualifier { get; set; }
        /// <summary>
        /// Quantity is a nullable decimal, so an unstated quantity stays null and does not read as
        /// zero.
        /// </summary>
        public decimal? Quantity { get; set; }
        public string ComplementOfInformation { get; set; }
    }
}
