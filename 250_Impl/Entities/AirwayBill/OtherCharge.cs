/*
 * Fills one of the eight fixed other-charge slots on Charges with a description, an Iata code, an
 * optional per-kilogram rate and amount, and a Due string. Amount is stored, not derived from
 * PerKilogram.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.AirwayBill
{
    public class OtherCharge : IOtherCharge
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string Description { get; set; }

        public string Iata { get; set; }

        public decimal? PerKilogram { get; set; }

        public decimal? Amount { get; set; }

        public string Due { get; set; }
    }
}
