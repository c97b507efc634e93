/*
 * One rating line of an air waybill, holding piece count, weights, rate, charge and total as
 * independently set values.
 */
#region Using Directives

using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class RatingDetailLine : IRatingDetailLine
    {
        #region IRatingDetailLine Members

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Pieces is a string while the weights are nullable decimals, so no numeric check applies
        /// to it here.
        /// </summary>
        public string Pieces { get; set; }

        public decimal? ChargableWeight { get; set; }

        public decimal? Charge { get; set; }

        public string Commodity { get; set; }

        public decimal? GrossWeight { get; set; }

        public decimal? RatePerKilo { get; set; }

        /// <summary>
        /// Total is stored, not computed from ChargableWeight and RatePerKilo, so it can differ
        /// from their product.
        /// </summary>
        public decimal? Total { get; set; }

        public string UnitOfMeasure { get; set; }

        public string WeightClassCode { get; set; }

        #endregion
    }
}
