/*
 * Holds duty, VAT and the VAT rate, with their sum rounded to two places and fixed at
 * construction.
 */
using System;
using JetBrains.Annotations;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CTC.PotentialDutyAndVat
{
    public class DutyVatCalculation
    {
        public decimal? Duty { get; set; }

        public decimal? Vat { get; set; }

        public decimal? VatPercentage { get; set; }

        public decimal? Total { get; }

        public DutyVatCalculation([NotNull]decimal duty, [NotNull]decimal vat, [NotNull]decimal vatPercentage)
        {
            Duty = duty;
            Vat = vat;
            // Total is set only here, so later edits to Duty or Vat leave it unchanged; 10.005
            // plus 0 rounds away from zero to 10.01.
            Total = Math.Round(duty + vat, 2, MidpointRounding.AwayFromZero);
            VatPercentage = vatPercentage;
        }
    }
}
