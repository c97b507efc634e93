/*
 * Holds weight and piece dimensions for a rate line. Among the numbers only Weight is nullable, so
 * the integer dimensions and the piece count read as 0 when unset.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class FwbRateDetailLineDimension : IFwbRateDetailLineDimension
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string WeightCode { get; set; }

        public decimal? Weight { get; set; }

        public string MeasurementUnitCode { get; set; }

        /// <summary>
        /// NoDimensionsAvailable is separate from the dimension values, and nothing here clears or
        /// checks those values when it is true.
        /// </summary>
        public bool NoDimensionsAvailable { get; set; }

        public int LengthDimension { get; set; }

        public int WidthDimension { get; set; }

        public int HeigthDimension { get; set; }

        public int NumberOfPieces { get; set; }
    }
}
